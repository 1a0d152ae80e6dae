/*
 * Wraps a native diagnostics-submission operation whose type can be set and read. Its confirmation
 * number, error text and guid are read-only values fetched from native code on each call. The
 * class keeps its own HandleRef to the native pointer and passes the upcast pointer, ownership
 * flag and destructor delegate to SCIOp.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpSubmitDiagnostics : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The two-argument form picks the native delete function for this type as the destructor
  /// delegate.
  /// </summary>
  internal SCIOpSubmitDiagnostics(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpSubmitDiagnostics) {
}

internal SCIOpSubmitDiagnostics(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpSubmitDiagnostics_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpSubmitDiagnostics obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpSubmitDiagnostics() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual uint getConfirmationNumber() {
    uint ret = sclibPINVOKE.SCIOpSubmitDiagnostics_getConfirmationNumber(swigCPtr);
    return ret;
  }
public virtual void setType(string sType) {
    sclibPINVOKE.SCIOpSubmitDiagnostics_setType(swigCPtr, sType);
    // After the native setter returns, any pending exception recorded during the call is rethrown
    // here, so a failure on the native side reaches the caller as a managed exception. None of the
    // getters here makes this check.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }
public virtual string getError() {
    string ret = sclibPINVOKE.SCIOpSubmitDiagnostics_getError(swigCPtr);
    return ret;
  }
public virtual string getGuid() {
    string ret = sclibPINVOKE.SCIOpSubmitDiagnostics_getGuid(swigCPtr);
    return ret;
  }
public virtual string getType() {
    string ret = sclibPINVOKE.SCIOpSubmitDiagnostics_getType(swigCPtr);
    return ret;
  }
} // End class SCIOpSubmitDiagnostics
} // End namespace Welratra.SCLib.Interop
