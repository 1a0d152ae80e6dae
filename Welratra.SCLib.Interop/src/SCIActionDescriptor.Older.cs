/*
 * Wraps a native action descriptor and exposes its text fields: interface ID, action ID, label and
 * category. Each getter passes this wrapper's raw pointer to a native call and returns the string
 * it yields. Nothing is cached, so every call goes to the native side.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIActionDescriptor : SCIObj {
  private HandleRef swigCPtr;

  internal SCIActionDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionDescriptor)) {
  }
  /// <summary>
  /// The base stores the pointer converted by SCIActionDescriptor_SWIGUpcast and registers that
  /// form when it owns the object. swigCPtr here keeps the unconverted pointer for this class's own
  /// calls.
  /// </summary>
  internal SCIActionDescriptor(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getInterfaceID() {
    string ret = sclibPINVOKE.SCIActionDescriptor_getInterfaceID(swigCPtr);
    return ret;
  }

  public virtual string getActionID() {
    string ret = sclibPINVOKE.SCIActionDescriptor_getActionID(swigCPtr);
    return ret;
  }

  public virtual string getLabel() {
    string ret = sclibPINVOKE.SCIActionDescriptor_getLabel(swigCPtr);
    return ret;
  }

  public virtual string getCategory() {
    string ret = sclibPINVOKE.SCIActionDescriptor_getCategory(swigCPtr);
    return ret;
  }
}

}
