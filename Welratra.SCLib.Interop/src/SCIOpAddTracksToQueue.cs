/*
 * Wraps a native add-tracks-to-queue operation and reads its three unsigned results: the first
 * track number added, how many tracks were added and a new update ID. Each getter is a direct
 * native call through swigCPtr with no caching or validation.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAddTracksToQueue : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAddTracksToQueue(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAddTracksToQueue)) {
  }

  internal SCIOpAddTracksToQueue(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAddTracksToQueue_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  /// <summary>
  /// Returns the stored HandleRef itself rather than a new one, so callers get the handle tied to
  /// this wrapper, which keeps it alive during a native call.
  /// </summary>
  internal static new HandleRef getCPtr(SCIOpAddTracksToQueue obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAddTracksToQueue() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getFirstTrackNumberAdded() {
    uint ret = sclibPINVOKE.SCIOpAddTracksToQueue_getFirstTrackNumberAdded(swigCPtr);
    return ret;
  }

  public virtual uint getNumTracksAdded() {
    uint ret = sclibPINVOKE.SCIOpAddTracksToQueue_getNumTracksAdded(swigCPtr);
    return ret;
  }

  public virtual uint getNewUpdateID() {
    uint ret = sclibPINVOKE.SCIOpAddTracksToQueue_getNewUpdateID(swigCPtr);
    return ret;
  }

}

}
