/*
 * Wraps the native EULA manager. It reads the current locale, localized names, text sections and
 * per-locale images, changes the locale, and reports acceptance. Locale values cross to native
 * code as plain integers via (int)locale, so the order of the enum members fixes the numbers
 * native code sees. The string getters forward without any pending-exception check.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIEulaManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIEulaManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIEulaManager)) {
  }

  internal SCIEulaManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIEulaManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIEulaManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIEulaManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public static SCIEulaManager getSingleton() {
    // Each call wraps the returned pointer in a new wrapper that owns it, so two calls give two
    // distinct managed objects.
    IntPtr cPtr = sclibPINVOKE.SCIEulaManager_getSingleton();
    return (cPtr == IntPtr.Zero) ? null : new SCIEulaManager(cPtr, true);
  }

  public virtual SCIEulaManager.Locale getCurrentLocale() {
    // The native integer is cast straight to Locale, for example 25 becomes EN_US.
    return (SCIEulaManager.Locale)sclibPINVOKE.SCIEulaManager_getCurrentLocale(swigCPtr);
  }

  public virtual SCImageResource getImageForLocale(SCIEulaManager.Locale locale) {
    // Unlike getSingleton, there is no zero check here, so a zero pointer still yields a
    // SCImageResource object.
    return new SCImageResource(sclibPINVOKE.SCIEulaManager_getImageForLocale(swigCPtr, (int)locale), true);
  }

  public virtual string getLocalizedNameForLocale(SCIEulaManager.Locale locale) {
    return sclibPINVOKE.SCIEulaManager_getLocalizedNameForLocale(swigCPtr, (int)locale);
  }

  public virtual string getLocalizedName() {
    return sclibPINVOKE.SCIEulaManager_getLocalizedName(swigCPtr);
  }

  public virtual string getMainContent() {
    return sclibPINVOKE.SCIEulaManager_getMainContent(swigCPtr);
  }

  public virtual string getSecondaryContent() {
    return sclibPINVOKE.SCIEulaManager_getSecondaryContent(swigCPtr);
  }

  public virtual string getTermsContent() {
    return sclibPINVOKE.SCIEulaManager_getTermsContent(swigCPtr);
  }

  public virtual string getLicenseContent() {
    return sclibPINVOKE.SCIEulaManager_getLicenseContent(swigCPtr);
  }

  public virtual void setLocale(SCIEulaManager.Locale locale) {
    sclibPINVOKE.SCIEulaManager_setLocale(swigCPtr, (int)locale);
  }

  public virtual bool showOnDemandEULAIfNeeded() {
    return sclibPINVOKE.SCIEulaManager_showOnDemandEULAIfNeeded(swigCPtr);
  }

  public virtual void onUserAcceptedEULA() {
    sclibPINVOKE.SCIEulaManager_onUserAcceptedEULA(swigCPtr);
  }

  /// <summary>
  /// Members number from 0 in order: EN_AU is 0, EN_GB is 24, EN_US is 25, and LOCALE_MAX is 29,
  /// equal to the count of locales above it. Inserting or reordering a member shifts every later
  /// number passed to native code.
  /// </summary>
  public enum Locale {
    EN_AU,
    NL_BE,
    FR_BE,
    EN_CA,
    FR_CA,
    ZH_CN,
    DA_DK,
    DE_DE,
    ES_ES,
    FR_FR,
    EN_IE,
    IT_IT,
    JA_JP,
    ES_MX,
    NL_NL,
    EN_NZ,
    NB_NO,
    DE_AT,
    PL_PL,
    DE_CH,
    IT_CH,
    FR_CH,
    EN_FI,
    SV_SE,
    EN_GB,
    EN_US,
    ES_US,
    EN_EMEA,
    EN_OTHER,
    LOCALE_MAX
  }

}

}
