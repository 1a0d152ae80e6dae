/*
 * Wraps a native location-services object. Each public method passes the stored pointer to a
 * sclibPINVOKE entry point and turns the native result into a string, an enum value or an
 * SCIAction wrapper. The constructor gives the upcast pointer to SCIObj and keeps the raw pointer
 * for its own calls.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCILocationServices : SCIObj {
  /// <summary>
  /// Pointer as this type, used for this class's own native calls; the base holds the upcast one.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCILocationServices(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCILocationServices) {
  }

  internal SCILocationServices(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocationServices_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILocationServices obj) {
    // A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
    // failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocationServices() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() 
  {
    base.MarkObjectToBeFreed();
  }

  public enum LocationServiceStatus {
    StatusUnknown = 0,
    StatusEnabled,
    StatusDisabled
  }

  public virtual string getLocationUsageDescription() {
    string returnValue = sclibPINVOKE.SCILocationServices_getLocationUsageDescription(swigCPtr);
    return returnValue;
  }

  public virtual string getLocationUsageExistingHHDescription() {
    string returnValue = sclibPINVOKE.SCILocationServices_getLocationUsageExistingHHDescription(swigCPtr);
    return returnValue;
  }

  public virtual SCIAction createRequestLocationInformationAction(SCIStringArray requestedProps) {
    IntPtr cPtr = sclibPINVOKE.SCILocationServices_createRequestLocationInformationAction(swigCPtr, SCIStringArray.getCPtr(requestedProps));
    // Zero means no action; otherwise the wrapper is created as owner of the returned native
    // action.
    return (cPtr == IntPtr.Zero) ? null : new SCIAction(cPtr, true);
  }

  public virtual SCILocationServices.LocationServiceStatus locationStatus() {
    // The native int is cast unchecked, so a value other than 0, 1 or 2 becomes an unnamed enum
    // value.
    SCILocationServices.LocationServiceStatus returnValue = (SCILocationServices.LocationServiceStatus)sclibPINVOKE.SCILocationServices_locationStatus(swigCPtr);
    return returnValue;
  }

}

}
