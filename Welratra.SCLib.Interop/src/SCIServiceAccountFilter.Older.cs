/*
 * Wraps a native filter that answers whether a given service account is accepted;
 * SCIServiceAccountManager.getFilteredServiceAccounts passes one of these into native code when
 * listing accounts.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIServiceAccountFilter : SCIObj {
  private HandleRef swigCPtr;

  internal SCIServiceAccountFilter(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIServiceAccountFilter) {
  }

  internal SCIServiceAccountFilter(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIServiceAccountFilter_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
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

  public virtual bool acceptsServiceAccount(SCIServiceAccount pServiceAccount) {
    // The account goes through SCIServiceAccount.getCPtr, so a null account reaches native code as
    // a zero pointer. The HandleRef keeps the account wrapper alive for the duration of the call.
    bool ret = sclibPINVOKE.SCIServiceAccountFilter_acceptsServiceAccount(swigCPtr, SCIServiceAccount.getCPtr(pServiceAccount));
    return ret;
  }

}

}
