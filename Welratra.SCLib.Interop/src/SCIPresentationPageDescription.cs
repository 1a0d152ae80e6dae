/*
 * Wraps a native page description that holds a sequence of sections and a header string.
 * getSections returns an owning SCIEnumerator, or null. getPresentationString looks up a string by
 * the PresentationString enum, which is sent to the native side as its int value. SCIMessage and
 * SCITip both return this type from getPresentationDescription.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationPageDescription : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationPageDescription(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationPageDescription) {
  }

  internal SCIPresentationPageDescription(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationPageDescription_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationPageDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationPageDescription() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// STRING_HEADER is the only member and is sent to the native side as 0.
  /// </summary>
  public enum PresentationString {
    STRING_HEADER
  }

  public virtual SCIEnumerator getSections() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationPageDescription_getSections(swigCPtr);
    // A zero pointer yields null; otherwise a fresh enumerator owning the native object is
    // returned on each call.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual string getPresentationString(SCIPresentationPageDescription.PresentationString type) {
    string ret = sclibPINVOKE.SCIPresentationPageDescription_getPresentationString(swigCPtr, (int)type);
    return ret;
  }

}

}
