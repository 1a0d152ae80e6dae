/*
 * Wraps a native wizard manager object; its one operation asks native code for an enumerator over
 * internal wizard actions and wraps the result.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCINewWizManager : SCIObj {
  /// <summary>
  /// Native pointer of this exact type, kept separately from the upcast pointer handed to the
  /// SCIObj base.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCINewWizManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINewWizManager)) {}

  internal SCINewWizManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINewWizManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINewWizManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCINewWizManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
  base.MarkObjectToBeFreed();
}

  public virtual SCIEnumerator getInternalWizardActionsEnumerator() {
    IntPtr cPtr = sclibPINVOKE.SCINewWizManager_getInternalWizardActionsEnumerator(swigCPtr);
    // A zero pointer from native code becomes null; any other pointer gets a new wrapper with its
    // ownership flag set.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

}

}
