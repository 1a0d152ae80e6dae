/*
 * Wraps a native album-art loading operation, derived from SCIOp, whose loaded image bytes can be
 * read back into a managed array. dataLoaded, getDataSize and getData each go straight to native
 * code on the stored pointer, with no state kept on the managed side.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIOpLoadAlbumArt : SCIOp {
  private HandleRef swigCPtr;
  
  internal SCIOpLoadAlbumArt(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpLoadAlbumArt)) {}
  
  internal SCIOpLoadAlbumArt(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpLoadAlbumArt_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpLoadAlbumArt obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIOpLoadAlbumArt() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual uint getDataSize() {
    return sclibPINVOKE.SCIOpLoadAlbumArt_getDataSize(swigCPtr);
  }

  public virtual uint getData(byte[] rgcData) {
    // Only the array reference crosses to native code, not a separate length. The returned count
    // comes from native code.
    return sclibPINVOKE.SCIOpLoadAlbumArt_getData(swigCPtr, rgcData);
  }

  public virtual bool dataLoaded() {
    return sclibPINVOKE.SCIOpLoadAlbumArt_dataLoaded(swigCPtr);
  }

}

}
