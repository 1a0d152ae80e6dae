/*
 * Extends the no-argument descriptor with a query of whether the native action is the current
 * selection. getAction is inherited, and each wrapper level keeps its own native pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIActionSelectableDescriptor : SCIActionNoArgDescriptor {
  private HandleRef swigCPtr;

  internal SCIActionSelectableDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIActionSelectableDescriptor)) {
  }

  /// <summary>
  /// The upcast pointer goes to SCIActionNoArgDescriptor, whose constructor upcasts again for
  /// SCIActionDescriptor, so each level of the chain holds the pointer it was given.
  /// </summary>
  internal SCIActionSelectableDescriptor(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIActionSelectableDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIActionSelectableDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIActionSelectableDescriptor() {
    MarkObjectToBeFreed();
  }

  override protected void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  virtual public bool isCurrentSelection() {
    // Reads the state from native code on every call; nothing is cached in this wrapper.
    return sclibPINVOKE.SCIActionSelectableDescriptor_isCurrentSelection(swigCPtr);
  }
}
}
