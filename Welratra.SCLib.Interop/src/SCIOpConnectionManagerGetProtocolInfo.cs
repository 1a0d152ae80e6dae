/*
 * Wraps a native get-protocol-info operation and returns its source and sink protocol info as
 * strings, each read afresh from the native object. There is no setArgs; construction, pointer
 * lookup and finalization follow the shared pattern where the base receives the upcast pointer and
 * this class keeps its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpConnectionManagerGetProtocolInfo : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpConnectionManagerGetProtocolInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpConnectionManagerGetProtocolInfo)) {
  }

  internal SCIOpConnectionManagerGetProtocolInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpConnectionManagerGetProtocolInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Static and marked new because every class in the chain has its own getCPtr returning its own,
  /// not upcast, pointer.
  /// </summary>
  internal static new HandleRef getCPtr(SCIOpConnectionManagerGetProtocolInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpConnectionManagerGetProtocolInfo() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getSource() {
    string ret = sclibPINVOKE.SCIOpConnectionManagerGetProtocolInfo_getSource(swigCPtr);
    return ret;
  }

  public virtual string getSink() {
    string ret = sclibPINVOKE.SCIOpConnectionManagerGetProtocolInfo_getSink(swigCPtr);
    return ret;
  }
}
}
