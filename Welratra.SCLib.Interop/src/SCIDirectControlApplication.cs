/*
 * Wraps a native direct-control application record and exposes its ID, name, logo, launch and
 * search actions, state flags and service-provider description to managed code. Each accessor
 * forwards the stored native handle to an sclibPINVOKE function. The methods that take a string
 * then check for a pending native exception and rethrow it in managed code. Results that are
 * native objects are wrapped with cMemoryOwn true, and subscribe and unsubscribe attach an
 * SCIEventSink to the native object.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDirectControlApplication : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDirectControlApplication(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDirectControlApplication)) {}

  /// <summary>
  /// As in the other wrappers, the base gets the SWIGUpcast pointer while swigCPtr keeps the
  /// original for calls made here.
  /// </summary>
  internal SCIDirectControlApplication(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDirectControlApplication_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDirectControlApplication obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDirectControlApplication() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIDirectControlApplication_getID(swigCPtr);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIDirectControlApplication_getName(swigCPtr);
  }

  /// <summary>
  /// No zero-pointer check is made here, so this always returns a new SCImageResource and never
  /// null.
  /// </summary>
  public virtual SCImageResource getLogo() {
    return new SCImageResource(sclibPINVOKE.SCIDirectControlApplication_getLogo(swigCPtr), true);
  }

  /// <summary>
  /// The wrapper is built before the pending-exception check. When native code flags an error, the
  /// exception is thrown and the result just built is dropped. A zero pointer with no pending error
  /// gives null; getSearchAction works the same way.
  /// </summary>
  public virtual SCIActionDescriptor getLaunchAction(string label) {
    IntPtr cPtr = sclibPINVOKE.SCIDirectControlApplication_getLaunchAction(swigCPtr, label);
    SCIActionDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIActionDescriptor getSearchAction(string sSearchTerm) {
    IntPtr cPtr = sclibPINVOKE.SCIDirectControlApplication_getSearchAction(swigCPtr, sSearchTerm);
    SCIActionDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasData() {
    return sclibPINVOKE.SCIDirectControlApplication_hasData(swigCPtr);
  }

  public virtual bool controlsLockscreen() {
    return sclibPINVOKE.SCIDirectControlApplication_controlsLockscreen(swigCPtr);
  }

  public virtual bool showsNotification() {
    return sclibPINVOKE.SCIDirectControlApplication_showsNotification(swigCPtr);
  }

  public virtual bool getInstallState() {
    return sclibPINVOKE.SCIDirectControlApplication_getInstallState(swigCPtr);
  }

  /// <summary>
  /// This overload maps to the __SWIG_0 entry point and checks for a pending exception. The
  /// no-argument overload below uses __SWIG_1 and checks nothing.
  /// </summary>
  public virtual string getServiceProviderDescription(string sSourceName) {
    string ret = sclibPINVOKE.SCIDirectControlApplication_getServiceProviderDescription__SWIG_0(swigCPtr, sSourceName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getServiceProviderDescription() {
    return sclibPINVOKE.SCIDirectControlApplication_getServiceProviderDescription__SWIG_1(swigCPtr);
  }

  /// <summary>
  /// bNotifyIfHasData is passed straight to native code. A null sink becomes a zero pointer through
  /// SCIEventSink.getCPtr.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink, bool bNotifyIfHasData) {
    sclibPINVOKE.SCIDirectControlApplication_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink), bNotifyIfHasData);
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDirectControlApplication_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
