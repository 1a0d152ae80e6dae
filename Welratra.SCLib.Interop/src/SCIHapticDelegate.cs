/*
 * Wraps a native haptic delegate object whose two vibrate overloads each call their own native
 * entry point through swigCPtr.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIHapticDelegate : SCIObj {
  private HandleRef swigCPtr;

  internal SCIHapticDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIHapticDelegate) {
  }

  internal SCIHapticDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIHapticDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIHapticDelegate obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIHapticDelegate() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool vibrate(VibrationType type) {
    // The enum crosses as its int value to the first native overload.
    return sclibPINVOKE.SCIHapticDelegate_vibrate__SWIG_0(swigCPtr, (int)type);
  }

  public virtual bool vibrate() {
    // The parameterless form uses a separate native entry, so the vibration type is chosen on the
    // native side.
    return sclibPINVOKE.SCIHapticDelegate_vibrate__SWIG_1(swigCPtr);
  }
}

}
