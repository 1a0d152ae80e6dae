/*
 * Wraps a native email opt-in registration operation and reports its outcome as a numeric code.
 * The lifetime setup matches the other SCIOp wrappers: the base holds the upcast pointer and the
 * native delete function.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIOpRegEmailOptIn : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpRegEmailOptIn(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpRegEmailOptIn)) {
  }

  internal SCIOpRegEmailOptIn(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpRegEmailOptIn_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIOpRegEmailOptIn obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIOpRegEmailOptIn() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The members take the default values 0 to 5 in declaration order, running from SUCCESS to
  /// ERROR.
  /// </summary>
  public enum RegEmailOptInResult {
    REOIOP_RESULT_SUCCESS,
    REOIOP_RESULT_NOTSTARTED,
    REOIOP_RESULT_IN_PROGRESS,
    REOIOP_RESULT_FAILURE,
    REOIOP_RESULT_BAD_EMAIL,
    REOIOP_RESULT_ERROR
  }

  /// <summary>
  /// Returns the raw ushort from native code rather than a RegEmailOptInResult, so any cast to the
  /// enum is left to the caller.
  /// </summary>
  public override ushort getOpResult() {
    return sclibPINVOKE.SCIOpRegEmailOptIn_getOpResult(swigCPtr);
  }

}

}
