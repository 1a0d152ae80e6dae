/*
 * Wraps a native section description that gives a title, an icon as both an image resource and a
 * URL, and the section's layout components as an SCIEnumerator. Calls go through sclibPINVOKE with
 * swigCPtr. Object results become new wrappers that own the native memory.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationSectionDescription : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationSectionDescription(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationSectionDescription) {
  }

  internal SCIPresentationSectionDescription(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationSectionDescription_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationSectionDescription obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationSectionDescription() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual SCIEnumerator getLayoutComponents() {
    IntPtr cPtr = sclibPINVOKE.SCIPresentationSectionDescription_getLayoutComponents(swigCPtr);
    // A zero pointer yields null; otherwise each call returns a new owning enumerator over the
    // section's components.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual string getSectionTitle() {
    string ret = sclibPINVOKE.SCIPresentationSectionDescription_getSectionTitle(swigCPtr);
    return ret;
  }

  public virtual SCImageResource getSectionIcon() {
    // This getter does not test for a zero pointer, unlike getLayoutComponents, so an owning
    // SCImageResource is built for any returned pointer.
    SCImageResource ret = new SCImageResource(sclibPINVOKE.SCIPresentationSectionDescription_getSectionIcon(swigCPtr), true);
    return ret;
  }

  public virtual string getSectionIconURL() {
    string ret = sclibPINVOKE.SCIPresentationSectionDescription_getSectionIconURL(swigCPtr);
    return ret;
  }

}

}
