/*
 * Builds native operation objects and hands them back as managed wrappers: each create method
 * passes its arguments and swigCPtr to sclibPINVOKE, wraps a non-zero result with ownership set to
 * true, and returns null for a zero pointer. Three of the four methods then check
 * SWIGPendingException, so an error recorded on the native side is rethrown as a managed exception
 * before the result is returned.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpFactory : SCIObj {
    private HandleRef swigCPtr;
    
    internal SCIOpFactory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpFactory)) {
    }
    
    internal SCIOpFactory(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpFactory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpFactory obj) {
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
    
    ~SCIOpFactory() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual SCIOpLoadLogo createLoadLogoOp(string sResID, uint lTimeout) {
      IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createLoadLogoOp(swigCPtr, sResID, lTimeout);
      // The wrapper is built before the pending-exception check, so when that check throws, the
      // new SCIOpLoadLogo is not returned and is left to its finalizer.
      SCIOpLoadLogo ret = (cPtr == IntPtr.Zero) ? null : new SCIOpLoadLogo(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    public virtual SCIOpSubmitDiagnostics createSubmitDiagnosticsOp() {
      // Unlike the other create methods, this one does not check for a pending native exception
      // after the call.
      IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createSubmitDiagnosticsOp(swigCPtr);
      SCIOpSubmitDiagnostics ret = (cPtr == IntPtr.Zero) ? null : new SCIOpSubmitDiagnostics(cPtr, true);
      return ret;
    }
  public virtual SCIOpLoadAlbumArt createLoadAlbumArtOp(string sUri, bool bVirtualUri, int maxSizeInBytes, int msTimeout) {
    IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createLoadAlbumArtOp(swigCPtr, sUri, bVirtualUri, maxSizeInBytes, msTimeout);
    SCIOpLoadAlbumArt ret = (cPtr == IntPtr.Zero) ? null : new SCIOpLoadAlbumArt(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The created object is wrapped as SCIOpRegEmailOptIn; all four arguments go unchanged to the
  /// native call.
  /// </summary>
  public virtual SCIOpRegEmailOptIn createRegisterLeadOp(string sEmail, string sLanguageCode, string sPostalCode, int iLeadSourceCode) {
    IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createRegisterLeadOp(swigCPtr, sEmail, sLanguageCode, sPostalCode, iLeadSourceCode);
    SCIOpRegEmailOptIn ret = (cPtr == IntPtr.Zero) ? null : new SCIOpRegEmailOptIn(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  }
}
