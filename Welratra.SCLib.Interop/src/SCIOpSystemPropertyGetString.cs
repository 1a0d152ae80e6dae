/*
 * Wraps a native system-property query whose result is a string read through getString, and each
 * call goes back to native code rather than caching. The constructors split the pointer: SCIOp
 * gets the upcast address with the ownership flag and destructor delegate, and this class keeps
 * the original in swigCPtr.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpSystemPropertyGetString : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIOpSystemPropertyGetString(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpSystemPropertyGetString) {
}

internal SCIOpSystemPropertyGetString(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpSystemPropertyGetString_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  // Creating the HandleRef with this as its wrapper keeps the managed object alive while a native
  // call that uses the handle is running.
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpSystemPropertyGetString obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpSystemPropertyGetString() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual string getString() {
    string ret = sclibPINVOKE.SCIOpSystemPropertyGetString_getString(swigCPtr);
    return ret;
  }
} // End class SCIOpSystemPropertyGetString
} // End namespace Welratra.SCLib.Interop
