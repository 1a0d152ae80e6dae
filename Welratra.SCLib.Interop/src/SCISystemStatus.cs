/*
 * Wraps a native system status entry: its severity level, its text for display and accessibility,
 * an optional action, its flags, tags and identifiers. The static members read shared values from
 * native code without needing an instance. Each getter forwards to sclibPINVOKE. Those that return
 * objects wrap the pointer in a new owning wrapper on every call, or return null for a zero
 * pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCISystemStatus : SCIObj {
  private HandleRef swigCPtr;

  internal SCISystemStatus(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISystemStatus)) {
  }

  internal SCISystemStatus(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISystemStatus_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
  {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISystemStatus obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCISystemStatus() {
    MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }


  /// <summary>
  /// Read from native code on every access, with nothing cached on the managed side.
  /// </summary>
  public static string TAG_SYSTEM {
    get {
      string ret = sclibPINVOKE.SCISystemStatus_TAG_SYSTEM_get();
      return ret;
    } 
  }

  public static string getHouseholdTag(SCIHousehold household) {
    // A null household is passed as a zero pointer.
    string ret = sclibPINVOKE.SCISystemStatus_getHouseholdTag(SCIHousehold.getCPtr(household));
    return ret;
  }

  public virtual SCISystemStatus.Level getLevel() {
    // Plain integer cast. A native value outside 0 to 3 becomes an unnamed Level value, not an
    // error.
    SCISystemStatus.Level ret = (SCISystemStatus.Level)sclibPINVOKE.SCISystemStatus_getLevel(swigCPtr);
    return ret;
  }

  public virtual string getLevelString() {
    string ret = sclibPINVOKE.SCISystemStatus_getLevelString(swigCPtr);
    return ret;
  }

  public virtual string getAccessibilityLabel() {
    string ret = sclibPINVOKE.SCISystemStatus_getAccessibilityLabel(swigCPtr);
    return ret;
  }

  public virtual string getBody() {
    string ret = sclibPINVOKE.SCISystemStatus_getBody(swigCPtr);
    return ret;
  }

  public virtual SCIActionDescriptor getAction() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCISystemStatus_getAction(swigCPtr);
    // A new owning wrapper is made per call, so repeated calls yield separate managed objects
    // around the returned pointers.
    SCIActionDescriptor ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

  public virtual bool isDismissible() {
    bool ret = sclibPINVOKE.SCISystemStatus_isDismissible(swigCPtr);
    return ret;
  }

  public virtual uint getID() {
    uint ret = sclibPINVOKE.SCISystemStatus_getID(swigCPtr);
    return ret;
  }

  public virtual bool isAggregate() {
    bool ret = sclibPINVOKE.SCISystemStatus_isAggregate(swigCPtr);
    return ret;
  }

  public virtual bool isGlobal() {
    bool ret = sclibPINVOKE.SCISystemStatus_isGlobal(swigCPtr);
    return ret;
  }

  public virtual SCIStringArray getTags() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCISystemStatus_getTags(swigCPtr);
    // As with getAction, a zero pointer gives null and any other pointer gets a new owning
    // wrapper.
    SCIStringArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public virtual string getEventId() {
    string ret = sclibPINVOKE.SCISystemStatus_getEventId(swigCPtr);
    return ret;
  }

  public virtual void handleCTAEvent() {
    sclibPINVOKE.SCISystemStatus_handleCTAEvent(swigCPtr);
  }

  public virtual bool isAccessibilityFocusRequired() {
    bool ret = sclibPINVOKE.SCISystemStatus_isAccessibilityFocusRequired(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numbers must stay equal to the integers that getLevel receives from native code, or levels
  /// would be misread.
  /// </summary>
  public enum Level {
    LEVEL_ERROR = 0,
    LEVEL_WARNING = 1,
    LEVEL_INFO = 2,
    LEVEL_OPERATIONAL = 3,
  }

}

}
