using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Read-only status view of a player device plus a few operation factories; each getter queries
/// native state on every call with no caching.
/// </summary>
public class SCIDevice : SCIObj {
  private HandleRef swigCPtr;

  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDevice)) {
  }

  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDevice_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIDevice obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIDevice() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIDevice_getID(swigCPtr);
    return ret;
  }

  public virtual string getDeviceModelDisplayString() {
    string ret = sclibPINVOKE.SCIDevice_getDeviceModelDisplayString(swigCPtr);
    return ret;
  }

  public virtual bool isOffline() {
    bool ret = sclibPINVOKE.SCIDevice_isOffline(swigCPtr);
    return ret;
  }

  public virtual bool isUserHidden() {
    bool ret = sclibPINVOKE.SCIDevice_isUserHidden(swigCPtr);
    return ret;
  }

  public virtual string getIconURI() {
    string ret = sclibPINVOKE.SCIDevice_getIconURI(swigCPtr);
    return ret;
  }

  public virtual bool isCompatible() {
    bool ret = sclibPINVOKE.SCIDevice_isCompatible(swigCPtr);
    return ret;
  }

  public virtual bool isGroupable() {
    bool ret = sclibPINVOKE.SCIDevice_isGroupable(swigCPtr);
    return ret;
  }

  public virtual bool isQuarantined() {
    bool ret = sclibPINVOKE.SCIDevice_isQuarantined(swigCPtr);
    return ret;
  }

  public virtual bool isOrphanedDevice() {
    bool ret = sclibPINVOKE.SCIDevice_isOrphanedDevice(swigCPtr);
    return ret;
  }

  public virtual bool isConfigured() {
    bool ret = sclibPINVOKE.SCIDevice_isConfigured(swigCPtr);
    return ret;
  }

  public virtual bool isRegistered() {
    bool ret = sclibPINVOKE.SCIDevice_isRegistered(swigCPtr);
    return ret;
  }

  public virtual bool isHomeTheaterSource() {
    bool ret = sclibPINVOKE.SCIDevice_isHomeTheaterSource(swigCPtr);
    return ret;
  }

  public virtual bool isAirPlayCapable() {
    bool ret = sclibPINVOKE.SCIDevice_isAirPlayCapable(swigCPtr);
    return ret;
  }

  public virtual bool isCurrentAirPlaySource() {
    bool ret = sclibPINVOKE.SCIDevice_isCurrentAirPlaySource(swigCPtr);
    return ret;
  }

  public virtual bool isCurrentBluetoothSource() {
    bool ret = sclibPINVOKE.SCIDevice_isCurrentBluetoothSource(swigCPtr);
    return ret;
  }

  public virtual bool isSonarConfigured() {
    bool ret = sclibPINVOKE.SCIDevice_isSonarConfigured(swigCPtr);
    return ret;
  }

  public virtual bool isSonarConfiguredAndOn() {
    bool ret = sclibPINVOKE.SCIDevice_isSonarConfiguredAndOn(swigCPtr);
    return ret;
  }

  public virtual bool isBonded() {
    bool ret = sclibPINVOKE.SCIDevice_isBonded(swigCPtr);
    return ret;
  }

  public virtual bool isMissingPair() {
    bool ret = sclibPINVOKE.SCIDevice_isMissingPair(swigCPtr);
    return ret;
  }

  public virtual bool hasUnknownVanishReason() {
    bool ret = sclibPINVOKE.SCIDevice_hasUnknownVanishReason(swigCPtr);
    return ret;
  }

  public virtual bool isPrimaryZP() {
    bool ret = sclibPINVOKE.SCIDevice_isPrimaryZP(swigCPtr);
    return ret;
  }

  public virtual bool isBondedOfflineDevice() {
    bool ret = sclibPINVOKE.SCIDevice_isBondedOfflineDevice(swigCPtr);
    return ret;
  }

  public virtual bool isPortable() {
    bool ret = sclibPINVOKE.SCIDevice_isPortable(swigCPtr);
    return ret;
  }

  public virtual bool isPortableBondedWithMissingPair() {
    bool ret = sclibPINVOKE.SCIDevice_isPortableBondedWithMissingPair(swigCPtr);
    return ret;
  }

  public virtual bool isOnlinePrimaryWithOfflineSecondary() {
    bool ret = sclibPINVOKE.SCIDevice_isOnlinePrimaryWithOfflineSecondary(swigCPtr);
    return ret;
  }

  public virtual bool supportsPermanentRebonding() {
    bool ret = sclibPINVOKE.SCIDevice_supportsPermanentRebonding(swigCPtr);
    return ret;
  }

  public virtual bool isEntireSetOffline() {
    bool ret = sclibPINVOKE.SCIDevice_isEntireSetOffline(swigCPtr);
    return ret;
  }

  /// <summary>
  /// May return null, for example when the native side has no matching device.
  /// </summary>
  public virtual SCIPortableDevice getLowestBatteryDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getLowestBatteryDevice(swigCPtr);
    SCIPortableDevice ret = (cPtr == IntPtr.Zero) ? null : new SCIPortableDevice(cPtr, true);
    return ret;
  }

  public virtual string getHardwareVersionStr() {
    string ret = sclibPINVOKE.SCIDevice_getHardwareVersionStr(swigCPtr);
    return ret;
  }

  public virtual string getSoftwareVersionStr() {
    string ret = sclibPINVOKE.SCIDevice_getSoftwareVersionStr(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The operation is created but not run; the caller owns it.
  /// </summary>
  public virtual SCIOpConnectionManagerGetProtocolInfo createGetProtocolInfoOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createGetProtocolInfoOp(swigCPtr);
    SCIOpConnectionManagerGetProtocolInfo ret = (cPtr == IntPtr.Zero) ? null : new SCIOpConnectionManagerGetProtocolInfo(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Cast from the native int; values outside DeviceClass are not rejected.
  /// </summary>
  public virtual SCIDevice.DeviceClass getDeviceClass() {
    SCIDevice.DeviceClass ret = (SCIDevice.DeviceClass)sclibPINVOKE.SCIDevice_getDeviceClass(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Structured counterpart to getSoftwareVersionStr; null when the native side returns no version.
  /// </summary>
  public virtual SCIVersion getSoftwareVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getSoftwareVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

  public virtual bool isVisible() {
    bool ret = sclibPINVOKE.SCIDevice_isVisible(swigCPtr);
    return ret;
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCIDevice_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getTitleForZPSettingsMenu() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForZPSettingsMenu(swigCPtr);
    return ret;
  }

  public virtual string getVLISourceName() {
    string ret = sclibPINVOKE.SCIDevice_getVLISourceName(swigCPtr);
    return ret;
  }

  public virtual string getNetworkSsid() {
    string ret = sclibPINVOKE.SCIDevice_getNetworkSsid(swigCPtr);
    return ret;
  }

  public virtual string getNetworkHealthStr() {
    string ret = sclibPINVOKE.SCIDevice_getNetworkHealthStr(swigCPtr);
    return ret;
  }

  /// <summary>
  /// getNetworkHealthStr returns text formatted natively; this returns the enum for the same health
  /// value.
  /// </summary>
  public virtual SCIDevice.NetworkConnectionHealth getNetworkHealth() {
    SCIDevice.NetworkConnectionHealth ret = (SCIDevice.NetworkConnectionHealth)sclibPINVOKE.SCIDevice_getNetworkHealth(swigCPtr);
    return ret;
  }

  public virtual string getAccessibilityTitleForZPSettingsMenu() {
    string ret = sclibPINVOKE.SCIDevice_getAccessibilityTitleForZPSettingsMenu(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The enumerator is owned by the caller and may be null.
  /// </summary>
  public virtual SCIEnumerator getBondedOfflineDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getBondedOfflineDevices(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

/// <summary>
/// Declaration order fixes the int values shared with native code, so existing members must not be
/// reordered or removed.
/// </summary>
public enum DeviceClass {
    DC_UNKNOWN,
    DC_ZONEPLAYER,
    DC_ZONEBRIDGE,
    DC_SUB_DEPRECATED,
    DC_SECONDARY_PLAYER
  }
/// <summary>
/// Not used by any member shown here, but the order must still match native.
/// </summary>
public enum NetworkMode {
    NETWORK_MODE_UNKNOWN,
    NETWORK_MODE_SONOSNET,
    NETWORK_MODE_STATION,
    NETWORK_MODE_DISCONNECTED
  }
public enum NetworkConnectionHealth {
    NETWORK_HEALTH_UNKNOWN,
    NETWORK_HEALTH_POOR,
    NETWORK_HEALTH_GOOD,
    NETWORK_HEALTH_EXCELLENT
  }
}

}
