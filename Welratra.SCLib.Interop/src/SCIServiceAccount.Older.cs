/*
 * Wraps a native service account. Read-only getters expose its titles, IDs, logo and trial or
 * anonymous flags. Factory methods build operation and action objects for migrating, removing,
 * replacing or updating the account. Each call forwards through sclibPINVOKE with swigCPtr.
 * Factory results come back as wrappers built with cMemoryOwn true, or as null for a zero pointer.
 * Methods that take strings check for a pending native exception before returning.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIServiceAccount : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCIServiceAccount as the destructor delegate;
  /// SCIServiceAccountManager.lookupServiceAccount builds its wrappers through this constructor.
  /// </summary>
  internal SCIServiceAccount(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceAccount) {
  }

  internal SCIServiceAccount(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccount_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Other wrappers call this to pass an account into native code, for example
  /// SCIServiceAccountFilter.acceptsServiceAccount; a null account becomes IntPtr.Zero.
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

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIServiceAccount_isValid(swigCPtr);
    return ret;
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCIServiceAccount_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getShortTitle() {
    string ret = sclibPINVOKE.SCIServiceAccount_getShortTitle(swigCPtr);
    return ret;
  }

  public virtual string getLogonString() {
    string ret = sclibPINVOKE.SCIServiceAccount_getLogonString(swigCPtr);
    return ret;
  }

  public virtual bool isTrialAccount() {
    bool ret = sclibPINVOKE.SCIServiceAccount_isTrialAccount(swigCPtr);
    return ret;
  }

  public virtual bool isAnonymous() {
    bool ret = sclibPINVOKE.SCIServiceAccount_isAnonymous(swigCPtr);
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIServiceAccount_getID(swigCPtr);
    return ret;
  }

  public virtual string getServiceDescriptorID() {
    string ret = sclibPINVOKE.SCIServiceAccount_getServiceDescriptorID(swigCPtr);
    return ret;
  }

  public virtual string getLogoStr() {
    string ret = sclibPINVOKE.SCIServiceAccount_getLogoStr(swigCPtr);
    return ret;
  }

  public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
    // The native integer is cast without validation, so an undefined SCAlbumArtType value is
    // returned as is.
    SCIBrowseItem.SCAlbumArtType ret = (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIServiceAccount_getLogoType(swigCPtr);
    return ret;
  }

  public virtual string getLearnMoreText() {
    string ret = sclibPINVOKE.SCIServiceAccount_getLearnMoreText(swigCPtr);
    return ret;
  }

  public virtual bool canChangePassword() {
    bool ret = sclibPINVOKE.SCIServiceAccount_canChangePassword(swigCPtr);
    return ret;
  }

  public virtual bool canReplaceAccount() {
    bool ret = sclibPINVOKE.SCIServiceAccount_canReplaceAccount(swigCPtr);
    return ret;
  }

  public virtual SCIOp createMigrateTrialAccountOp(string sUsername, string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createMigrateTrialAccountOp(swigCPtr, sUsername, sPassword);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // Runs after the native call and after wrapping, and turns an error recorded during the
    // string-marshalled call into a managed exception thrown to the caller.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createRemoveAccountOp() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createRemoveAccountOp(swigCPtr);
    // No strings are marshalled here, so unlike the credential-taking factories this method has no
    // pending-exception check.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIActionContext createRemoveAccountAction() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createRemoveAccountAction(swigCPtr);
    // Returns an action context rather than an SCIOp; the new wrapper is built with cMemoryOwn
    // true.
    SCIActionContext ret = (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
    return ret;
  }

  public virtual SCIEnumerator getAllActions() {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_getAllActions(swigCPtr);
    // A zero pointer yields null rather than an empty SCIEnumerator.
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

  public virtual SCIOp createReplaceAccountOp(string sNewUsername, string sNewPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createReplaceAccountOp(swigCPtr, sNewUsername, sNewPassword);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createUpdateAccountPasswordOp(string sPassword) {
    IntPtr cPtr = sclibPINVOKE.SCIServiceAccount_createUpdateAccountPasswordOp(swigCPtr, sPassword);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
