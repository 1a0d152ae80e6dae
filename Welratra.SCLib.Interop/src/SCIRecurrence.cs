/*
 * Wraps a native recurrence object: each method forwards swigCPtr to a matching sclibPINVOKE entry
 * point and hands back its result, with enums crossing the boundary as plain ints. Instances come
 * from create, which builds one from a string representation, or from clone, and both wrap the
 * native result with cMemoryOwn set to true. The finalizer and the base class handle release, so
 * the wrapper needs no explicit teardown calls.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

    public class SCIRecurrence : SCIObj {
    /// <summary>
    /// Pointer to this class's own view of the native object; the base class instead receives the
    /// result of SCIRecurrence_SWIGUpcast. HandleRef keeps this wrapper reachable until each native
    /// call that receives it returns.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Supplies delete_SCIRecurrence as the destructor the base class will use, together with
    /// cMemoryOwn.
    /// </summary>
    internal SCIRecurrence(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIRecurrence)) {
    }

    internal SCIRecurrence(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIRecurrence_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIRecurrence obj) {
      // A null wrapper maps to a zero handle, so null can be passed on to native code without a
      // check.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIRecurrence() {
      // Only hands the object to the base class's release path; nothing is freed here directly.
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
    }

  public static SCIRecurrence create(string stringRepresentation) {
    IntPtr cPtr = sclibPINVOKE.SCIRecurrence_create(stringRepresentation);
    // A zero pointer from the native call yields null instead of a wrapper around nothing.
    SCIRecurrence ret = (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
    // The check runs after the wrapper is built, so on a native error a wrapper already made is
    // dropped and left to its finalizer.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getStringRepresentation() {
    string ret = sclibPINVOKE.SCIRecurrence_getStringRepresentation(swigCPtr);
    return ret;
  }

  public virtual void setRecurrenceType(SCRecurrenceType recurrenceType) {
    // Passes the enum's underlying integer, so the native side sees only that number.
    sclibPINVOKE.SCIRecurrence_setRecurrenceType(swigCPtr, (int)recurrenceType);
  }

  public virtual SCRecurrenceType getRecurrenceType() {
    SCRecurrenceType ret = (SCRecurrenceType)sclibPINVOKE.SCIRecurrence_getRecurrenceType(swigCPtr);
    return ret;
  }

  public virtual void enableForDayOfWeek(SCDayOfWeek day, bool bOn) {
    // bOn true enables the given day and false disables it; the day goes across as its integer
    // value.
    sclibPINVOKE.SCIRecurrence_enableForDayOfWeek(swigCPtr, (int)day, bOn);
  }

  public virtual bool isEnabledForDayOfWeek(SCDayOfWeek day) {
    bool ret = sclibPINVOKE.SCIRecurrence_isEnabledForDayOfWeek(swigCPtr, (int)day);
    return ret;
  }

  public virtual void enableAllDays() {
    sclibPINVOKE.SCIRecurrence_enableAllDays(swigCPtr);
  }

  public virtual void disableAllDays() {
    sclibPINVOKE.SCIRecurrence_disableAllDays(swigCPtr);
  }

  public virtual bool allDaysEnabled() {
    bool ret = sclibPINVOKE.SCIRecurrence_allDaysEnabled(swigCPtr);
    return ret;
  }

  public virtual bool allDaysDisabled() {
    bool ret = sclibPINVOKE.SCIRecurrence_allDaysDisabled(swigCPtr);
    return ret;
  }

  public virtual string getText() {
    string ret = sclibPINVOKE.SCIRecurrence_getText(swigCPtr);
    return ret;
  }

  public virtual SCIRecurrence clone() {
    IntPtr cPtr = sclibPINVOKE.SCIRecurrence_clone(swigCPtr);
    // Gives a separate wrapper with cMemoryOwn true, or null when the native copy returns a zero
    // pointer.
    return (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
  }
}
}
