/*
 * Wraps a native ARP-cache callback object behind a managed handle, so managed code can ask it for
 * the ARP cache as an XML string. Instances come only from the internal constructors, which take
 * an existing native pointer. When the wrapper owns that pointer, it registers it with
 * NativeObjectManager together with a destructor delegate. Dispose or the finalizer later hands
 * the pointer back to that manager.
 */
using global::System;
using global::System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCLibArpCacheCallback : global::Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCLibArpCacheCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibArpCacheCallback)) {}

  internal SCLibArpCacheCallback(IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable while any native call that receives swigCPtr is
    // running.
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      global::Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCLibArpCacheCallback obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  public void Dispose() {
    // Clearing swigCMemOwn before the hand-off makes a second Dispose a no-op, and the zeroed
    // handle leaves the finalizer nothing to do.
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        global::Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCLibArpCacheCallback()
  {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed()
  {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          global::Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public virtual string arpCacheXML() {
    return sclibPINVOKE.SCLibArpCacheCallback_arpCacheXML(swigCPtr);
  }

}

}
