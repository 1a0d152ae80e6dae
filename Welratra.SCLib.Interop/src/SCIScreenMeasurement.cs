/*
 * Wraps a native measurement made of a double value and its units, returned by the layout
 * components and list items for their sizes. The value and the units are read by separate calls,
 * and a caller needs both to interpret a size.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIScreenMeasurement : SCIObj {
  private HandleRef swigCPtr;

  internal SCIScreenMeasurement(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIScreenMeasurement) {
  }

  internal SCIScreenMeasurement(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIScreenMeasurement_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIScreenMeasurement obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIScreenMeasurement() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// By position, NONE is 0, PERCENT 1 and POINTS 2; a value of 50 with UNITS_PERCENT and 50 with
  /// UNITS_POINTS describe different sizes, so callers must check getUnits.
  /// </summary>
  public enum MeasurementUnits {
    UNITS_NONE,
    UNITS_PERCENT,
    UNITS_POINTS
  }

  public virtual double getValue() {
    double ret = sclibPINVOKE.SCIScreenMeasurement_getValue(swigCPtr);
    return ret;
  }

  public virtual SCIScreenMeasurement.MeasurementUnits getUnits() {
    // The cast does not check the native int, so a value other than 0, 1 or 2 becomes an unnamed
    // MeasurementUnits value.
    SCIScreenMeasurement.MeasurementUnits ret = (SCIScreenMeasurement.MeasurementUnits)sclibPINVOKE.SCIScreenMeasurement_getUnits(swigCPtr);
    return ret;
  }

}

}
