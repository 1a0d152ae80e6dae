/*
 * Wraps a generic native layout component that reports its kind and its width and height, each
 * with minimum and maximum bounds. The kind comes back as an int cast to ComponentType. Each of
 * the six size getters fetches a native measurement pointer and turns it into an owning
 * SCIScreenMeasurement, or null when the pointer is zero. Callers read the value and units of a
 * size through that wrapper.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationLayoutComponent : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationLayoutComponent(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationLayoutComponent) {
  }

  internal SCIPresentationLayoutComponent(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationLayoutComponent_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationLayoutComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationLayoutComponent() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Values follow declaration order, from TYPE_UNKNOWN at 0 to TYPE_ACTION at 4, and must stay
  /// aligned with the native ints. The text, image, list and action component classes each derive
  /// from SCIObj and not from this class, so a C# cast from this type to one of them fails.
  /// </summary>
  public enum ComponentType {
    TYPE_UNKNOWN,
    TYPE_IMAGE,
    TYPE_TEXT,
    TYPE_LIST,
    TYPE_ACTION
  }

  public virtual SCIPresentationLayoutComponent.ComponentType getComponentType() {
    // The cast does not validate the native int, so a value outside 0 to 4 gives a ComponentType
    // with no named member.
    SCIPresentationLayoutComponent.ComponentType ret = (SCIPresentationLayoutComponent.ComponentType)sclibPINVOKE.SCIPresentationLayoutComponent_getComponentType(swigCPtr);
    return ret;
  }

  public virtual SCIScreenMeasurement getHeight() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getHeight(swigCPtr);
    // Each call builds a new owning wrapper, so repeated calls give separate SCIScreenMeasurement
    // objects; a zero pointer yields null, and callers of any size getter must handle that.
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getMaxHeight() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getMaxHeight(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getMinHeight() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getMinHeight(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getWidth() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getWidth(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getMaxWidth() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getMaxWidth(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getMinWidth() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutComponent_getMinWidth(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

}

}
