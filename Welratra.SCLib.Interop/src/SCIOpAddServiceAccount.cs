/*
 * Wraps a native add-service-account operation and exposes two string results read from it: the
 * account UDN and nickname. It has no setArgs, and each getter reads the native object fresh
 * through swigCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
public class SCIOpAddServiceAccount : SCIOp {
  private HandleRef swigCPtr;

  internal SCIOpAddServiceAccount(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpAddServiceAccount)) {
  }

  /// <summary>
  /// swigCPtr is assigned only after the base constructor has run, so the base never sees this
  /// type's raw pointer, only the upcast one.
  /// </summary>
  internal SCIOpAddServiceAccount(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpAddServiceAccount_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  internal static new HandleRef getCPtr(SCIOpAddServiceAccount obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override IntPtr getNativeCPtr() {
	  return this.swigCPtr.Handle;
  }
  ~SCIOpAddServiceAccount() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getAccountUDN() {
    string ret = sclibPINVOKE.SCIOpAddServiceAccount_getAccountUDN(swigCPtr);
    return ret;
  }

  public virtual string getAccountNickname() {
    string ret = sclibPINVOKE.SCIOpAddServiceAccount_getAccountNickname(swigCPtr);
    return ret;
  }

}

}
