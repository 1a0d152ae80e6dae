/*
 * Managed handle for a native service account. Its getters forward straight to native calls and
 * return strings, flags or an enum. The create methods return a new wrapper around a native
 * operation, action or enumerator, or null when native code returns a zero pointer. Methods that
 * take string arguments also check SWIG's pending-exception slot after the native call and throw
 * whatever native code recorded there instead of returning.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIServiceAccount : SCIObj {
  internal SCIServiceAccount(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAccount)) {}
  /// <summary>
  /// As in the other wrappers here, the base gets the upcast pointer and swigCPtr gets the
  /// original.
  /// </summary>
  internal SCIServiceAccount(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccount_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  /// <summary>
  /// Lets other wrappers, such as the filter's acceptsServiceAccount, pass a null account as a zero
  /// pointer.
  /// </summary>
  internal static HandleRef getCPtr(SCIServiceAccount obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIServiceAccount() {
    MarkObjectToBeFreed();
  }
  
 protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual bool isValid() {
    return sclibPINVOKE.SCIServiceAccount_isValid(swigCPtr);
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCIServiceAccount_getTitle(swigCPtr);
  }

  public virtual string getShortTitle() {
    return sclibPINVOKE.SCIServiceAccount_getShortTitle(swigCPtr);
  }

  public virtual string getLogonString() {
    return sclibPINVOKE.SCIServiceAccount_getLogonString(swigCPtr);
  }

  public virtual string getNickname() {
    return sclibPINVOKE.SCIServiceAccount_getNickname(swigCPtr);
  }

  public virtual bool isTrialAccount() {
    return sclibPINVOKE.SCIServiceAccount_isTrialAccount(swigCPtr);
  }

  public virtual bool isAnonymous() {
    return sclibPINVOKE.SCIServiceAccount_isAnonymous(swigCPtr);
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIServiceAccount_getID(swigCPtr);
  }

  public virtual string getServiceDescriptorID() {
    return sclibPINVOKE.SCIServiceAccount_getServiceDescriptorID(swigCPtr);
  }

  public virtual string getLogoStr() {
    return sclibPINVOKE.SCIServiceAccount_getLogoStr(swigCPtr);
  }

  /// <summary>
  /// The native int is cast to SCIBrowseItem.SCAlbumArtType without a range check, so an unknown
  /// native value arrives as an unnamed enum value.
  /// </summary>
  public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIServiceAccount_getLogoType(swigCPtr);
  }

  public virtual string getLearnMoreText() {
    return sclibPINVOKE.SCIServiceAccount_getLearnMoreText(swigCPtr);
  }

  public virtual bool canChangePassword() {
    return sclibPINVOKE.SCIServiceAccount_canChangePassword(swigCPtr);
  }

  public virtual bool canReplaceAccount() {
    return sclibPINVOKE.SCIServiceAccount_canReplaceAccount(swigCPtr);
  }

  public virtual bool canRemove() {
    return sclibPINVOKE.SCIServiceAccount_canRemove(swigCPtr);
  }

  public virtual bool canReauthorizeAccount() {
    return sclibPINVOKE.SCIServiceAccount_canReauthorizeAccount(swigCPtr);
  }

  /// <summary>
  /// The result is wrapped with ownership set to true. No pending-exception check follows, which is
  /// the case for every method in this class that takes no string argument.
  /// </summary>
  public virtual SCIOp createRemoveAccountOp() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createRemoveAccountOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// Returns an action context rather than an operation, or null when native code returns a zero
  /// pointer.
  /// </summary>
  public virtual SCIActionContext createRemoveAccountAction() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createRemoveAccountAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  /// <summary>
  /// Wraps the returned enumerator with the ownership flag set to true; this signature does not fix
  /// the type of its elements.
  /// </summary>
  public virtual SCIEnumerator getAllActions() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_getAllActions(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual SCIOpReplaceAccount createReplaceAccountOp(string sNewUsername, string sNewPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createReplaceAccountOp(swigCPtr, sNewUsername, sNewPassword);
    // The wrapper is built before the check, so when an exception is pending the wrapper is
    // dropped without being returned and the exception is thrown in its place.
    SCIOpReplaceAccount ret = (cPtr == IntPtr.Zero) ? null : new SCIOpReplaceAccount(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createReplaceOAuthAccountOpWithAuthToken(string sNewToken, string sNewKey, string OAuthDeviceId, string sUserIdHashCode, SWIGTYPE_p_uint8_t accountTier) {
    // accountTier is passed as a raw pointer through its own getCPtr; the four strings go to
    // native code as given.
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createReplaceOAuthAccountOpWithAuthToken(swigCPtr, sNewToken, sNewKey, OAuthDeviceId, sUserIdHashCode, SWIGTYPE_p_uint8_t.getCPtr(accountTier));
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createReplaceOAuthAccountOpWithLinkCode(string sNewLinkCode, string sRedirectURI, string OAuthDeviceId) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createReplaceOAuthAccountOpWithLinkCode(swigCPtr, sNewLinkCode, sRedirectURI, OAuthDeviceId);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createReplacePreinstallAccountOp() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createReplacePreinstallAccountOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOp createUpdateAccountPasswordOp(string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createUpdateAccountPasswordOp(swigCPtr, sPassword);
    // An exception that native code recorded during the call is thrown here instead of returning
    // the new operation.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createSetAccountNicknameOp(string sNickname) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createSetAccountNicknameOp(swigCPtr, sNickname);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
  public virtual SCIOp createMigrateTrialAccountOp(string sUsername, string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createMigrateTrialAccountOp(swigCPtr, sUsername, sPassword);
    // Same order as above: wrap first, then throw if native code left an exception pending.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
