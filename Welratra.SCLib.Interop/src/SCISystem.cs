using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native system interface of the library (queried from SCILibrary): system-wide resets and wizards.
/// </summary>
public class SCISystem : SCIObj {
  private HandleRef swigCPtr;

  internal SCISystem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISystem)) {
  }

  internal SCISystem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISystem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISystem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISystem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Resets the controller's configuration files; a full reset also drops the household it knows.
  /// </summary>
  public virtual void factoryResetConfigFiles(bool bFullReset) {
    sclibPINVOKE.SCISystem_factoryResetConfigFiles(swigCPtr, bFullReset);
  }

  public virtual SCIWizard createLegacyJoinExistingWizard() {
    IntPtr cPtr = sclibPINVOKE.SCISystem_createLegacyJoinExistingWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIWizard(cPtr, true);
  }

  public virtual SCISetupWizard createSetupWizard() {
    IntPtr cPtr = sclibPINVOKE.SCISystem_createSetupWizard(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISetupWizard(cPtr, true);
  }

}

}
