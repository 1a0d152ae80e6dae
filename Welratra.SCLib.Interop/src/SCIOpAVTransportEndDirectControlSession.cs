/*
 * Wraps a native end-direct-control-session operation as an SCIOp with no accessors of its own:
 * only the shared pointer handling, ownership flag and finalization.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAVTransportEndDirectControlSession : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAVTransportEndDirectControlSession(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAVTransportEndDirectControlSession)) {
  }

  /// <summary>
  /// The base receives the upcast pointer while swigCPtr keeps the original, so each class in the
  /// chain calls native code with a pointer of its own type.
  /// </summary>
  internal SCIOpAVTransportEndDirectControlSession(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAVTransportEndDirectControlSession_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAVTransportEndDirectControlSession obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAVTransportEndDirectControlSession() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }
}
}
