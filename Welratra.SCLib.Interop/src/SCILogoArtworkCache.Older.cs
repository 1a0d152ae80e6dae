/*
 * Wraps a native cache of logo artwork. A default logo size can be set, and artwork is requested
 * by URI, with or without an explicit size. Sizes cross to native code as the integer value of
 * SCLogoArtSize. Each request returns a new SCIArtworkData wrapper, or null when native code
 * returns no pointer.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;


public class SCILogoArtworkCache : SCIObj {
  private HandleRef swigCPtr;

  internal SCILogoArtworkCache(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILogoArtworkCache)) {
  }

  internal SCILogoArtworkCache(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILogoArtworkCache_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILogoArtworkCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	return swigCPtr.Handle;
  }

  ~SCILogoArtworkCache() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Members take their values from their order, SMALL 0 through DEFAULT 4, and native code
  /// receives those integers. Reordering or inserting members changes what every caller sends.
  /// </summary>
  public enum SCLogoArtSize {
    LOGO_SIZE_SMALL,
    LOGO_SIZE_MEDIUM,
    LOGO_SIZE_LARGE,
    LOGO_SIZE_XLARGE,
    LOGO_SIZE_DEFAULT
  }

  public virtual void setDefaultLogoSize(SCILogoArtworkCache.SCLogoArtSize eSize) {
    sclibPINVOKE.SCILogoArtworkCache_setDefaultLogoSize(swigCPtr, (int)eSize);
  }

  public virtual SCIArtworkData requestArtwork(string sAAUri) {
    // The two overloads map to separate native entry points, numbered __SWIG_0 and __SWIG_1; both
    // rethrow a native error after wrapping the result.
    IntPtr cPtr = sclibPINVOKE.SCILogoArtworkCache_requestArtwork__SWIG_0(swigCPtr, sAAUri);
    SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIArtworkData requestArtwork(string sAAUri, SCILogoArtworkCache.SCLogoArtSize eSize) {
    IntPtr cPtr = sclibPINVOKE.SCILogoArtworkCache_requestArtwork__SWIG_1(swigCPtr, sAAUri, (int)eSize);
    SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
