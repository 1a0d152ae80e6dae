/*
 * Wraps a native web message, exposing its subject string and its property bag. Both getters call
 * native code every time instead of caching.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWebMessage : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIWebMessage(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWebMessage)) {}
  
  internal SCIWebMessage(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWebMessage_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWebMessage obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIWebMessage() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual SCIPropertyBag getProperties() {
    IntPtr cPtr = sclibPINVOKE.SCIWebMessage_getProperties(swigCPtr);
    // A zero pointer yields null. Otherwise a new SCIPropertyBag wrapper is made with cMemoryOwn
    // true, so each call returns a distinct wrapper.
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual string getSubject() {
    return sclibPINVOKE.SCIWebMessage_getSubject(swigCPtr);
  }

}

}
