/*
 * Wraps a native record describing a track: an id, a resource URI, artist, title, album and
 * duration. All six getters are virtual and read-only, and each forwards to one sclibPINVOKE call.
 * SCITrackInfoSwigBase derives from this class and can route native calls back to managed
 * overrides of these getters.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCITrackInfo : SCIObj {
  private HandleRef swigCPtr;

  internal SCITrackInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITrackInfo)) {
  }

  internal SCITrackInfo(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITrackInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITrackInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITrackInfo() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getId() {
    string ret = sclibPINVOKE.SCITrackInfo_getId(swigCPtr);
    return ret;
  }

  public virtual string getResUri() {
    string ret = sclibPINVOKE.SCITrackInfo_getResUri(swigCPtr);
    return ret;
  }

  public virtual string getArtist() {
    string ret = sclibPINVOKE.SCITrackInfo_getArtist(swigCPtr);
    return ret;
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCITrackInfo_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getAlbum() {
    string ret = sclibPINVOKE.SCITrackInfo_getAlbum(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Duration is returned as an unsigned int straight from native code, and its unit is not set by
  /// this wrapper.
  /// </summary>
  public virtual uint getDuration() {
    uint ret = sclibPINVOKE.SCITrackInfo_getDuration(swigCPtr);
    return ret;
  }

}

}
