/*
 * Wraps a native music server. Each lookup forwards an id through swigCPtr, wraps a non-zero
 * result as an owning managed object and returns null on a zero pointer; the id-based lookups then
 * rethrow any exception the native side recorded.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCIMusicServer : SCIObj {
    
    internal SCIMusicServer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServer)) {}

    internal SCIMusicServer(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServer_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCIMusicServer() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The result wrapper is created before the exception check, so on a throw it is left
  /// unreferenced.
  /// </summary>
  public virtual SCIAudioData getTrackData(string trackId) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServer_getTrackData(swigCPtr, trackId);
    SCIAudioData ret = (cPtr == IntPtr.Zero) ? null : new SCIAudioData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIData getImageData(string trackId) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServer_getImageData(swigCPtr, trackId);
    SCIData ret = (cPtr == IntPtr.Zero) ? null : new SCIData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIEnumerator getTracksForPlaylistId(string listId) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServer_getTracksForPlaylistId(swigCPtr, listId);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No id is passed and no pending native exception is checked; each call returns a new wrapper,
  /// so two calls give distinct managed objects even for the same native pointer.
  /// </summary>
  public virtual SCIMusicServerBrowseDelegate getMusicServerBrowseDelegate() {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServer_getMusicServerBrowseDelegate(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIMusicServerBrowseDelegate(cPtr, true);
  }

}

}
