/*
 * Wraps a native connection-info object that carries a device id string. When constructed with
 * ownership, the pointer is registered with NativeObjectManager along with its destructor. Dispose
 * frees it at once, while the finalizer only marks it to be freed later. Both paths clear the
 * ownership flag and zero the pointer, so a second call does nothing.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIWebsocketConnectionInfo : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCIWebsocketConnectionInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebsocketConnectionInfo)) {
  }

  internal SCIWebsocketConnectionInfo(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    // Without ownership nothing is registered, and neither Dispose nor the finalizer frees the
    // native object.
    if (cMemoryOwn == true)
      NativeObjectManager.RegisterObject (cPtr, dtorDelegate);
  }

  internal static HandleRef getCPtr(SCIWebsocketConnectionInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
	  
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow (swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIWebsocketConnectionInfo() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed()
  {
    // The lock keeps two callers from both seeing the flag set and marking the same pointer.
    lock (this)
    {
      if (swigCPtr.Handle != IntPtr.Zero)
      {
        if (swigCMemOwn)
        {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed (swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public string m_deviceId {
    set {
      sclibPINVOKE.SCIWebsocketConnectionInfo_m_deviceId_set(swigCPtr, value);
      // Errors raised by the native setter are stored as pending and rethrown here as managed
      // exceptions.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCIWebsocketConnectionInfo_m_deviceId_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public SCIWebsocketConnectionInfo() : this(sclibPINVOKE.new_SCIWebsocketConnectionInfo(), true) {
  }
}

}
