/*
 * Wraps a native token manager object: swigCPtr holds its own pointer for calls, while the SCIObj
 * base gets the upcast pointer and handles ownership and release; the class adds no native calls,
 * only the nested SCTokenPurpose type.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

/// <summary>
/// Wraps the native token manager; token providers are told the purpose of a token with its SCTokenPurpose.
/// </summary>
public class SCITokenManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCITokenManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCITokenManager)) {
  }

  /// <summary>
  /// The base receives the pointer converted by SWIGUpcast; swigCPtr keeps the unconverted one for
  /// getCPtr and getNativeCPtr.
  /// </summary>
  internal SCITokenManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCITokenManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCITokenManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCITokenManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public enum SCTokenPurpose {
  }

}

}
