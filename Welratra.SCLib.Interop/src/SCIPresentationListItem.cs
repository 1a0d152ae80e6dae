/*
 * Wraps a native list item that carries text with a size and an image, offered both as an image
 * resource and as a URL, along with the image's width and height. Each getter forwards swigCPtr to
 * its sclibPINVOKE function. The width and height become owning SCIScreenMeasurement wrappers, or
 * null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationListItem : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationListItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationListItem) {
  }

  internal SCIPresentationListItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationListItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationListItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationListItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getText() {
    string ret = sclibPINVOKE.SCIPresentationListItem_getText(swigCPtr);
    return ret;
  }

  public virtual float getTextSize() {
    float ret = sclibPINVOKE.SCIPresentationListItem_getTextSize(swigCPtr);
    return ret;
  }

  public virtual SCImageResource getImage() {
    // There is no zero-pointer test here, unlike the measurement getters below, so an owning
    // wrapper is built for any returned pointer.
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIPresentationListItem_getImage(swigCPtr), true);
    return ret;
  }

  public virtual string getImageURL() {
    string ret = sclibPINVOKE.SCIPresentationListItem_getImageURL(swigCPtr);
    return ret;
  }

  public virtual SCIScreenMeasurement getImageWidth() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationListItem_getImageWidth(swigCPtr);
    // A zero pointer yields null; otherwise each call makes a new wrapper that owns the native
    // measurement, and the same holds for getImageHeight.
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

  public virtual SCIScreenMeasurement getImageHeight() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationListItem_getImageHeight(swigCPtr);
    SCIScreenMeasurement ret = (cPtr == IntPtr.Zero) ? null : new SCIScreenMeasurement(cPtr, true);
    return ret;
  }

}

}
