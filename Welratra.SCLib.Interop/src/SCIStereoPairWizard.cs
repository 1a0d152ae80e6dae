/*
 * Drives a native wizard that pairs two devices. Callers list the candidate devices, set the first
 * and second device IDs and whether the first is left, then read the device type or an error
 * message. Each member forwards to a native function through swigCPtr, which is kept apart from
 * the upcast pointer the base wizard receives. The two enums mirror the native string IDs and
 * wizard states by position.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStereoPairWizard : SCIWizard {
  private HandleRef swigCPtr;

  /// <summary>
  /// The shorter constructor supplies the native delete function as the destructor delegate for the
  /// base class to use.
  /// </summary>
  internal SCIStereoPairWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStereoPairWizard)) {
  }

  internal SCIStereoPairWizard(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStereoPairWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStereoPairWizard obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStereoPairWizard() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIEnumerator getCandidateDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIStereoPairWizard_getCandidateDevices(swigCPtr);
    // A zero native pointer becomes null. Otherwise a new SCIEnumerator is built with cMemoryOwn
    // true on each call.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual void setFirstDeviceID(string sFirstDeviceID) {
    sclibPINVOKE.SCIStereoPairWizard_setFirstDeviceID(swigCPtr, sFirstDeviceID);
    // The native call may leave an exception pending. Checking right after the call rethrows it in
    // managed code before a later native call can replace it.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getFirstDeviceID() {
    string ret = sclibPINVOKE.SCIStereoPairWizard_getFirstDeviceID(swigCPtr);
    return ret;
  }

  public virtual void setSecondDeviceID(string sSecondDeviceID) {
    sclibPINVOKE.SCIStereoPairWizard_setSecondDeviceID(swigCPtr, sSecondDeviceID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getSecondDeviceID() {
    string ret = sclibPINVOKE.SCIStereoPairWizard_getSecondDeviceID(swigCPtr);
    return ret;
  }

  public virtual void setFirstIsLeft(bool bFirstIsLeft) {
    sclibPINVOKE.SCIStereoPairWizard_setFirstIsLeft(swigCPtr, bFirstIsLeft);
  }

  public virtual bool getFirstIsLeft() {
    bool ret = sclibPINVOKE.SCIStereoPairWizard_getFirstIsLeft(swigCPtr);
    return ret;
  }

  public virtual string getDeviceType() {
    string ret = sclibPINVOKE.SCIStereoPairWizard_getDeviceType(swigCPtr);
    return ret;
  }

  public virtual string getErrorMessage() {
    string ret = sclibPINVOKE.SCIStereoPairWizard_getErrorMessage(swigCPtr);
    return ret;
  }
  public enum StereoPairWizStringID {
    STPAIR_STRID_TITLE,
    STPAIR_STRID_BODY,
    STPAIR_STRID_BODY_1,
    STPAIR_STRID_BODY_2,
    STPAIR_STRID_MAX
  };

  public enum StereoPairWizardState {
    /// <summary>
    /// UNKNOWN is -1, so INIT is 0 and the later states count up from there, with MAX one past
    /// ERROR at 7.
    /// </summary>
    STATE_STEREOPAIR_UNKNOWN = -1,
    STATE_STEREOPAIR_INIT,
    STATE_STEREOPAIR_COMPLETE,
    STATE_STEREOPAIR_EXPLANATION,
    STATE_STEREOPAIR_SELECT_OTHER,
    STATE_STEREOPAIR_PRESS_MUTE,
    STATE_STEREOPAIR_CREATING,
    STATE_STEREOPAIR_CREATED,
    STATE_STEREOPAIR_ERROR,
    STATE_STEREOPAIR_MAX
  };

}

}
