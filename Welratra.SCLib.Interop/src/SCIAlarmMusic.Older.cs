/*
 * Wraps a native alarm-music object so managed code can read its URI and metadata strings. The
 * constructors hand an upcast pointer to the SCIObj base and keep the original pointer in
 * swigCPtr. Every getter passes swigCPtr to the matching sclibPINVOKE function, and the finalizer
 * only forwards to MarkObjectToBeFreed.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIAlarmMusic : SCIObj {
  private HandleRef swigCPtr;

  internal SCIAlarmMusic(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAlarmMusic)) {
  }

  /// <summary>
  /// The two-argument constructor chains here, supplying delete_SCIAlarmMusic as the destructor
  /// delegate.
  /// </summary>
  internal SCIAlarmMusic(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAlarmMusic_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIAlarmMusic obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIAlarmMusic() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getMusicURI() {
    string ret = sclibPINVOKE.SCIAlarmMusic_getMusicURI(swigCPtr);
    return ret;
  }

  public virtual string getMusicMetadata() {
    string ret = sclibPINVOKE.SCIAlarmMusic_getMusicMetadata(swigCPtr);
    return ret;
  }

}

}
