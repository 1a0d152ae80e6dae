/*
 * Wraps a native system-property query operation whose single result, read by getIsDealerMode, is
 * a boolean fetched from native code on each call. Like the other SCIOp wrappers, it keeps its own
 * HandleRef to the native pointer and gives SCIOp the upcast pointer, ownership flag and
 * destructor delegate.
 */
namespace Welratra.SCLib.Interop {
public class SCIOpSystemPropertyGetRDM : SCIOp {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal SCIOpSystemPropertyGetRDM(global::System.IntPtr cPtr, bool cMemoryOwn)
: this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpSystemPropertyGetRDM) {
}

internal SCIOpSystemPropertyGetRDM(global::System.IntPtr cPtr, bool cMemoryOwn,
 Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate)
: base(sclibPINVOKE.SCIOpSystemPropertyGetRDM_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
  swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
}

/// <summary>
/// For a null wrapper this returns a handle with a zero pointer, so native calls receive a null
/// pointer instead of this method throwing.
/// </summary>
internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIOpSystemPropertyGetRDM obj) {
  return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
}

  public override global::System.IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpSystemPropertyGetRDM() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

public virtual bool getIsDealerMode() {
    bool ret = sclibPINVOKE.SCIOpSystemPropertyGetRDM_getIsDealerMode(swigCPtr);
    return ret;
  }
} // End class SCIOpSystemPropertyGetRDM
} // End namespace Welratra.SCLib.Interop
