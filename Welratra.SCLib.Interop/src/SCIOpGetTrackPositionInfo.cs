/*
 * Wraps a native track-position operation: duration, position and index come back as unsigned
 * 32-bit values and the track URI as a string, each read through sclibPINVOKE with swigCPtr on
 * every call.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpGetTrackPositionInfo : SCIOp {
    /// <summary>
    /// HandleRef keeps this wrapper reachable while a P/Invoke call using swigCPtr is running, so
    /// finalization cannot run mid-call.
    /// </summary>
    private HandleRef swigCPtr;
    
    internal SCIOpGetTrackPositionInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpGetTrackPositionInfo)) {
    }
    
    internal SCIOpGetTrackPositionInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpGetTrackPositionInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpGetTrackPositionInfo obj) {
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
    
    ~SCIOpGetTrackPositionInfo() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual uint getTrackDurationInSecs() {
      // Duration and position are whole seconds as uint; for example a value of 95 means one
      // minute 35 seconds.
      return sclibPINVOKE.SCIOpGetTrackPositionInfo_getTrackDurationInSecs(swigCPtr);
    }
    
    public virtual uint getTrackPositionInSecs() {
      return sclibPINVOKE.SCIOpGetTrackPositionInfo_getTrackPositionInSecs(swigCPtr);
    }
    
    public virtual string getTrackURI() {
      string ret = sclibPINVOKE.SCIOpGetTrackPositionInfo_getTrackURI(swigCPtr);
      return ret;
    }
    
    public virtual uint getTrackIndex() {
      return sclibPINVOKE.SCIOpGetTrackPositionInfo_getTrackIndex(swigCPtr);
    }
  }
}
