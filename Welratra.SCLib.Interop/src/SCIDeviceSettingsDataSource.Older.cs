/*
 * Wraps a native settings data source whose one exposed call returns the device it describes as a
 * new SCIDevice wrapper. Construction mirrors the other wrappers: the base gets the upcast
 * pointer, and the finalizer defers to MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceSettingsDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceSettingsDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceSettingsDataSource) {
  }
  /// <summary>
  /// The base is given the upcast pointer while swigCPtr keeps cPtr.
  /// </summary>
  internal SCIDeviceSettingsDataSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceSettingsDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIDeviceSettingsDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  ~SCIDeviceSettingsDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Each call builds a new SCIDevice with ownership set, so two calls give distinct managed
  /// objects and reference equality between them is false; a zero pointer returns null.
  /// </summary>
  public virtual SCIDevice getDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceSettingsDataSource_getDevice(swigCPtr);
    SCIDevice ret = (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
    return ret;
  }
}

}
