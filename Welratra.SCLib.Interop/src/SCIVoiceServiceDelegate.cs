/*
 * Wraps a native voice-service delegate object so managed code can call it through the matching
 * sclibPINVOKE entry points. Each method passes the stored native handle and the voice service
 * enum, converted to int, to its native function and returns the result. The methods that take
 * string arguments also check for a pending exception after the call and throw it. Construction
 * gives the base class an upcast pointer but keeps the original pointer for this class's own
 * calls.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIVoiceServiceDelegate : SCIObj {
  /// <summary>
  /// Holds the derived-type native pointer, separate from the upcast pointer passed to the base.
  /// HandleRef keeps this wrapper from being collected while a native call is running.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIVoiceServiceDelegate(IntPtr cPtr, bool cMemoryOwn)
  : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIVoiceServiceDelegate))
  {
  }

  /// <summary>
  /// The base receives the upcast address, while swigCPtr keeps cPtr unchanged for the calls in
  /// this class.
  /// </summary>
  internal SCIVoiceServiceDelegate(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIVoiceServiceDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIVoiceServiceDelegate obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr()
  {
    return swigCPtr.Handle;
  }

  ~SCIVoiceServiceDelegate() {
    // The finalizer frees nothing directly; it only calls MarkObjectToBeFreed.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual void startAuthentication(SCIVoiceService vsID, SCIPropertyBag pBag) {
    // A null pBag reaches native code as a zero handle through getCPtr.
    sclibPINVOKE.SCIVoiceServiceDelegate_startAuthentication(swigCPtr, (int)vsID, SCIPropertyBag.getCPtr(pBag));
  }

  public virtual void registerListener(SCIVoiceService vsID, SCIVSResponseListener pListener) {
    sclibPINVOKE.SCIVoiceServiceDelegate_registerListener(swigCPtr, (int)vsID, SCIVSResponseListener.getCPtr(pListener));
  }

  public virtual string getPartnerAppDetectionScheme(SCIVoiceService vsID) {
    return sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppDetectionScheme(swigCPtr, (int)vsID);
  }

  public virtual string getPartnerAppDeepLinkForSetup(SCIVoiceService vsID, string voiceEnvironment) {
    string ret = sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppDeepLinkForSetup(swigCPtr, (int)vsID, voiceEnvironment);
    // If the native call recorded an exception, it is thrown here instead of returning ret.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getPartnerAppDeepLinkForCloudIntegration(SCIVoiceService vsID, string voiceEnvironment) {
    string ret = sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppDeepLinkForCloudIntegration(swigCPtr, (int)vsID, voiceEnvironment);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getPartnerAppDeepLinkForSettings(SCIVoiceService vsID, string sDeviceID, string sVoiceEnv) {
    string ret = sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppDeepLinkForSettings(swigCPtr, (int)vsID, sDeviceID, sVoiceEnv);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getPartnerAppDeepLinkForMSP(SCIVoiceService vsID) {
    return sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppDeepLinkForMSP(swigCPtr, (int)vsID);
  }

  public virtual string getPartnerAppStoreLink(SCIVoiceService vsID) {
    return sclibPINVOKE.SCIVoiceServiceDelegate_getPartnerAppStoreLink(swigCPtr, (int)vsID);
  }

  public virtual string getDeviceVoiceSetupErrorMessage(SCIVoiceService vsID) {
    return sclibPINVOKE.SCIVoiceServiceDelegate_getDeviceVoiceSetupErrorMessage(swigCPtr, (int)vsID);
  }

  public virtual bool canDeviceSetupVoice(SCIVoiceService vsID) {
    return sclibPINVOKE.SCIVoiceServiceDelegate_canDeviceSetupVoice(swigCPtr, (int)vsID);
  }

}

}
