/*
 * Wraps a native device object and exposes its state, identity and actions through sclibPINVOKE
 * calls on the stored handle. Booleans and strings come back as the native side gives them, and
 * enums are cast from native ints. Object results become new owning wrappers, or null for a zero
 * pointer. Actions such as pause, stop, rename, LED and stereo-pair changes are not performed in
 * this class; they come back as SCIOp objects or a wizard. The nested enums are the value sets the
 * native calls exchange, so their numbering must match the native side.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIDevice : SCIObj {
  /// <summary>
  /// Pointer typed as this class, sent as the first argument by every method below.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn,  new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIDevice)) {
  }

  /// <summary>
  /// SCIDevice_SWIGUpcast gives the base its own view of the pointer. Keeping both lets base calls
  /// and derived calls each use the address their native functions expect.
  /// </summary>
  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDevice_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// canCreateStereoPairWithDevice also uses this to pass a second device, and a null device is
  /// sent as a zero pointer.
  /// </summary>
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

  /// <summary>
  /// Defers to MarkObjectToBeFreed, which this class overrides only to call the base.
  /// </summary>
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

  public virtual SCIPortableDevice getLowestBatteryDevice() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getLowestBatteryDevice(swigCPtr);
    // Returns null when the native side returns a zero pointer; otherwise it returns a new owning
    // SCIPortableDevice.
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
  /// The operation is wrapped as SCIOpConnectionManagerGetProtocolInfo instead of plain SCIOp, so
  /// the result keeps its more specific type.
  /// </summary>
  public virtual SCIOpConnectionManagerGetProtocolInfo createGetProtocolInfoOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createGetProtocolInfoOp(swigCPtr);
    SCIOpConnectionManagerGetProtocolInfo ret = (cPtr == IntPtr.Zero) ? null : new SCIOpConnectionManagerGetProtocolInfo(cPtr, true);
    return ret;
  }

  public virtual SCIDevice.DeviceClass getDeviceClass() {
    // A native int is cast to DeviceClass. With the implicit numbering, 6 maps to DC_SUB and 3 to
    // DC_SUB_DEPRECATED.
    SCIDevice.DeviceClass ret = (SCIDevice.DeviceClass)sclibPINVOKE.SCIDevice_getDeviceClass(swigCPtr);
    return ret;
  }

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

  /// <summary>
  /// getNetworkHealthStr returns native text, while getNetworkHealth returns a
  /// NetworkConnectionHealth value; the two are separate native calls.
  /// </summary>
  public virtual string getNetworkHealthStr() {
    string ret = sclibPINVOKE.SCIDevice_getNetworkHealthStr(swigCPtr);
    return ret;
  }

  public virtual SCIDevice.NetworkConnectionHealth getNetworkHealth() {
    SCIDevice.NetworkConnectionHealth ret = (SCIDevice.NetworkConnectionHealth)sclibPINVOKE.SCIDevice_getNetworkHealth(swigCPtr);
    return ret;
  }

  public virtual string getAccessibilityTitleForZPSettingsMenu() {
    string ret = sclibPINVOKE.SCIDevice_getAccessibilityTitleForZPSettingsMenu(swigCPtr);
    return ret;
  }

  public virtual SCIEnumerator getBondedOfflineDevices() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getBondedOfflineDevices(swigCPtr);
    SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    return ret;
  }

/// <summary>
/// Members take implicit values from DC_UNKNOWN = 0 to DC_SUB = 6. Inserting a member anywhere but
/// the end shifts every later value and breaks the cast in getDeviceClass.
/// </summary>
public enum DeviceClass {
    DC_UNKNOWN,
    DC_ZONEPLAYER,
    DC_ZONEBRIDGE,
    DC_SUB_DEPRECATED,
    DC_SECONDARY_PLAYER,
    DC_DOCK,
    DC_SUB
  }
/// <summary>
/// Numbered implicitly 0 to 3 in declaration order, so reordering the members changes what each
/// native int means.
/// </summary>
public enum NetworkMode {
    NETWORK_MODE_UNKNOWN,
    NETWORK_MODE_SONOSNET,
    NETWORK_MODE_STATION,
    NETWORK_MODE_DISCONNECTED
  }
/// <summary>
/// Implicit values run from 0 for NETWORK_HEALTH_UNKNOWN to 3 for NETWORK_HEALTH_EXCELLENT, and
/// getNetworkHealth relies on this order when it casts.
/// </summary>
public enum NetworkConnectionHealth {
    NETWORK_HEALTH_UNKNOWN,
    NETWORK_HEALTH_POOR,
    NETWORK_HEALTH_GOOD,
    NETWORK_HEALTH_EXCELLENT
  }
  /// <summary>
  /// Unlike the other nested enums, every member has an explicit value, so the members can be
  /// reordered without changing the numbers getDeviceModel casts from. A native value outside 0 to
  /// 13 still casts, but it matches no member.
  /// </summary>
  public enum DeviceModel {
    DM_UNKNOWN = 0,
    DM_ZP80 = 1,
    DM_ZP100 = 2,
    DM_ZP120 = 3,
    DM_ZONEBRIDGE = 4,
    DM_ZPS5 = 5,
    DM_DOCK = 6,
    DM_ZPS3 = 7,
    DM_SUB = 8,
    // Models the desktop program's soundbar pages name that neither copy of the interop held.
    DM_ZP90 = 9,
    DM_ZPS1 = 10,
    DM_ZPS6 = 11,
    DM_ZPS10 = 12,
    DM_ZPS12 = 13
  }

  public virtual SCIDevice.DeviceModel getDeviceModel() {
    SCIDevice.DeviceModel ret = (SCIDevice.DeviceModel)sclibPINVOKE.SCIDevice_getDeviceModel(swigCPtr);
    return ret;
  }

  public virtual string getMinCompatibleVersionStr() {
    string ret = sclibPINVOKE.SCIDevice_getMinCompatibleVersionStr(swigCPtr);
    return ret;
  }

  public virtual SCIVersionRange getCompatibleVersionRange() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getCompatibleVersionRange(swigCPtr);
    SCIVersionRange ret = (cPtr == IntPtr.Zero) ? null : new SCIVersionRange(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The title is sent as a string, and a pending native exception is rethrown here after the call.
  /// </summary>
  public virtual void setTitle(string sName) {
    sclibPINVOKE.SCIDevice_setTitle(swigCPtr, sName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getTitleForDevice() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForDevice(swigCPtr);
    return ret;
  }

  public virtual string getTitleForAboutBox() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForAboutBox(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both devices go to the native side, and a null pOtherDevice arrives there as a zero pointer.
  /// </summary>
  public virtual bool canCreateStereoPairWithDevice(SCIDevice pOtherDevice) {
    bool ret = sclibPINVOKE.SCIDevice_canCreateStereoPairWithDevice(swigCPtr, SCIDevice.getCPtr(pOtherDevice));
    return ret;
  }

  public virtual SCIOp createPauseOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createPauseOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createStopOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createStopOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The pending-exception check comes after the wrapper is built. When it throws, the new SCIOp is
  /// not returned and is left to its finalizer.
  /// </summary>
  public virtual SCIOp createRenameOp(string sName, string sIconURI) {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createRenameOp(swigCPtr, sName, sIconURI);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The native call fills psNewName in addition to returning the operation, and this method does
  /// not check for a pending exception.
  /// </summary>
  public virtual SCIOp createRenameToHiddenOp(out string psNewName) {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createRenameToHiddenOp(swigCPtr, out psNewName);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The get operation has its own type, SCIOpDevicePropertiesGetLEDState, while
  /// createSetWhiteLEDOp returns a plain SCIOp.
  /// </summary>
  public virtual SCIOpDevicePropertiesGetLEDState createGetWhiteLEDOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createGetWhiteLEDOp(swigCPtr);
    SCIOpDevicePropertiesGetLEDState ret = (cPtr == IntPtr.Zero) ? null : new SCIOpDevicePropertiesGetLEDState(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetWhiteLEDOp(bool bOn) {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createSetWhiteLEDOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSeparateStereoPairOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createSeparateStereoPairOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Returns an owning SCIStereoPairWizard instead of an SCIOp, and a zero pointer gives null.
  /// </summary>
  public virtual SCIStereoPairWizard createStereoPairWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createStereoPairWizard(swigCPtr);
    SCIStereoPairWizard ret = (cPtr == IntPtr.Zero) ? null : new SCIStereoPairWizard(cPtr, true);
    return ret;
  }

}

}
