/*
 * Wraps a native action component of a presentation layout, exposing its label text, its display
 * style and the action it triggers. Each getter passes swigCPtr to the matching sclibPINVOKE
 * function. The style arrives as an int and is cast to ActionStyle, and the action comes back as
 * an owning SCIActionDescriptor, or null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationLayoutActionComponent : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationLayoutActionComponent(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationLayoutActionComponent) {
  }

  internal SCIPresentationLayoutActionComponent(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationLayoutActionComponent_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationLayoutActionComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationLayoutActionComponent() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Members map by position to native ints: STYLE_BUTTON is 0 and STYLE_LINK is 1.
  /// </summary>
  public enum ActionStyle {
    STYLE_BUTTON,
    STYLE_LINK
  }

  public virtual string getText() {
    string ret = sclibPINVOKE.SCIPresentationLayoutActionComponent_getText(swigCPtr);
    return ret;
  }

  public virtual SCIPresentationLayoutActionComponent.ActionStyle getStyle() {
    // The cast does not check the value, so a native int other than 0 or 1 yields an ActionStyle
    // with no named member.
    SCIPresentationLayoutActionComponent.ActionStyle ret = (SCIPresentationLayoutActionComponent.ActionStyle)sclibPINVOKE.SCIPresentationLayoutActionComponent_getStyle(swigCPtr);
    return ret;
  }

  public virtual SCIActionDescriptor getAction() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationLayoutActionComponent_getAction(swigCPtr);
    // A zero pointer yields null; otherwise each call returns a new SCIActionDescriptor that owns
    // the native object.
    SCIActionDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

}

}
