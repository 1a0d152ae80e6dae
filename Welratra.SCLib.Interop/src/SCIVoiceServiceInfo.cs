/*
 * Wraps a native voice-service info record whose flags, sMuseName and sFriendlyName properties
 * read and write the native fields directly. If the wrapper owns the pointer, it is registered
 * with NativeObjectManager together with a destructor delegate. Dispose has it cleaned up at once,
 * while the finalizer only marks it to be freed later.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIVoiceServiceInfo : Welratra.SCLib.Interop.Utils.NativeObjectWrapper {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for freeing the native object.
  /// </summary>
  protected bool swigCMemOwn;

  internal SCIVoiceServiceInfo(IntPtr cPtr, bool cMemoryOwn) : 
      this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVoiceServiceInfo))
  {
  }

  internal SCIVoiceServiceInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) {
    // Registration happens only for owned pointers, so a borrowed pointer is never destroyed
    // through this wrapper.
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      Welratra.SCLib.Interop.Utils.NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  internal static HandleRef getCPtr(SCIVoiceServiceInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// Ownership is cleared before cleanup and the handle is zeroed, so a second Dispose or a later
  /// finalizer does nothing.
  /// </summary>
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        Welratra.SCLib.Interop.Utils.NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  ~SCIVoiceServiceInfo() {
    MarkObjectToBeFreed();
  }

  protected virtual void MarkObjectToBeFreed() {
    // The check and the clearing of the handle happen together under the lock, so the object is
    // marked to be freed only once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          Welratra.SCLib.Interop.Utils.NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  public byte flags {
    set {
      sclibPINVOKE.SCIVoiceServiceInfo_flags_set(swigCPtr, value);
    } 
    get {
      byte ret = sclibPINVOKE.SCIVoiceServiceInfo_flags_get(swigCPtr);
      return ret;
    } 
  }

  public string sMuseName {
    set {
      sclibPINVOKE.SCIVoiceServiceInfo_sMuseName_set(swigCPtr, value);
      // If the native call raised an exception, it is stored as pending and rethrown here in
      // managed code.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCIVoiceServiceInfo_sMuseName_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  public string sFriendlyName {
    set {
      sclibPINVOKE.SCIVoiceServiceInfo_sFriendlyName_set(swigCPtr, value);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    } 
    get {
      string ret = sclibPINVOKE.SCIVoiceServiceInfo_sFriendlyName_get(swigCPtr);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    } 
  }

  /// <summary>
  /// Creates a new native record that this wrapper owns.
  /// </summary>
  public SCIVoiceServiceInfo() : this(sclibPINVOKE.new_SCIVoiceServiceInfo(), true) {
  }
}
}
