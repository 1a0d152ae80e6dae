/*
 * Wraps a native track-info object so managed code can read its id, ResUri, artist, title, album
 * and duration. Each getter passes the stored handle to the matching sclibPINVOKE call and returns
 * that call's result. Release is left to the SCIObj base, which is given the
 * SCITrackInfo_SWIGUpcast result, while this class keeps the unconverted pointer for its own
 * calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCITrackInfo : SCIObj {
  private HandleRef swigCPtr;

  internal SCITrackInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITrackInfo))
  {}


  internal SCITrackInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITrackInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
//  Interop methods

  internal static HandleRef getCPtr(SCITrackInfo obj) {
    // A null wrapper is sent to native code as a zero pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  override public IntPtr getNativeCPtr() {
      return this.swigCPtr.Handle;
  }

  ~SCITrackInfo() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed()
  {
      base.MarkObjectToBeFreed();
  }

  
//  Interop methods

  virtual public string getId() {
    return sclibPINVOKE.SCITrackInfo_getId(swigCPtr);
  }

  virtual public string getResUri() {
    return sclibPINVOKE.SCITrackInfo_getResUri(swigCPtr);
  }

  virtual public string getArtist() {
    return sclibPINVOKE.SCITrackInfo_getArtist(swigCPtr);
  }

  virtual public string getTitle() {
    return sclibPINVOKE.SCITrackInfo_getTitle(swigCPtr);
  }

  virtual public string getAlbum() {
    return sclibPINVOKE.SCITrackInfo_getAlbum(swigCPtr);
  }

  virtual public uint getDuration() {
    return sclibPINVOKE.SCITrackInfo_getDuration(swigCPtr);
  }

}

}
