/*
 * Wraps a native in-app messaging provider so that a managed subclass can supply its behaviour.
 * The public constructor first creates the native object, then gives it a weak handle to this
 * managed object. It then registers callback delegates, one for each method that the subclass
 * actually overrides. Native code calls back through those delegates into private forwarders,
 * which dispatch virtually to the overrides. Strings cross the boundary as UTF-16 pointers.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  using System.Reflection;
  using Welratra.SCLib.Interop.Utils;

public class SCIInAppMessagingProviderSwigBase : SCIInAppMessagingProvider {
  /// <summary>
  /// Pointer of this derived native type, kept apart from the upcast pointer passed to the base,
  /// because the upcast result need not equal cPtr. HandleRef keeps this wrapper reachable while a
  /// native call uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// The fields keep each callback delegate alive for as long as this object, so native code never
  /// calls into a collected delegate. Each field stays null when the subclass does not override the
  /// matching method.
  /// </summary>
  private SwigDelegateSCIInAppMessagingProviderSwigBase_0 swigDelegate0;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_1 swigDelegate1;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_2 swigDelegate2;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_3 swigDelegate3;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_4 swigDelegate4;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_5 swigDelegate5;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_6 swigDelegate6;
  private SwigDelegateSCIInAppMessagingProviderSwigBase_7 swigDelegate7;

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIInAppMessagingProviderSwigBase_object_connect")]
  private static extern void SCIInAppMessagingProviderSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

  /// <summary>
  /// Wraps an existing native pointer and uses the default native deleter for this type.
  /// </summary>
  internal SCIInAppMessagingProviderSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIInAppMessagingProviderSwigBase) {
  }

  /// <summary>
  /// The base class receives the pointer converted to the native base type, while swigCPtr keeps
  /// the original.
  /// </summary>
  internal SCIInAppMessagingProviderSwigBase(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppMessagingProviderSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppMessagingProviderSwigBase obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
    // managed exception being thrown here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIInAppMessagingProviderSwigBase() {
    // The finalizer frees nothing itself; release is left to the base class's MarkObjectToBeFreed.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private void SwigObjectConnect()
  {
    // Propagate weak reference from the managed object to the native one to allow removal of the derived managed object when native object is destroyed
    GCHandle hdlManagedSelf = System.Runtime.InteropServices.GCHandle.Alloc(this, GCHandleType.Weak);
    // A weak handle does not keep this object alive. Native code receives only its IntPtr form.
    SCIInAppMessagingProviderSwigBase_object_connect(getCPtr(this), System.Runtime.InteropServices.GCHandle.ToIntPtr(hdlManagedSelf));
  }

  /// <summary>
  /// The base constructor must run first, since it creates the native object (owned, because of
  /// true) and sets swigCPtr. Both connect calls then pass swigCPtr to native code.
  /// </summary>
  public SCIInAppMessagingProviderSwigBase() : this(sclibPINVOKE.new_SCIInAppMessagingProviderSwigBase(), true) {
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// Example: a subclass that overrides only hasDeviceToken gets swigDelegate1 set. The other seven
  /// delegates go to the native connect call as null.
  /// </summary>
  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("getChannelID", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIInAppMessagingProviderSwigBase_0(SwigDirectorgetChannelID);
    if (SwigDerivedClassHasMethod("hasDeviceToken", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIInAppMessagingProviderSwigBase_1(SwigDirectorhasDeviceToken);
    if (SwigDerivedClassHasMethod("getDeviceToken", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIInAppMessagingProviderSwigBase_2(SwigDirectorgetDeviceToken);
    if (SwigDerivedClassHasMethod("addTagToGroup", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIInAppMessagingProviderSwigBase_3(SwigDirectoraddTagToGroup);
    if (SwigDerivedClassHasMethod("removeTagFromGroup", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIInAppMessagingProviderSwigBase_4(SwigDirectorremoveTagFromGroup);
    if (SwigDerivedClassHasMethod("updateRegistration", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIInAppMessagingProviderSwigBase_5(SwigDirectorupdateRegistration);
    if (SwigDerivedClassHasMethod("getNamedUser", swigMethodTypes6))
      swigDelegate6 = new SwigDelegateSCIInAppMessagingProviderSwigBase_6(SwigDirectorgetNamedUser);
    if (SwigDerivedClassHasMethod("getAssociatedProject", swigMethodTypes7))
      swigDelegate7 = new SwigDelegateSCIInAppMessagingProviderSwigBase_7(SwigDirectorgetAssociatedProject);
    sclibPINVOKE.SCIInAppMessagingProviderSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Searches public and non-public instance methods by name and exact parameter types, so the
    // right overload is picked.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    // The result is true only when the found method is declared in a class derived from this one,
    // meaning a subclass overrides it.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIInAppMessagingProviderSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Return values and string arguments are marshalled as null-terminated UTF-16 strings, matching
  /// the forwarders below.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIInAppMessagingProviderSwigBase_0();
  public delegate bool SwigDelegateSCIInAppMessagingProviderSwigBase_1();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIInAppMessagingProviderSwigBase_2();
  public delegate void SwigDelegateSCIInAppMessagingProviderSwigBase_3([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string group);
  public delegate void SwigDelegateSCIInAppMessagingProviderSwigBase_4([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string group);
  public delegate void SwigDelegateSCIInAppMessagingProviderSwigBase_5();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIInAppMessagingProviderSwigBase_6();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIInAppMessagingProviderSwigBase_7();

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetChannelID() {
    // Calls the virtual method, so the call reaches the subclass override that SwigDirectorConnect
    // detected.
    return getChannelID();
  }

  private bool SwigDirectorhasDeviceToken() {
    return hasDeviceToken();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetDeviceToken() {
    return getDeviceToken();
  }

  /// <summary>
  /// Both strings arrive from native code as UTF-16 pointers and are passed on unchanged.
  /// </summary>
  private void SwigDirectoraddTagToGroup([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string group) {
    addTagToGroup(tag, group);
  }

  private void SwigDirectorremoveTagFromGroup([MarshalAs(UnmanagedType.LPWStr)] string tag, [MarshalAs(UnmanagedType.LPWStr)] string group) {
    removeTagFromGroup(tag, group);
  }

  private void SwigDirectorupdateRegistration() {
    updateRegistration();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetNamedUser() {
    return getNamedUser();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetAssociatedProject() {
    return getAssociatedProject();
  }

  /// <summary>
  /// The index of each array matches its delegate number. An empty array selects the parameterless
  /// overload of the method.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] {  };
  /// <summary>
  /// Selects the overload that takes two strings, tag then group, matching the callback signature.
  /// </summary>
  private static Type[] swigMethodTypes3 = new Type[] { typeof(string), typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(string), typeof(string) };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] {  };
  private static Type[] swigMethodTypes7 = new Type[] {  };
}

}
