/*
 * Wraps a native portable-device handle and reads its power and connection status through
 * sclibPINVOKE. Each getter forwards the stored pointer and either returns the native value
 * directly or casts the returned integer to one of the nested enums, so those enums must keep the
 * native numbering.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIPortableDevice : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPortableDevice(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPortableDevice) {
  }
  internal SCIPortableDevice(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPortableDevice_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPortableDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	  return swigCPtr.Handle;
  }
  ~SCIPortableDevice() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual ConnectivityState getConnectivityState() {
    // This is a plain cast: an integer outside the listed members still converts, giving an
    // unnamed ConnectivityState value.
    return (ConnectivityState)sclibPINVOKE.SCIPortableDevice_getConnectivityState(swigCPtr);
  }

  public virtual ChargeState getCurrentChargeState() {
    return (ChargeState)sclibPINVOKE.SCIPortableDevice_getCurrentChargeState(swigCPtr);
  }

  public virtual bool isCharging() {
    return sclibPINVOKE.SCIPortableDevice_isCharging(swigCPtr);
  }

  /// <summary>
  /// Returned as the raw native int; no range is enforced here.
  /// </summary>
  public virtual int getCurrentBatteryLevel() {
    return sclibPINVOKE.SCIPortableDevice_getCurrentBatteryLevel(swigCPtr);
  }

  public virtual BatteryMode getCurrentBatteryMode() {
    return (BatteryMode)sclibPINVOKE.SCIPortableDevice_getCurrentBatteryMode(swigCPtr);
  }

  public virtual ValidCharger getCurrentValidCharger() {
    return (ValidCharger)sclibPINVOKE.SCIPortableDevice_getCurrentValidCharger(swigCPtr);
  }

  public virtual string getAccessibilityBatteryString() {
    return sclibPINVOKE.SCIPortableDevice_getAccessibilityBatteryString(swigCPtr);
  }

  /// <summary>
  /// Members take implicit values from 0 in declaration order, so BATTERY_MODE_DEFAULT is 3;
  /// reordering them changes what each native value maps to.
  /// </summary>
  public enum BatteryMode {
    BATTERY_MODE_UNKNOWN,
    BATTERY_MODE_NA,
    BATTERY_MODE_ALWAYS_ON,
    BATTERY_MODE_DEFAULT,
    BATTERY_MODE_BATTERY_SAVER
  }

  public enum ChargeState {
    CHARGE_STATE_UNKNOWN,
    CHARGE_STATE_NONE,
    CHARGE_STATE_CHARGING,
    CHARGE_STATE_DISCHARGING
  }

  public enum ConnectivityState {
    DEVICE_CONNECTIVITY_UNKNOWN,
    DEVICE_CONNECTIVITY_NONE,
    DEVICE_CONNECTIVITY_WIRELESS,
    DEVICE_CONNECTIVITY_WIRED,
    DEVICE_CONNECTIVITY_BLUETOOTH
  }

  /// <summary>
  /// Here the first member is 0, so default(ValidCharger) is VALID_CHARGER, while the other enums
  /// start with an UNKNOWN member.
  /// </summary>
  public enum ValidCharger {
    VALID_CHARGER,
    VALID_CHARGER_NOT,
    VALID_CHARGER_UNKNOWN,
    VALID_CHARGER_NA
  }

}

}
