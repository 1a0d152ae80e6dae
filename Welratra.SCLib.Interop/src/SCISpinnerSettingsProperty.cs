/*
 * Wraps a native spinner-style settings property, a kind of SCISettingsProperty, and reads its
 * current value as a string. It holds its own native pointer alongside the upcast one passed to
 * its base.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

public class SCISpinnerSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCISpinnerSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISpinnerSettingsProperty)) {
  }

  internal SCISpinnerSettingsProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) 
      : base(sclibPINVOKE.SCISpinnerSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // The cast pointer stays here, while the base class receives the pointer upcast to the
    // settings-property type.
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
    // The value comes straight from native code, with no pending-exception check.
    string ret = sclibPINVOKE.SCISpinnerSettingsProperty_getValue(swigCPtr);
    return ret;
  }

}

}
