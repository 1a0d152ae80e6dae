/*
 * Wraps a native mDNS listener and forwards discovery failure and player list updates to it
 * through swigCPtr.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCIMdnsListener : SCIObj {
    internal SCIMdnsListener(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMdnsListener)) {}

    /// <summary>
    /// The base gets the upcast pointer; swigCPtr and getNativeCPtr keep the original one.
    /// </summary>
    internal SCIMdnsListener(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMdnsListener_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// SCIMdnsDelegate uses this when registering, so a null listener reaches native code as a zero
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCIMdnsListener obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCIMdnsListener() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void onPlayerDiscoveryFailed() {
    sclibPINVOKE.SCIMdnsListener_onPlayerDiscoveryFailed(swigCPtr);
  }

  /// <summary>
  /// A null property bag is sent as a zero pointer through SCIPropertyBag.getCPtr.
  /// </summary>
  public virtual void onPlayerListChanged(SCIPropertyBag updatedPlayerList) {
    sclibPINVOKE.SCIMdnsListener_onPlayerListChanged(swigCPtr, SCIPropertyBag.getCPtr(updatedPlayerList));
  }

}

}
