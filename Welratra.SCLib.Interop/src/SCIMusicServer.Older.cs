/*
 * Wraps a native music server that returns track audio, track images and playlist contents by
 * string id. Each lookup returns a new wrapper around the native result, or null for a zero
 * pointer, and rethrows any native error recorded during the call. The methods are virtual so that
 * SCIMusicServerSwigBase subclasses can override them and be called from native code.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;



public class SCIMusicServer : SCIObj {
  private HandleRef swigCPtr;

  internal SCIMusicServer(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServer)) {
  }

  internal SCIMusicServer(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServer_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServer obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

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
  /// The returned SCIAudioData gets the ownership flag, and the error check runs after that wrapper
  /// exists.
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

  /// <summary>
  /// Playlist contents come back as an SCIEnumerator over native items, not as a managed
  /// collection.
  /// </summary>
  public virtual SCIEnumerator getTracksForPlaylistId(string listId) {
    IntPtr cPtr = sclibPINVOKE.SCIMusicServer_getTracksForPlaylistId(swigCPtr, listId);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
