/*
 * Wraps a native image component of a presentation layout and exposes only its source URI as a
 * managed string, read through sclibPINVOKE with the native pointer in swigCPtr. Constructors,
 * handle lookup and release follow the SCIObj pattern shared by the other wrappers.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIPresentationLayoutImageComponent : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPresentationLayoutImageComponent(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPresentationLayoutImageComponent) {
  }

  internal SCIPresentationLayoutImageComponent(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPresentationLayoutImageComponent_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPresentationLayoutImageComponent obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIPresentationLayoutImageComponent() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getSourceUri() {
    // The string is returned exactly as marshalled from the native call, without a check for null
    // or empty values.
    string ret = sclibPINVOKE.SCIPresentationLayoutImageComponent_getSourceUri(swigCPtr);
    return ret;
  }

}

}
