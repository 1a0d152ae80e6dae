/*
 * Managed handle for a native filter that decides, for one service account at a time, whether to
 * accept it; SCIServiceAccountManager.getFilteredServiceAccounts takes it as an argument.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIServiceAccountFilter : SCIObj {
  internal SCIServiceAccountFilter(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIServiceAccountFilter)) {}
  internal SCIServiceAccountFilter(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccountFilter_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);

  }

  internal static HandleRef getCPtr(SCIServiceAccountFilter obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }
  
  ~SCIServiceAccountFilter() {
    MarkObjectToBeFreed();
  }
  
 protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  private HandleRef swigCPtr;

  public virtual bool acceptsServiceAccount(SCIServiceAccount pServiceAccount) {
    // A null account is sent as a zero pointer through SCIServiceAccount.getCPtr; the bool answer
    // comes directly from native code.
    return sclibPINVOKE.SCIServiceAccountFilter_acceptsServiceAccount(swigCPtr, SCIServiceAccount.getCPtr(pServiceAccount));
  }
}

}
