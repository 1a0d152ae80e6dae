/*
 * Wraps a native operation that replaces all tracks in a queue, exposing the new queue length and
 * new update ID as uint values read through sclibPINVOKE with swigCPtr.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpQueueReplaceAllTracks : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpQueueReplaceAllTracks(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpQueueReplaceAllTracks)) {
    }
    
    /// <summary>
    /// The base receives the upcast pointer with the ownership flag and destructor, while swigCPtr
    /// keeps the original pointer that both getters pass to native code.
    /// </summary>
    internal SCIOpQueueReplaceAllTracks(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpQueueReplaceAllTracks_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpQueueReplaceAllTracks obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpQueueReplaceAllTracks() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual uint getNewQueueLength() {
      // Each getter calls native code on every use; no value is stored here.
      return sclibPINVOKE.SCIOpQueueReplaceAllTracks_getNewQueueLength(swigCPtr);
    }
    
    public virtual uint getNewUpdateID() {
      return sclibPINVOKE.SCIOpQueueReplaceAllTracks_getNewUpdateID(swigCPtr);
    }
  }
}
