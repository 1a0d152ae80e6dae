/*
 * Wraps a native service-credential validation operation and reads its results: an error string, a
 * logon string, and two flags for whether the credentials are expired and whether the account is
 * full. Every getter is a direct native call on swigCPtr with no caching and no pending-exception
 * check. Ownership and destruction go through SCIOp, which receives the upcast pointer.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpValidateServiceCredentials : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIOpValidateServiceCredentials(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpValidateServiceCredentials) {
}

internal SCIOpValidateServiceCredentials(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpValidateServiceCredentials_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpValidateServiceCredentials obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  /// <summary>
  /// Returns the pointer this subclass holds, not the upcast one given to SCIOp, so callers get the
  /// same address that this class's own native calls receive.
  /// </summary>
  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpValidateServiceCredentials() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual string getErrorString() {
    string ret = sclibPINVOKE.SCIOpValidateServiceCredentials_getErrorString(swigCPtr);
    return ret;
  }
public virtual string getLogonString() {
    string ret = sclibPINVOKE.SCIOpValidateServiceCredentials_getLogonString(swigCPtr);
    return ret;
  }
public virtual bool isExpired() {
    bool ret = sclibPINVOKE.SCIOpValidateServiceCredentials_isExpired(swigCPtr);
    return ret;
  }
public virtual bool isFullAccount() {
    bool ret = sclibPINVOKE.SCIOpValidateServiceCredentials_isFullAccount(swigCPtr);
    return ret;
  }} // End class SCIOpValidateServiceCredentials
} // End namespace Welratra.SCLib.Interop
