/*
 * Exposes a native wireless-configuration wizard to managed code, with each method forwarding the
 * stored native handle to a matching sclibPINVOKE entry point and converting the result. Object
 * results come back as new wrappers that take ownership of their native pointer, or as null when
 * the native side returns a zero pointer. Methods that take strings check sclibPINVOKE's
 * pending-exception slot after the call and rethrow whatever it holds. Lifetime is shared with the
 * base class: the constructor hands it the upcast pointer and a destructor delegate, and the
 * finalizer asks it to schedule the native object for release.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  public class SCIConfigureWirelessWizard : SCIWizard {
    /// <summary>
    /// Holds the wizard-typed native pointer, kept apart from the upcast pointer given to the base,
    /// so calls in this class pass the wizard's own address.
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Supplies delete_SCIConfigureWirelessWizard as the destructor delegate that the base class
    /// uses when it releases the native object.
    /// </summary>
    internal SCIConfigureWirelessWizard(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIConfigureWirelessWizard)) {
    }

    /// <summary>
    /// The base receives the pointer converted by SCIConfigureWirelessWizard_SWIGUpcast, along with
    /// cMemoryOwn and the delegate, while this wrapper keeps the unconverted pointer.
    /// </summary>
    internal SCIConfigureWirelessWizard(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIConfigureWirelessWizard_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null wrapper yields a zero handle, so native calls receive a null pointer instead of this
    /// method throwing.
    /// </summary>
    internal static HandleRef getCPtr(SCIConfigureWirelessWizard obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    /// <summary>
    /// Runs when the garbage collector finalizes the wrapper, and leaves the actual release to the
    /// base class's MarkObjectToBeFreed.
    /// </summary>
    ~SCIConfigureWirelessWizard() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// States are numbered in sequence from INIT = 0 to WIFISETUP_INFO = 10, with UNKNOWN = -1; MAX
    /// is 11, which equals the number of states from INIT onward.
    /// </summary>
    public enum ConfigureWirelessWizardState {
      STATE_CONFIGUREWIRELESS_UNKNOWN = -1,
      STATE_CONFIGUREWIRELESS_INIT = 0,
      STATE_CONFIGUREWIRELESS_COMPLETE = STATE_CONFIGUREWIRELESS_INIT + 1,
      STATE_CONFIGUREWIRELESS_START_WIFI = STATE_CONFIGUREWIRELESS_COMPLETE + 1,
      STATE_CONFIGUREWIRELESS_CREDENTIAL_PAGE = STATE_CONFIGUREWIRELESS_START_WIFI + 1,
      STATE_CONFIGUREWIRELESS_SUBMITTING = STATE_CONFIGUREWIRELESS_CREDENTIAL_PAGE + 1,
      STATE_CONFIGUREWIRELESS_DONE = STATE_CONFIGUREWIRELESS_SUBMITTING + 1,
      STATE_CONFIGUREWIRELESS_NETWORK_NAME = STATE_CONFIGUREWIRELESS_DONE + 1,
      STATE_CONFIGUREWIRELESS_ERROR = STATE_CONFIGUREWIRELESS_NETWORK_NAME + 1,
      STATE_CONFIGUREWIRELESS_CLEARED = STATE_CONFIGUREWIRELESS_ERROR + 1,
      STATE_CONFIGUREWIRELESS_PERM_WIRE = STATE_CONFIGUREWIRELESS_CLEARED + 1,
      STATE_CONFIGUREWIRELESS_WIFISETUP_INFO = STATE_CONFIGUREWIRELESS_PERM_WIRE + 1,
      STATE_CONFIGUREWIRELESS_MAX = STATE_CONFIGUREWIRELESS_WIFISETUP_INFO + 1
    }

    /// <summary>
    /// String identifiers run from TITLE_1 = 0 through LABEL_3 = 12, and MAX = 13 equals the number
    /// of identifiers.
    /// </summary>
    public enum ConfigureWirelessWizStringID {
      CONFIGUREWIRELESS_STRID_TITLE_1 = 0,
      CONFIGUREWIRELESS_STRID_BODY = CONFIGUREWIRELESS_STRID_TITLE_1 + 1,
      CONFIGUREWIRELESS_STRID_BODY_1 = CONFIGUREWIRELESS_STRID_BODY + 1,
      CONFIGUREWIRELESS_STRID_BODY_2 = CONFIGUREWIRELESS_STRID_BODY_1 + 1,
      CONFIGUREWIRELESS_STRID_BODY_3 = CONFIGUREWIRELESS_STRID_BODY_2 + 1,
      CONFIGUREWIRELESS_STRID_BODY_4 = CONFIGUREWIRELESS_STRID_BODY_3 + 1,
      CONFIGUREWIRELESS_STRID_INPUT_1 = CONFIGUREWIRELESS_STRID_BODY_4 + 1,
      CONFIGUREWIRELESS_STRID_INPUT_2 = CONFIGUREWIRELESS_STRID_INPUT_1 + 1,
      CONFIGUREWIRELESS_STRID_INPUT_3 = CONFIGUREWIRELESS_STRID_INPUT_2 + 1,
      CONFIGUREWIRELESS_STRID_INPUT_4 = CONFIGUREWIRELESS_STRID_INPUT_3 + 1,
      CONFIGUREWIRELESS_STRID_LABEL_1 = CONFIGUREWIRELESS_STRID_INPUT_4 + 1,
      CONFIGUREWIRELESS_STRID_LABEL_2 = CONFIGUREWIRELESS_STRID_LABEL_1 + 1,
      CONFIGUREWIRELESS_STRID_LABEL_3 = CONFIGUREWIRELESS_STRID_LABEL_2 + 1,
      CONFIGUREWIRELESS_STRID_MAX = CONFIGUREWIRELESS_STRID_LABEL_3 + 1
    }

    public virtual SCIStringInput getSSIDInput() {
      IntPtr cPtr = sclibPINVOKE.SCIConfigureWirelessWizard_getSSIDInput(swigCPtr);
      // A zero pointer yields null; otherwise the wrapper is created with cMemoryOwn set to true,
      // so it takes ownership of the returned native object.
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      return ret;
    }

    public virtual SCIStringInput getPasswordInput() {
      IntPtr cPtr = sclibPINVOKE.SCIConfigureWirelessWizard_getPasswordInput(swigCPtr);
      SCIStringInput ret = (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
      return ret;
    }

    public virtual void setPropBagProp(string sID, SCIPropertyBag pValue) {
      sclibPINVOKE.SCIConfigureWirelessWizard_setPropBagProp(swigCPtr, sID, SCIPropertyBag.getCPtr(pValue));
      // Errors raised during string marshalling or in native code are held in
      // SWIGPendingException; this check turns them into a managed throw after the call returns.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Returns a new scan-list operation that the returned wrapper owns, or null if the native side
    /// gives back a zero pointer.
    /// </summary>
    public virtual SCIOpNetstartGetScanList createSCINetstartGetScanListOp() {
      IntPtr cPtr = sclibPINVOKE.SCIConfigureWirelessWizard_createSCINetstartGetScanListOp(swigCPtr);
      SCIOpNetstartGetScanList ret = (cPtr == IntPtr.Zero) ? null : new SCIOpNetstartGetScanList(cPtr, true);
      return ret;
    }

    public virtual int getScanListNumEntries() {
      int ret = sclibPINVOKE.SCIConfigureWirelessWizard_getScanListNumEntries(swigCPtr);
      return ret;
    }

    public virtual SCIEnumerator getScanListEntries() {
      IntPtr cPtr = sclibPINVOKE.SCIConfigureWirelessWizard_getScanListEntries(swigCPtr);
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    public virtual bool unexpectedDisconnectFromWelratraAP() {
      bool ret = sclibPINVOKE.SCIConfigureWirelessWizard_unexpectedDisconnectFromWelratraAP(swigCPtr);
      return ret;
    }

    public virtual string getSSID() {
      string ret = sclibPINVOKE.SCIConfigureWirelessWizard_getSSID(swigCPtr);
      return ret;
    }

    public virtual void setSSID(string sSSID) {
      sclibPINVOKE.SCIConfigureWirelessWizard_setSSID(swigCPtr, sSSID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Takes the SSID as an argument instead of reading the one stored by setSSID, so any name can
    /// be queried.
    /// </summary>
    public virtual bool isOpenNetwork(string sSSID) {
      bool ret = sclibPINVOKE.SCIConfigureWirelessWizard_isOpenNetwork(swigCPtr, sSSID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setPassword(string sPassword) {
      sclibPINVOKE.SCIConfigureWirelessWizard_setPassword(swigCPtr, sPassword);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SCIPropertyBag getOriginalWifiInfo() {
      IntPtr cPtr = sclibPINVOKE.SCIConfigureWirelessWizard_getOriginalWifiInfo(swigCPtr);
      // Returns null when the native side has no object; otherwise it returns an SCIPropertyBag
      // that owns the native pointer.
      SCIPropertyBag ret = (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
      return ret;
    }

    public virtual bool hasPassword() {
      bool ret = sclibPINVOKE.SCIConfigureWirelessWizard_hasPassword(swigCPtr);
      return ret;
    }

  }

}
