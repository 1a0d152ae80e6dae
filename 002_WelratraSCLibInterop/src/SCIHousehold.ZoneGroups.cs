using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// The household's zone groups, its current group and the household-wide calls the desktop
/// program makes on it (pause all, controller update, custom radio station).
/// </summary>
public partial class SCIHousehold {
  /// <summary>
  /// Enumerates the household's zone groups (SCIZoneGroup).
  /// </summary>
  public virtual SCIEnumerator getZoneGroups() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_getZoneGroups(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  /// <summary>
  /// The Id of the current zone group; empty when there is none.
  /// </summary>
  public virtual string getCurrentZoneGroupID() {
    return sclibPINVOKE.SCIHousehold_getCurrentZoneGroupID(swigCPtr);
  }

  /// <summary>
  /// Makes the group current; sclib.SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT follows when it
  /// was not current already.
  /// </summary>
  public virtual void setCurrentZoneGroup(string sZoneGroupID, string sReason) {
    sclibPINVOKE.SCIHousehold_setCurrentZoneGroup(swigCPtr, sZoneGroupID, sReason);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Keeps the current zone group, so that the next start selects it again.
  /// </summary>
  public virtual void saveCurrentZoneGroup() {
    sclibPINVOKE.SCIHousehold_saveCurrentZoneGroup(swigCPtr);
  }

  /// <summary>
  /// An operation that pauses every playing zone group of the household.
  /// </summary>
  public virtual SCIOp createPauseOp() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createPauseOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual bool isControllerUpdateAvailable() {
    return sclibPINVOKE.SCIHousehold_isControllerUpdateAvailable(swigCPtr);
  }

  public virtual string getControllerUpdateURL() {
    return sclibPINVOKE.SCIHousehold_getControllerUpdateURL(swigCPtr);
  }

  public virtual SCIWizard createResumeUpdateWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createResumeUpdateWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIWizard(cPtr, true);
  }

  public virtual SCIActionContext createOnlineUpdateWizardAction() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createOnlineUpdateWizardAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }

  public virtual SCIActionContext createAddCustomRadioStationAction() {
    IntPtr cPtr = sclibPINVOKE.SCIHousehold_createAddCustomRadioStationAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionContext(cPtr, true);
  }
}

internal partial class sclibPINVOKE {
  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_getZoneGroups")]
  public static extern IntPtr SCIHousehold_getZoneGroups(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_getCurrentZoneGroupID")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIHousehold_getCurrentZoneGroupID(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_setCurrentZoneGroup")]
  public static extern void SCIHousehold_setCurrentZoneGroup(HandleRef jarg1, [MarshalAs(UnmanagedType.LPWStr)] string jarg2, [MarshalAs(UnmanagedType.LPWStr)] string jarg3);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_saveCurrentZoneGroup")]
  public static extern void SCIHousehold_saveCurrentZoneGroup(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_createPauseOp")]
  public static extern IntPtr SCIHousehold_createPauseOp(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_isControllerUpdateAvailable")]
  public static extern bool SCIHousehold_isControllerUpdateAvailable(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_getControllerUpdateURL")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIHousehold_getControllerUpdateURL(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_createResumeUpdateWizard")]
  public static extern IntPtr SCIHousehold_createResumeUpdateWizard(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_createOnlineUpdateWizardAction")]
  public static extern IntPtr SCIHousehold_createOnlineUpdateWizardAction(HandleRef jarg1);

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIHousehold_createAddCustomRadioStationAction")]
  public static extern IntPtr SCIHousehold_createAddCustomRadioStationAction(HandleRef jarg1);
}

}
