/*
 * Wraps a native service descriptor. Getters report its titles, ID, logo, account limit,
 * credential type and trial support. Factory methods create operations for provisioning trial
 * accounts, validating credentials, and adding accounts by username and password or by link-code
 * token and key. SCISearchable.getServiceDescriptor returns wrappers of this type. Each call
 * forwards through sclibPINVOKE with swigCPtr. Factories return owning wrappers or null, and those
 * taking strings rethrow any pending native exception.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIServiceDescriptor : SCIObj {
  private HandleRef swigCPtr;

  internal SCIServiceDescriptor(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceDescriptor) {
  }

  internal SCIServiceDescriptor(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceDescriptor_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// SCIServiceDescriptorFilter.acceptsServiceDescriptor passes descriptors into native code
  /// through this method; null maps to IntPtr.Zero.
  /// </summary>
  internal static HandleRef getCPtr(SCIServiceDescriptor obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIServiceDescriptor() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCIServiceDescriptor_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getShortTitle() {
    string ret = sclibPINVOKE.SCIServiceDescriptor_getShortTitle(swigCPtr);
    return ret;
  }

  public virtual string getDescription() {
    string ret = sclibPINVOKE.SCIServiceDescriptor_getDescription(swigCPtr);
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIServiceDescriptor_getID(swigCPtr);
    return ret;
  }

  public virtual string getLogoStr() {
    string ret = sclibPINVOKE.SCIServiceDescriptor_getLogoStr(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
    // Like the other enum casts here, this one does not validate the native value against the
    // SCAlbumArtType members.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIServiceDescriptor_getLogoType(swigCPtr);
    return ret;
  }

  public virtual int getMaxAccounts() {
    // Returned as a signed int straight from native code; no range is imposed here.
    int ret = sclibPINVOKE.SCIServiceDescriptor_getMaxAccounts(swigCPtr);
    return ret;
  }

  public virtual bool canAddAccount() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_canAddAccount(swigCPtr);
    return ret;
  }

  public virtual SCCredentialsType getCredentialsType() {
    // SCCredentialsType is cast from the native integer without checking that the value is a named
    // member.
    SCCredentialsType ret = (SCCredentialsType)sclibPINVOKE.SCIServiceDescriptor_getCredentialsType(swigCPtr);
    return ret;
  }

  public virtual bool supportsTrial() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_supportsTrial(swigCPtr);
    return ret;
  }

  public virtual bool supportsMergableTrial() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_supportsMergableTrial(swigCPtr);
    return ret;
  }

  public virtual bool isWelratraSoundLab() {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_isWelratraSoundLab(swigCPtr);
    return ret;
  }

  public virtual bool doesServiceAccountSupportInterface(string sIfcID) {
    bool ret = sclibPINVOKE.SCIServiceDescriptor_doesServiceAccountSupportInterface(swigCPtr, sIfcID);
    // Because this call marshals a string, it can record a native error, so the pending exception
    // is checked and thrown before the boolean is returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createProvisionTrialAccountOp() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createProvisionTrialAccountOp(swigCPtr);
    // Takes no credentials, unlike createProvisionCredentialedTrialAccountOp, so it has no
    // pending-exception check.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createProvisionCredentialedTrialAccountOp(string sUsername, string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createProvisionCredentialedTrialAccountOp(swigCPtr, sUsername, sPassword);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOpValidateServiceCredentials createValidateServiceCredentialsOp(string sUsername, string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createValidateServiceCredentialsOp(swigCPtr, sUsername, sPassword);
    // Returns the more specific SCIOpValidateServiceCredentials wrapper instead of a plain SCIOp.
    // It is still built with cMemoryOwn true and is still null for a zero pointer.
    SCIOpValidateServiceCredentials ret = (cPtr == IntPtr.Zero) ? null : new SCIOpValidateServiceCredentials(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createAddAccountOp(string sUsername, string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddAccountOp(swigCPtr, sUsername, sPassword);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createAddLinkCodeAccountOp(string sAuthToken, string sAuthKey) {
    // Has the same shape as createAddAccountOp, but the two strings are an auth token and key
    // rather than a username and password.
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddLinkCodeAccountOp(swigCPtr, sAuthToken, sAuthKey);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIActionContext createAddAccountAction(string sUsername, string sPassword) {
    // Builds an SCIActionContext rather than an SCIOp from the same username and password inputs
    // as createAddAccountOp.
    IntPtr cPtr = sclibPINVOKE.SCIServiceDescriptor_createAddAccountAction(swigCPtr, sUsername, sPassword);
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
