/*
 * Lets managed subclasses implement the tag, event, message and listener delegate for native code.
 * The public constructor creates an owned native object, gives it a weak handle to this wrapper,
 * and registers one callback per method that the runtime subclass declares. Each callback turns
 * native arguments into managed wrappers or strings and calls the virtual method, so the subclass
 * override runs. Methods a subclass does not declare are registered as null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIUrbanAirshipDelegateSwigBase : SCIUrbanAirshipDelegate {
  private HandleRef swigCPtr;

  internal SCIUrbanAirshipDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrbanAirshipDelegateSwigBase))
  {}


  /// <summary>
  /// This class keeps cPtr for its own native type and hands the SWIGUpcast result to the base.
  /// </summary>
  internal SCIUrbanAirshipDelegateSwigBase(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrbanAirshipDelegateSwigBase_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCIUrbanAirshipDelegateSwigBase obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  ~SCIUrbanAirshipDelegateSwigBase() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A weak GCHandle lets native code find this wrapper without keeping it from being collected.
  /// </summary>
  private void SwigObjectConnect()
  {
    var handle = GCHandle.Alloc(this, GCHandleType.Weak);
    SCIUrbanAirshipDelegateSwigBase_object_connect(getCPtr(this), GCHandle.ToIntPtr(handle));
  }

  public delegate void SwigDelegateSCIUrbanAirshipDelegateSwigBase_0(IntPtr clientTagsToAdd, IntPtr clientTagsToRemove);

  public delegate void SwigDelegateSCIUrbanAirshipDelegateSwigBase_1(IntPtr tagNames);

  /// <summary>
  /// The event name arrives from native code as a wide-character string and is marshalled to a
  /// managed string.
  /// </summary>
  public delegate void SwigDelegateSCIUrbanAirshipDelegateSwigBase_2([MarshalAs(UnmanagedType.LPWStr)] string customEvent);

  public delegate bool SwigDelegateSCIUrbanAirshipDelegateSwigBase_3();

  public delegate bool SwigDelegateSCIUrbanAirshipDelegateSwigBase_4(IntPtr pListener);

  public delegate bool SwigDelegateSCIUrbanAirshipDelegateSwigBase_5(IntPtr pListener);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIUrbanAirshipDelegateSwigBase_object_connect")]
  private static extern void SCIUrbanAirshipDelegateSwigBase_object_connect(HandleRef nativeObj, IntPtr managedObj);

    //  Interop methods

  public SCIUrbanAirshipDelegateSwigBase() : this(sclibPINVOKE.new_SCIUrbanAirshipDelegateSwigBase(), true) {
    // Connection follows the chained constructor, so swigCPtr is already set. The object handle is
    // supplied before the callbacks are registered.
    SwigObjectConnect();
    SwigDirectorConnect();
  }

  /// <summary>
  /// These fields keep each registered delegate reachable while this object is, so the function
  /// pointers held by native code stay valid. A field stays null for any method the subclass does
  /// not declare.
  /// </summary>
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_0 swigDelegate0;
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_1 swigDelegate1;
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_2 swigDelegate2;
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_3 swigDelegate3;
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_4 swigDelegate4;
  private SwigDelegateSCIUrbanAirshipDelegateSwigBase_5 swigDelegate5;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("addAndRemoveClientTags", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_0(SwigDirectoraddAndRemoveClientTags);
    if (SwigDerivedClassHasMethod("addClientTags", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_1(SwigDirectoraddClientTags);
    if (SwigDerivedClassHasMethod("postCustomEvent", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_2(SwigDirectorpostCustomEvent);
    if (SwigDerivedClassHasMethod("hasUnreadMessages", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_3(SwigDirectorhasUnreadMessages);
    if (SwigDerivedClassHasMethod("registerListener", swigMethodTypes4))
      swigDelegate4 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_4(SwigDirectorregisterListener);
    if (SwigDerivedClassHasMethod("unregisterListener", swigMethodTypes5))
      swigDelegate5 = new SwigDelegateSCIUrbanAirshipDelegateSwigBase_5(SwigDirectorunregisterListener);
    // All six delegates are passed in method order, null ones included.
    sclibPINVOKE.SCIUrbanAirshipDelegateSwigBase_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5);
  }

  /// <summary>
  /// Searches the runtime type for an instance method of any visibility with this name and these
  /// exact parameter types. It returns true only if the method's declaring class derives from this
  /// one. For example, a subclass that overrides postCustomEvent(string) gives true, while an
  /// inherited version gives false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIUrbanAirshipDelegateSwigBase));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Each zero pointer becomes null, and each non-zero one is wrapped in a new SCIStringArray with
  /// ownership true before the virtual call.
  /// </summary>
  private void SwigDirectoraddAndRemoveClientTags(IntPtr clientTagsToAdd, IntPtr clientTagsToRemove) {
    addAndRemoveClientTags(clientTagsToAdd == IntPtr.Zero ? null : new SCIStringArray(clientTagsToAdd, true), clientTagsToRemove == IntPtr.Zero ? null : new SCIStringArray(clientTagsToRemove, true));
  }

  private void SwigDirectoraddClientTags(IntPtr tagNames) {
    addClientTags(tagNames == IntPtr.Zero ? null : new SCIStringArray(tagNames, true));
  }

  private void SwigDirectorpostCustomEvent([MarshalAs(UnmanagedType.LPWStr)] string customEvent) {
    postCustomEvent(customEvent);
  }

  private bool SwigDirectorhasUnreadMessages() {
    return hasUnreadMessages();
  }

  /// <summary>
  /// The listener pointer is wrapped in a new SCIUrbanAirshipListener with ownership true, or
  /// passed as null when it is zero. unregisterListener below follows the same rule.
  /// </summary>
  private bool SwigDirectorregisterListener(IntPtr pListener) {
    return registerListener(pListener == IntPtr.Zero ? null : new SCIUrbanAirshipListener(pListener, true));
  }

  private bool SwigDirectorunregisterListener(IntPtr pListener) {
    return unregisterListener(pListener == IntPtr.Zero ? null : new SCIUrbanAirshipListener(pListener, true));
  }

  /// <summary>
  /// These parameter type lists select each method's exact overload in the lookup, in the same
  /// order as the delegates.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIStringArray), typeof(SCIStringArray) };
  private static Type[] swigMethodTypes1 = new Type[] { typeof(SCIStringArray) };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(string) };
  private static Type[] swigMethodTypes3 = new Type[] {  };
  private static Type[] swigMethodTypes4 = new Type[] { typeof(SCIUrbanAirshipListener) };
  private static Type[] swigMethodTypes5 = new Type[] { typeof(SCIUrbanAirshipListener) };
}

}
