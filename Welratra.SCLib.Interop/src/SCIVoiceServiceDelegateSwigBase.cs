/*
 * Lets a managed subclass supply the callbacks of a native voice-service delegate. The public
 * constructor creates the native object and gives native code a weak GCHandle to this wrapper. It
 * then uses reflection to find which of ten named methods a derived class declares, and hands
 * native code delegates for those, with null for the rest. When native code calls back, a private
 * SwigDirector method turns the int service id into SCIVoiceService and raw pointers into wrapper
 * objects, then calls the virtual method. Freeing the native object is left to the base class, and
 * the finalizer starts it.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIVoiceServiceDelegateSwigBase : SCIVoiceServiceDelegate {
  /// <summary>
  /// Pointer to this class's own native object; the base class is given the upcast pointer, which
  /// may differ.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The callback delegates are kept in instance fields so they stay reachable while native code
  /// holds function pointers to them; a collected delegate would leave native code calling freed
  /// memory.
  /// </summary>
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_5 swigDelegate5;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_6 swigDelegate6;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_7 swigDelegate7;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_8 swigDelegate8;
  private SwigDelegateSCIVoiceServiceDelegateSwigBase_9 swigDelegate9;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIVoiceServiceDelegateSwigBase_object_connect")]
  private static extern void SCIVoiceServiceDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Uses delete_SCIVoiceServiceDelegateSwigBase as the destructor when the wrapper owns the native
  /// object.
  /// </summary>
  internal SCIVoiceServiceDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVoiceServiceDelegateSwigBase))
  {
  }

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast so its calls see the base-class part of
  /// the native object, while swigCPtr keeps the unconverted pointer for calls specific to this
  /// class.
  /// </summary>
  internal SCIVoiceServiceDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVoiceServiceDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle, so native calls receive a null pointer instead of a
  /// managed exception.
  /// </summary>
  internal static HandleRef getCPtr(SCIVoiceServiceDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// The finalizer only hands off to MarkObjectToBeFreed, so the base class decides when the native
  /// memory is released.
  /// </summary>
  ~SCIVoiceServiceDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect() {
    // A weak handle lets native code find this wrapper without keeping it alive.
    GCHandle gcHandleThis = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIVoiceServiceDelegateSwigBase_object_connect(SCIVoiceServiceDelegateSwigBase.getCPtr(this), GCHandle.ToIntPtr(gcHandleThis));
  }

  /// <summary>
  /// The order matters: the native object and swigCPtr must exist before either connect call, and
  /// SwigDirectorConnect must run after the object is built so GetType() reports the most-derived
  /// class.
  /// </summary>
  public SCIVoiceServiceDelegateSwigBase() : this(sclibPINVOKE.new_SCIVoiceServiceDelegateSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: if a subclass declares only canDeviceSetupVoice, only swigDelegate9 is set and the
  /// other nine arguments to director_connect are null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("startAuthentication", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_0(SwigDirectorstartAuthentication);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_1(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("getPartnerAppDetectionScheme", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_2(SwigDirectorgetPartnerAppDetectionScheme);
    if (SwigDerivedClassHasMethod("getPartnerAppDeepLinkForSetup", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_3(SwigDirectorgetPartnerAppDeepLinkForSetup);
    if (SwigDerivedClassHasMethod("getPartnerAppDeepLinkForCloudIntegration", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_4(SwigDirectorgetPartnerAppDeepLinkForCloudIntegration);
    if (SwigDerivedClassHasMethod("getPartnerAppDeepLinkForSettings", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_5(SwigDirectorgetPartnerAppDeepLinkForSettings);
    if (SwigDerivedClassHasMethod("getPartnerAppDeepLinkForMSP", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_6(SwigDirectorgetPartnerAppDeepLinkForMSP);
    if (SwigDerivedClassHasMethod("getPartnerAppStoreLink", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_7(SwigDirectorgetPartnerAppStoreLink);
    if (SwigDerivedClassHasMethod("getDeviceVoiceSetupErrorMessage", swigMethodTypes8))
      swigDelegate8 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_8(SwigDirectorgetDeviceVoiceSetupErrorMessage);
    if (SwigDerivedClassHasMethod("canDeviceSetupVoice", swigMethodTypes9))
      swigDelegate9 = new SwigDelegateSCIVoiceServiceDelegateSwigBase_9(SwigDirectorcanDeviceSetupVoice);
    // All ten slots are passed at once, in the fixed order 0 to 9, which must match the native
    // callback order.
    sclibPINVOKE.SCIVoiceServiceDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9);
  }

  /// <summary>
  /// GetMethod searches the runtime type for public or non-public instance methods with exactly the
  /// given parameter types. IsSubclassOf is false when the declaring type is this class or one of
  /// its bases, so only methods declared in a derived class count. For example, an override of
  /// getPartnerAppStoreLink in a subclass returns true.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIVoiceServiceDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero pBag becomes null; any other pointer is wrapped with cMemoryOwn set to true.
  /// </summary>
  private void SwigDirectorstartAuthentication(int vsID, IntPtr pBag) {
    startAuthentication((SCIVoiceService)vsID, (pBag == IntPtr.Zero) ? null : new SCIPropertyBag(pBag, true));
  }

  /// <summary>
  /// Same conversion as for the property bag: a zero listener pointer becomes null, and any other
  /// is wrapped with cMemoryOwn true.
  /// </summary>
  private void SwigDirectorregisterListener(int vsID, IntPtr pListener) {
    registerListener((SCIVoiceService)vsID, (pListener == IntPtr.Zero) ? null : new SCIVSResponseListener(pListener, true));
  }

  /// <summary>
  /// The returned string goes back to native code as a UTF-16 pointer (LPWStr).
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppDetectionScheme(int vsID) {
    return getPartnerAppDetectionScheme((SCIVoiceService)vsID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppDeepLinkForSetup(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string voiceEnvironment) {
    return getPartnerAppDeepLinkForSetup((SCIVoiceService)vsID, voiceEnvironment);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppDeepLinkForCloudIntegration(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string voiceEnvironment) {
    return getPartnerAppDeepLinkForCloudIntegration((SCIVoiceService)vsID, voiceEnvironment);
  }

  /// <summary>
  /// Both string arguments arrive from native code as UTF-16 strings and are passed on in the same
  /// order.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppDeepLinkForSettings(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string sDeviceID, [MarshalAs(UnmanagedType.LPWStr)] string sVoiceEnv) {
    return getPartnerAppDeepLinkForSettings((SCIVoiceService)vsID, sDeviceID, sVoiceEnv);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppDeepLinkForMSP(int vsID) {
    return getPartnerAppDeepLinkForMSP((SCIVoiceService)vsID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetPartnerAppStoreLink(int vsID) {
    return getPartnerAppStoreLink((SCIVoiceService)vsID);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDeviceVoiceSetupErrorMessage(int vsID) {
    return getDeviceVoiceSetupErrorMessage((SCIVoiceService)vsID);
  }

  /// <summary>
  /// The bool result uses default marshalling.
  /// </summary>
  private bool SwigDirectorcanDeviceSetupVoice(int vsID) {
    return canDeviceSetupVoice((SCIVoiceService)vsID);
  }

  /// <summary>
  /// Each array must match the parameter list of the method checked in SwigDirectorConnect exactly,
  /// or GetMethod will not find it; a signature change must be made here too.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIVoiceService), typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIVoiceService), typeof(SCIVSResponseListener) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIVoiceService) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(SCIVoiceService), typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(SCIVoiceService), typeof(string) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(SCIVoiceService), typeof(string), typeof(string) };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(SCIVoiceService) };
  private static Type[] swigMethodTypes7 = new Type[] { typeof(SCIVoiceService) };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(SCIVoiceService) };
  private static Type[] swigMethodTypes9 = new Type[] { typeof(SCIVoiceService) };
  /// <summary>
  /// These signatures set the native callback shape: the enum travels as int, and wrapper objects
  /// travel as IntPtr.
  /// </summary>
  public delegate void SwigDelegateSCIVoiceServiceDelegateSwigBase_0(int vsID, IntPtr pBag);
  public delegate void SwigDelegateSCIVoiceServiceDelegateSwigBase_1(int vsID, IntPtr pListener);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_2(int vsID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_3(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string voiceEnvironment);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_4(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string voiceEnvironment);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_5(int vsID, [MarshalAs(UnmanagedType.LPWStr)] string sDeviceID, [MarshalAs(UnmanagedType.LPWStr)] string sVoiceEnv);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_6(int vsID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_7(int vsID);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIVoiceServiceDelegateSwigBase_8(int vsID);
  public delegate bool SwigDelegateSCIVoiceServiceDelegateSwigBase_9(int vsID);
}
}
