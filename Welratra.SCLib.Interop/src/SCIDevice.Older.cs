/*
 * Wraps a native device object so managed code can read its identity, model, class, versions,
 * titles and icon, and can build operation objects against it. Each method passes the stored
 * handle to a matching sclibPINVOKE entry point and converts the result. Integers are cast to the
 * nested enums. A returned pointer becomes a new wrapper that is given ownership, or null when the
 * pointer is zero. Construction sets up both this class's handle and the base class's view of the
 * same native object, and the finalizer defers to the base class's MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDevice : SCIObj {
  /// <summary>
  /// Native pointer for this type; HandleRef keeps this wrapper reachable until each native call
  /// that receives it returns, so the finalizer cannot run in the middle of such a call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIDevice as the destructor; the three-argument form lets a caller give a
  /// different one.
  /// </summary>
  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDevice) {
  }
  /// <summary>
  /// The base receives the pointer returned by the upcast call, while swigCPtr keeps cPtr
  /// unchanged, so this class's own native calls get the pointer for this type.
  /// </summary>
  internal SCIDevice(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDevice_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so passing null does not throw here and the native side
  /// receives a zero pointer.
  /// </summary>
  internal static new HandleRef getCPtr(SCIDevice obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  /// <summary>
  /// Runs on the finalizer thread and only calls MarkObjectToBeFreed, whose override here just
  /// forwards to the base.
  /// </summary>
  ~SCIDevice() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Filled by an unchecked integer cast in getDeviceModel, so a native code outside this list, for
  /// example 9, comes back as an unnamed DeviceModel value rather than raising an error.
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
    DM_SUB = 8
  }

  /// <summary>
  /// Read the same unchecked way in getDeviceClass, so callers that switch on it need a default
  /// branch.
  /// </summary>
  public enum DeviceClass {
    DC_UNKNOWN = 0,
    DC_ZONEPLAYER = 1,
    DC_ZONEBRIDGE = 2,
    DC_DOCK = 3,
    DC_SUB = 4
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIDevice_getID(swigCPtr);
    return ret;
  }

  public virtual SCIDevice.DeviceModel getDeviceModel() {
    SCIDevice.DeviceModel ret = (SCIDevice.DeviceModel)sclibPINVOKE.SCIDevice_getDeviceModel(swigCPtr);
    return ret;
  }

  public virtual SCIDevice.DeviceClass getDeviceClass() {
    SCIDevice.DeviceClass ret = (SCIDevice.DeviceClass)sclibPINVOKE.SCIDevice_getDeviceClass(swigCPtr);
    return ret;
  }

  public virtual string getSoftwareVersionStr() {
    string ret = sclibPINVOKE.SCIDevice_getSoftwareVersionStr(swigCPtr);
    return ret;
  }

  public virtual string getMinCompatibleVersionStr() {
    string ret = sclibPINVOKE.SCIDevice_getMinCompatibleVersionStr(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns a new wrapper that owns the native version object, or null when the native call
  /// returns a zero pointer.
  /// </summary>
  public virtual SCIVersion getSoftwareVersion() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getSoftwareVersion(swigCPtr);
    SCIVersion ret = (cPtr == IntPtr.Zero) ? null : new SCIVersion(cPtr, true);
    return ret;
  }

  public virtual SCIVersionRange getCompatibleVersionRange() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_getCompatibleVersionRange(swigCPtr);
    SCIVersionRange ret = (cPtr == IntPtr.Zero) ? null : new SCIVersionRange(cPtr, true);
    return ret;
  }

  /// <summary>
  /// After the native call, any exception the native layer recorded is retrieved and thrown here;
  /// only setTitle and createRenameOp in this class make this check.
  /// </summary>
  public virtual void setTitle(string sName) {
    sclibPINVOKE.SCIDevice_setTitle(swigCPtr, sName);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getTitle() {
    string ret = sclibPINVOKE.SCIDevice_getTitle(swigCPtr);
    return ret;
  }

  public virtual string getTitleForDevice() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForDevice(swigCPtr);
    return ret;
  }

  public virtual string getTitleForAboutBox() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForAboutBox(swigCPtr);
    return ret;
  }

  public virtual string getTitleForZPSettingsMenu() {
    string ret = sclibPINVOKE.SCIDevice_getTitleForZPSettingsMenu(swigCPtr);
    return ret;
  }

  public virtual string getIconURI() {
    string ret = sclibPINVOKE.SCIDevice_getIconURI(swigCPtr);
    return ret;
  }

  public virtual bool isVisible() {
    bool ret = sclibPINVOKE.SCIDevice_isVisible(swigCPtr);
    return ret;
  }

  public virtual bool isCompatible() {
    bool ret = sclibPINVOKE.SCIDevice_isCompatible(swigCPtr);
    return ret;
  }

  /// <summary>
  /// pOtherDevice may be null; getCPtr then passes a zero pointer to the native check.
  /// </summary>
  public virtual bool canCreateStereoPairWithDevice(SCIDevice pOtherDevice) {
    bool ret = sclibPINVOKE.SCIDevice_canCreateStereoPairWithDevice(swigCPtr, SCIDevice.getCPtr(pOtherDevice));
    return ret;
  }

  /// <summary>
  /// Every op factory here follows one pattern: the wrapper is built with ownership set, and a zero
  /// pointer comes back as null, so callers must test for null before running the op.
  /// </summary>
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

  public virtual SCIOp createRenameOp(string sName, string sIconURI) {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createRenameOp(swigCPtr, sName, sIconURI);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    // The check runs after the wrapper is built, so a recorded exception is thrown in place of
    // returning ret.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// psNewName is filled by the native call through the out parameter, alongside the returned op.
  /// </summary>
  public virtual SCIOp createRenameToHiddenOp(out string psNewName) {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createRenameToHiddenOp(swigCPtr, out psNewName);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Unlike the plain SCIOp factories, this returns the specific LED-state op type, also wrapped
  /// with ownership.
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

  public virtual SCIStereoPairWizard createStereoPairWizard() {
    IntPtr cPtr = sclibPINVOKE.SCIDevice_createStereoPairWizard(swigCPtr);
    SCIStereoPairWizard ret = (cPtr == IntPtr.Zero) ? null : new SCIStereoPairWizard(cPtr, true);
    return ret;
  }
}

}
