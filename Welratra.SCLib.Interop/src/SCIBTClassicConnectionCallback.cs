/*
 * Managed view of a native classic-Bluetooth connection callback. Every method calls its
 * sclibPINVOKE counterpart through the stored HandleRef. Lifetime uses the same SCIObj pattern: an
 * upcast pointer, a destructor delegate, and MarkObjectToBeFreed driven by the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIBTClassicConnectionCallback : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBTClassicConnectionCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBTClassicConnectionCallback)) {
  }

  /// <summary>
  /// The base receives the pointer upcast to its SCIObj part, while swigCPtr keeps the original
  /// pointer for this class's entry points.
  /// </summary>
  internal SCIBTClassicConnectionCallback(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBTClassicConnectionCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBTClassicConnectionCallback obj) {
    // A null wrapper becomes a zero pointer, which is how a callback can be cleared when passed to
    // setCallback.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBTClassicConnectionCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void connectedToDevice() {
    sclibPINVOKE.SCIBTClassicConnectionCallback_connectedToDevice(swigCPtr);
  }

  public virtual void deviceInfoChanged() {
    sclibPINVOKE.SCIBTClassicConnectionCallback_deviceInfoChanged(swigCPtr);
  }

  public virtual void disconnectedFromDevice() {
    sclibPINVOKE.SCIBTClassicConnectionCallback_disconnectedFromDevice(swigCPtr);
  }

  public virtual bool isMobConnected() {
    // The answer comes straight from the native implementation on each call; nothing is cached
    // here.
    bool ret = sclibPINVOKE.SCIBTClassicConnectionCallback_isMobConnected(swigCPtr);
    return ret;
  }

}

}
