using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native callback that a URL session provider calls when a connection is done.
/// </summary>
public class SCIUrlSessionCallback : SCIObj {
  private HandleRef swigCPtr;

  internal SCIUrlSessionCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIUrlSessionCallback)) {
  }

  internal SCIUrlSessionCallback(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIUrlSessionCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIUrlSessionCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIUrlSessionCallback() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Tells the library the connection is done; its result and response are read from the connection.
  /// </summary>
  public virtual void sessionComplete(SCIUrlConnection connection) {
    sclibPINVOKE.SCIUrlSessionCallback_sessionComplete(swigCPtr, SCIUrlConnection.getCPtr(connection));
  }

}

}
