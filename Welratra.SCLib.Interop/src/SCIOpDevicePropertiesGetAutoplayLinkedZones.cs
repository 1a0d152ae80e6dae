/*
 * Wraps a native autoplay-linked-zones property query: a parameterless setArgs is forwarded to the
 * native object and getIncludeLinkedZones reads a boolean back. Apart from these two calls the
 * class only handles its pointer, ownership and finalization as the other operation wrappers do.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpDevicePropertiesGetAutoplayLinkedZones : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDevicePropertiesGetAutoplayLinkedZones(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetAutoplayLinkedZones)) {
  }

  internal SCIOpDevicePropertiesGetAutoplayLinkedZones(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpDevicePropertiesGetAutoplayLinkedZones obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpDevicePropertiesGetAutoplayLinkedZones() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The bool comes from native code on every call and is not cached, so it reflects the native
  /// object's current value.
  /// </summary>
  public virtual bool getIncludeLinkedZones() {
    bool ret = sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_getIncludeLinkedZones(swigCPtr);
    return ret;
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayLinkedZones_setArgs(swigCPtr);
  }

}

}
