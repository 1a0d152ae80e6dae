/*
 * Wraps a native purchase-result callback whose single method, onResult, reports a SKU with an
 * SCIAPResult to native code. Like the product callback it derives from
 * SCIInAppPurchaseCallbackToken and hands that base an upcast pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppPurchaseCallback : SCIInAppPurchaseCallbackToken {
  private HandleRef swigCPtr;

  /// <summary>
  /// Defaults to delete_SCIInAppPurchaseCallback as the release routine.
  /// </summary>
  internal SCIInAppPurchaseCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppPurchaseCallback))
  {
  }

  internal SCIInAppPurchaseCallback(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppPurchaseCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppPurchaseCallback obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppPurchaseCallback() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public virtual void onResult(string sku, SCIAPResult result) {
    // SCIAPResult crosses as its int value.
    sclibPINVOKE.SCIInAppPurchaseCallback_onResult(swigCPtr, sku, (int)result);
    // Any exception the native handler left pending is rethrown once onResult returns.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
