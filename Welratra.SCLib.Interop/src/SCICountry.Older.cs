/*
 * Exposes a native country object's name and code as strings, with each read passing the stored
 * handle to sclibPINVOKE.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCICountry : SCIObj {
  private HandleRef swigCPtr;

  internal SCICountry(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCICountry)) {
  }

  /// <summary>
  /// The base receives the SWIGUpcast pointer for ownership and freeing, while swigCPtr holds cPtr
  /// for the country calls below.
  /// </summary>
  internal SCICountry(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICountry_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCICountry obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer only marks the native object for freeing through the base, and the override
  /// below adds nothing to that.
  /// </summary>
  ~SCICountry() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCICountry_getName(swigCPtr);
    return ret;
  }

  public virtual string getCode() {
    string ret = sclibPINVOKE.SCICountry_getCode(swigCPtr);
    return ret;
  }

}

}
