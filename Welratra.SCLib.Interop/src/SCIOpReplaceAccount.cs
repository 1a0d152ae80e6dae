/*
 * Wraps a native replace-account operation so managed code can read the account UDN it carries.
 * Each call to getAccountUDN reads the value from native code through swigCPtr. The constructors
 * split the pointer: SCIOp receives the upcast address, the ownership flag and the destructor
 * delegate, while this class keeps the original address for its own calls.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpReplaceAccount : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIOpReplaceAccount(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpReplaceAccount) {
}

/// <summary>
/// The base receives the pointer converted by the upcast call, so this class and SCIOp may hold
/// different addresses for the same native object.
/// </summary>
internal SCIOpReplaceAccount(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpReplaceAccount_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpReplaceAccount obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpReplaceAccount() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual string getAccountUDN() {
    string ret = sclibPINVOKE.SCIOpReplaceAccount_getAccountUDN(swigCPtr);
    return ret;
  }
} // End class SCIOpReplaceAccount
} // End namespace Welratra.SCLib.Interop
