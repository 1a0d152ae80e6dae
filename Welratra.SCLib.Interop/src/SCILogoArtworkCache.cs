/*
 * Wraps a native logo artwork cache: each call forwards through swigCPtr, passing size enums as
 * their int values, and turns a returned native pointer into an owning SCIArtworkData, or null on
 * a zero pointer. After the URI-based calls, an exception recorded on the native side is rethrown
 * in C#.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;
public class SCILogoArtworkCache : SCIObj {
    
    internal SCILogoArtworkCache(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILogoArtworkCache)) {}

    internal SCILogoArtworkCache(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILogoArtworkCache_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILogoArtworkCache obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  private HandleRef swigCPtr;

  public override IntPtr getNativeCPtr() { 
        return swigCPtr.Handle; 
  }

  ~SCILogoArtworkCache() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void setDefaultLogoSize(SCILogoArtworkCache.SCLogoArtSize eSize) {
    sclibPINVOKE.SCILogoArtworkCache_setDefaultLogoSize(swigCPtr, (int)eSize);
  }

  /// <summary>
  /// The result wrapper is built before the pending-exception check, so on a throw it is left
  /// unreferenced.
  /// </summary>
  public virtual SCIArtworkData requestArtwork(string sAAUri) {
    IntPtr cPtr = sclibPINVOKE.SCILogoArtworkCache_requestArtwork__SWIG_0(swigCPtr, sAAUri);
    SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIArtworkData requestArtwork(string sAAUri, SCILogoArtworkCache.SCLogoArtSize eSize) {
    // Sizes travel by declaration position, so LOGO_SIZE_LARGE is sent as 3.
    IntPtr cPtr = sclibPINVOKE.SCILogoArtworkCache_requestArtwork__SWIG_1(swigCPtr, sAAUri, (int)eSize);
    SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Returns the string native code builds from the URI and size, after rethrowing any recorded
  /// native exception.
  /// </summary>
  public virtual string getCompleteAAUri(string sAAUri, SCILogoArtworkCache.SCLogoArtSize eSize) {
    string ret = sclibPINVOKE.SCILogoArtworkCache_getCompleteAAUri(swigCPtr, sAAUri, (int)eSize);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No explicit numbers are assigned, so the values run 0 to 5 in order and reordering them
  /// changes what native code receives.
  /// </summary>
  public enum SCLogoArtSize {
    LOGO_SIZE_XSMALL,
    LOGO_SIZE_SMALL,
    LOGO_SIZE_MEDIUM,
    LOGO_SIZE_LARGE,
    LOGO_SIZE_XLARGE,
    LOGO_SIZE_DEFAULT
  }

}

}
