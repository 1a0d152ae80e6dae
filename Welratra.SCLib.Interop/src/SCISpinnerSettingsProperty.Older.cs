/*
 * Wraps a native spinner settings property so managed code can read its value as a string. The
 * constructors pass an upcast pointer to the base class and keep the original pointer in swigCPtr,
 * which this class uses for its own native calls. The finalizer hands the object to the base
 * class's freeing path through MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISpinnerSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCISpinnerSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISpinnerSettingsProperty)) {
  }

  internal SCISpinnerSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISpinnerSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISpinnerSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISpinnerSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getValue() {
    // The native result is returned as is, with no pending-exception check after the call.
    string ret = sclibPINVOKE.SCISpinnerSettingsProperty_getValue(swigCPtr);
    return ret;
  }

}

}
