/*
 * Wraps a native settings data source whose one call returns the device it belongs to. The pointer
 * handling matches the other device wrappers: upcast pointer to the base, original pointer kept
 * for native calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDeviceSettingsDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDeviceSettingsDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceSettingsDataSource) {}
  
  internal SCIDeviceSettingsDataSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceSettingsDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDeviceSettingsDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDeviceSettingsDataSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual SCIDevice getDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceSettingsDataSource_getDevice(swigCPtr);
    // Each call builds a new owning wrapper; a zero pointer yields null.
    return (cPtr == IntPtr.Zero) ? null : new SCIDevice(cPtr, true);
  }

}

}
