/*
 * Wraps a native operation that yields the text for an about view: a callback can be attached with
 * setCallback, and each getter returns one string fetched fresh through sclibPINVOKE using
 * swigCPtr. Several getters take a bLabel flag that is passed straight to the native side, which
 * decides how it changes the text. No value is cached in the wrapper, so repeated calls go back to
 * native code each time.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpGetAboutWelratraString : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpGetAboutWelratraString(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpGetAboutWelratraString)) {
    }
    
    /// <summary>
    /// The base receives the pointer converted by SWIGUpcast; swigCPtr keeps the unconverted one
    /// used by every getter below.
    /// </summary>
    internal SCIOpGetAboutWelratraString(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpGetAboutWelratraString_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpGetAboutWelratraString obj) {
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
    
    ~SCIOpGetAboutWelratraString() {
      // Finalization only marks the native object for freeing via the base; nothing here releases
      // it directly.
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual void setCallback(SCIGetAboutWelratraStringCB pCB) {
      // The callback is passed as its native handle from SCIGetAboutWelratraStringCB.getCPtr, not
      // as a managed delegate.
      sclibPINVOKE.SCIOpGetAboutWelratraString_setCallback(swigCPtr, SCIGetAboutWelratraStringCB.getCPtr(pCB));
    }
    
    public virtual string getString() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getString(swigCPtr);
      return ret;
    }
    
    public virtual string getCopyright() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getCopyright(swigCPtr);
      return ret;
    }
    
    public virtual string getCopyrightLegalLink() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getCopyrightLegalLink(swigCPtr);
      return ret;
    }
    
    /// <summary>
    /// bLabel is forwarded unchanged; the same pattern holds for the marketing version, internal
    /// version and associated device IP getters.
    /// </summary>
    public virtual string getWelratraID(bool bLabel) {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getWelratraID(swigCPtr, bLabel);
      return ret;
    }
    
    public virtual string getMarketingVersion(bool bLabel) {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getMarketingVersion(swigCPtr, bLabel);
      return ret;
    }
    
    public virtual string getInternalVersion(bool bLabel) {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getInternalVersion(swigCPtr, bLabel);
      return ret;
    }
    
    public virtual string getAssociatedDeviceIP(bool bLabel) {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getAssociatedDeviceIP(swigCPtr, bLabel);
      return ret;
    }
    
    public virtual string getControllerSWGen() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getControllerSWGen(swigCPtr);
      return ret;
    }
    
    public virtual string getDevicesString() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getDevicesString(swigCPtr);
      return ret;
    }
    
    public virtual string getPartnerCopyrightString() {
      string ret = sclibPINVOKE.SCIOpGetAboutWelratraString_getPartnerCopyrightString(swigCPtr);
      return ret;
    }
  }
}
