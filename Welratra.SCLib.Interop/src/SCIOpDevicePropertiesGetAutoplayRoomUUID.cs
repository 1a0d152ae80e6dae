/*
 * Wraps a native autoplay room-UUID property query, forwarding a parameterless setArgs and reading
 * the room UUID back as a string. Each getter call reaches the native object through swigCPtr, and
 * the base receives the upcast pointer, ownership flag and the type's own delete function.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpDevicePropertiesGetAutoplayRoomUUID : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpDevicePropertiesGetAutoplayRoomUUID(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpDevicePropertiesGetAutoplayRoomUUID)) {
  }

  internal SCIOpDevicePropertiesGetAutoplayRoomUUID(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayRoomUUID_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpDevicePropertiesGetAutoplayRoomUUID obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpDevicePropertiesGetAutoplayRoomUUID() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The UUID string is passed through as native code returns it, with no parsing into a Guid or
  /// format check.
  /// </summary>
  public virtual string getRoomUUID() {
    string ret = sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayRoomUUID_getRoomUUID(swigCPtr);
    return ret;
  }

  public virtual void setArgs() {
    sclibPINVOKE.SCIOpDevicePropertiesGetAutoplayRoomUUID_setArgs(swigCPtr);
  }

}

}
