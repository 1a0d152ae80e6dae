/*
 * Wraps a native text component of a presentation layout, exposing its text, size, weight and
 * alignment. Text and size are returned as read from sclibPINVOKE. Weight and alignment arrive as
 * ints and are cast to the nested TextWeight and TextAlignment enums. Every read goes through the
 * native pointer kept in swigCPtr.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationLayoutTextComponent : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationLayoutTextComponent(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationLayoutTextComponent) {
  }

  internal SCIPresentationLayoutTextComponent(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationLayoutTextComponent_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationLayoutTextComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationLayoutTextComponent() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Positions set the native ints: CENTER is 0, LEFT 1, RIGHT 2, so CENTER, not LEFT, is the
  /// enum's default value.
  /// </summary>
  public enum TextAlignment {
    TEXT_ALIGNMENT_CENTER,
    TEXT_ALIGNMENT_LEFT,
    TEXT_ALIGNMENT_RIGHT
  }

  /// <summary>
  /// LIGHT is 0, NORMAL 1, MEDIUM 2, BOLD 3; the members must keep this order to stay aligned with
  /// the native values.
  /// </summary>
  public enum TextWeight {
    TEXT_WEIGHT_LIGHT,
    TEXT_WEIGHT_NORMAL,
    TEXT_WEIGHT_MEDIUM,
    TEXT_WEIGHT_BOLD
  }

  public virtual string getText() {
    string ret = sclibPINVOKE.SCIPresentationLayoutTextComponent_getText(swigCPtr);
    return ret;
  }

  public virtual float getTextSize() {
    float ret = sclibPINVOKE.SCIPresentationLayoutTextComponent_getTextSize(swigCPtr);
    return ret;
  }

  public virtual SCIPresentationLayoutTextComponent.TextWeight getTextWeight() {
    SCIPresentationLayoutTextComponent.TextWeight ret = (SCIPresentationLayoutTextComponent.TextWeight)sclibPINVOKE.SCIPresentationLayoutTextComponent_getTextWeight(swigCPtr);
    // Neither this cast nor the alignment cast below checks the int, so an unlisted native value
    // passes through as an unnamed enum value.
    return ret;
  }

  public virtual SCIPresentationLayoutTextComponent.TextAlignment getTextAlignment() {
    SCIPresentationLayoutTextComponent.TextAlignment ret = (SCIPresentationLayoutTextComponent.TextAlignment)sclibPINVOKE.SCIPresentationLayoutTextComponent_getTextAlignment(swigCPtr);
    return ret;
  }

}

}
