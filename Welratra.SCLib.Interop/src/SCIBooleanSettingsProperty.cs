/*
 * Managed wrapper for a native boolean settings property, whose only member of its own reads the
 * current value from the native object.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCIBooleanSettingsProperty : SCISettingsProperty {
  private HandleRef swigCPtr;

  internal SCIBooleanSettingsProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBooleanSettingsProperty)) {
  }

  /// <summary>
  /// As in the other wrappers, the base gets the upcast pointer and swigCPtr keeps this type's
  /// pointer.
  /// </summary>
  internal SCIBooleanSettingsProperty(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBooleanSettingsProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBooleanSettingsProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBooleanSettingsProperty() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool getValue() {
    // Reads the value through swigCPtr on every call, and nothing is cached on the managed side.
    bool ret = sclibPINVOKE.SCIBooleanSettingsProperty_getValue(swigCPtr);
    return ret;
  }

}

}
