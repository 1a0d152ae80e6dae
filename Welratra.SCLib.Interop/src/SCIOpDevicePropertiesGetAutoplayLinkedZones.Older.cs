/*
 * Wraps a native operation with an argument-free setArgs and one bool result,
 * getIncludeLinkedZones. Both calls pass the stored native pointer to their sclibPINVOKE entry
 * points and return the native value unchanged. The inherited _start and _cancel start and cancel
 * the operation.
 */
namespace Welratra.SCLib.Interop {
using Welratra.SCLib.Interop.Utils;

using System;
using System.Runtime.InteropServices;

public class SCIOpDevicePropertiesGetAutoplayLinkedZones : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDevicePropertiesGetAutoplayLinkedZones(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpDevicePropertiesGetAutoplayLinkedZones) {
  }

  /// <summary>
  /// SCIOp receives the upcast pointer while swigCPtr keeps cPtr. Ownership and the destructor
  /// delegate go only to the base.
  /// </summary>
  internal SCIOpDevicePropertiesGetAutoplayLinkedZones(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpDevicePropertiesGetAutoplayLinkedZones obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpDevicePropertiesGetAutoplayLinkedZones() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_setArgs(swigCPtr);
  }

  public virtual bool getIncludeLinkedZones() {
    bool ret = sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_getIncludeLinkedZones(swigCPtr);
    return ret;
  }

}

}
