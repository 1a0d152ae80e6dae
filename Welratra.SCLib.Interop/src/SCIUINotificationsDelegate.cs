/*
 * Wraps a native notifications interface that managed subclasses can implement. Its public methods
 * forward to native calls through the stored handle. The parameterless constructor creates a
 * native object and registers callbacks for whichever of the three methods the runtime subclass
 * declares, so native calls reach the override. This class tracks ownership itself: an owned
 * pointer is registered with NativeObjectManager together with its destructor, and Dispose or the
 * finalizer releases it once.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIUINotificationsDelegate : Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  /// <summary>
  /// This flag is true while this wrapper must release the native object. It is cleared before
  /// release so the release happens only once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SCIUINotificationsDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUINotificationsDelegate))
  {}


  internal SCIUINotificationsDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Only owned pointers are registered with a destructor, so a borrowed pointer is not released
    // by this wrapper.
    if (cMemoryOwn)
    Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCIUINotificationsDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  virtual public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  /// <summary>
  /// Releases an owned native object at once through CleanupObjectNow and zeroes the handle. A
  /// later Dispose or the finalizer then finds a zero handle and does nothing.
  /// </summary>
  public void Dispose() {
    if (this.swigCPtr.Handle != IntPtr.Zero) {
      if (this.swigCMemOwn) {
        this.swigCMemOwn = false;
        Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(this.swigCPtr.Handle);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIUINotificationsDelegate() {
     MarkObjectToBeFreed();
  }

  /// <summary>
  /// This is the deferred counterpart to Dispose, called by the finalizer. Under a lock on this
  /// object it clears ownership, hands the pointer to NativeObjectManager.MarkObjectToBeFreed and
  /// zeroes the handle. Repeated calls, or a call after Dispose, therefore have no effect.
  /// </summary>
  protected virtual void MarkObjectToBeFreed() {
    lock(this) {
        if (this.swigCPtr.Handle != IntPtr.Zero) {
            if (this.swigCMemOwn) {
                this.swigCMemOwn = false;
                Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(this.swigCPtr.Handle);
            }
            this.swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
    }
  }

  /// <summary>
  /// Native-side callback signatures: property bags arrive as raw pointers and are wrapped before
  /// the managed method sees them.
  /// </summary>
  public delegate void SwigDelegateSCIUINotificationsDelegate_0(IntPtr pAuthDeniedAlertParams);

  public delegate bool SwigDelegateSCIUINotificationsDelegate_1();

  public delegate bool SwigDelegateSCIUINotificationsDelegate_2(IntPtr pNotificationParams, IntPtr pNotificationResults);

    //  Interop methods

  virtual public void requestNotificationsPermissions(SCIPropertyBag pAuthDeniedAlertParams) {
    sclibPINVOKE.SCIUINotificationsDelegate_requestNotificationsPermissions(swigCPtr, SCIPropertyBag.getCPtr(pAuthDeniedAlertParams));
  }

  virtual public bool notificationsEnabled() {
    return sclibPINVOKE.SCIUINotificationsDelegate_notificationsEnabled(swigCPtr);
  }

  virtual public bool registerLocalNotification(SCIPropertyBag pNotificationParams, SCIPropertyBag pNotificationResults) {
    return sclibPINVOKE.SCIUINotificationsDelegate_registerLocalNotification(swigCPtr, SCIPropertyBag.getCPtr(pNotificationParams), SCIPropertyBag.getCPtr(pNotificationResults));
  }

  public SCIUINotificationsDelegate() : this(sclibPINVOKE.new_SCIUINotificationsDelegate(), true) {
    // This runs after the chained constructor has stored swigCPtr, which the registration passes
    // to native code.
    SwigDirectorConnect();
  }

  /// <summary>
  /// Fields keep the delegates reachable, and their native function pointers valid, while this
  /// object lives. A method the subclass does not declare leaves its field null.
  /// </summary>
  private SwigDelegateSCIUINotificationsDelegate_0 swigDelegate0;
  private SwigDelegateSCIUINotificationsDelegate_1 swigDelegate1;
  private SwigDelegateSCIUINotificationsDelegate_2 swigDelegate2;

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("requestNotificationsPermissions", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIUINotificationsDelegate_0(SwigDirectorrequestNotificationsPermissions);
    if (SwigDerivedClassHasMethod("notificationsEnabled", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIUINotificationsDelegate_1(SwigDirectornotificationsEnabled);
    if (SwigDerivedClassHasMethod("registerLocalNotification", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIUINotificationsDelegate_2(SwigDirectorregisterLocalNotification);
    sclibPINVOKE.SCIUINotificationsDelegate_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2);
  }

  /// <summary>
  /// Returns true only when the method with these exact parameter types, looked up on the runtime
  /// type, is declared in a class derived from this one.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIUINotificationsDelegate));
    return hasDerivedMethod;
  }

  /// <summary>
  /// A zero pointer becomes a null bag. Otherwise a new SCIPropertyBag is built with its ownership
  /// flag set to true.
  /// </summary>
  private void SwigDirectorrequestNotificationsPermissions(IntPtr pAuthDeniedAlertParams) {
    requestNotificationsPermissions(pAuthDeniedAlertParams == IntPtr.Zero ? null : new SCIPropertyBag(pAuthDeniedAlertParams, true));
  }

  private bool SwigDirectornotificationsEnabled() {
    return notificationsEnabled();
  }

  private bool SwigDirectorregisterLocalNotification(IntPtr pNotificationParams, IntPtr pNotificationResults) {
    return registerLocalNotification(pNotificationParams == IntPtr.Zero ? null : new SCIPropertyBag(pNotificationParams, true), pNotificationResults == IntPtr.Zero ? null : new SCIPropertyBag(pNotificationResults, true));
  }

  /// <summary>
  /// These parameter lists pick each method's exact overload in the lookup.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(SCIPropertyBag) };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCIPropertyBag), typeof(SCIPropertyBag) };
}

}
