/*
 * Wraps a native recurrence rule: a recurrence type plus an on/off flag for each day of the week,
 * with helpers to set or test all days at once and a clone method. Enum arguments are cast to int
 * before they go to native code, and results are cast back. No state is kept on the managed side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIRecurrence.h]</para>
/// </summary>

public class SCIRecurrence : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIRecurrence(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIRecurrence ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's
/// calls.
/// </summary>
internal SCIRecurrence(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIRecurrence_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIRecurrence obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIRecurrence() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual void setRecurrenceType(SCRecurrenceType recurrenceType) {
    // The enum becomes its int value. An undefined value is passed on without a check.
    sclibPINVOKE.SCIRecurrence_setRecurrenceType(swigCPtr, (int)recurrenceType);
  }

  public virtual SCRecurrenceType getRecurrenceType() {
    // The native int is cast back to SCRecurrenceType with no range check.
    SCRecurrenceType ret = (SCRecurrenceType)sclibPINVOKE.SCIRecurrence_getRecurrenceType(swigCPtr);
    return ret;
  }

  public virtual void enableForDayOfWeek(SCDayOfWeek day, bool bOn) {
    // Sets one day at a time. enableAllDays and disableAllDays change every day in a single native
    // call.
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
    // The answer comes from the native object each time, so it reflects enableForDayOfWeek calls
    // made before it.
    bool ret = sclibPINVOKE.SCIRecurrence_allDaysEnabled(swigCPtr);
    return ret;
  }

  public virtual bool allDaysDisabled() {
    bool ret = sclibPINVOKE.SCIRecurrence_allDaysDisabled(swigCPtr);
    return ret;
  }

  public virtual SCIRecurrence clone() {
    IntPtr cPtr = sclibPINVOKE.SCIRecurrence_clone(swigCPtr);
    // Gives null when native code returns a zero pointer. Otherwise the new wrapper owns the
    // returned pointer, separately from this one.
    SCIRecurrence ret = (cPtr == IntPtr.Zero) ? null : new SCIRecurrence(cPtr, true);
    return ret;
  }

}

}
