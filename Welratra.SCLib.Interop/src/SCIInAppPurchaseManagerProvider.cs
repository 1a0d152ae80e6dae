/*
 * Wraps the native purchase provider that SCIInAppPurchaseManager.registerProvider accepts.
 * Lifecycle calls, product fetch, purchase and a purchase-capability query all forward swigCPtr
 * and the arguments' handles to sclibPINVOKE.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppPurchaseManagerProvider : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInAppPurchaseManagerProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppPurchaseManagerProvider))
  {
  }

  internal SCIInAppPurchaseManagerProvider(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppPurchaseManagerProvider_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppPurchaseManagerProvider obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppPurchaseManagerProvider() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public virtual void initialize() {
    // Forwards to the native provider; the class itself imposes no order on initialize and
    // shutdown.
    sclibPINVOKE.SCIInAppPurchaseManagerProvider_initialize(swigCPtr);
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCIInAppPurchaseManagerProvider_shutdown(swigCPtr);
  }

  public virtual void fetchProducts(SCIStringArray skus, SCIInAppProductCallback callback) {
    // Each argument is reduced to its handle through its class's getCPtr, so a null list or
    // callback becomes a zero pointer.
    sclibPINVOKE.SCIInAppPurchaseManagerProvider_fetchProducts(swigCPtr, SCIStringArray.getCPtr(skus), SCIInAppProductCallback.getCPtr(callback));
  }

  public virtual void purchaseProduct(string sku, SCIPropertyBag props, SCIInAppPurchaseCallback callback) {
    sclibPINVOKE.SCIInAppPurchaseManagerProvider_purchaseProduct(swigCPtr, sku, SCIPropertyBag.getCPtr(props), SCIInAppPurchaseCallback.getCPtr(callback));
    // Only purchaseProduct in this class checks for a pending native exception, rethrowing it
    // after the call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual bool canMakePurchases() {
    return sclibPINVOKE.SCIInAppPurchaseManagerProvider_canMakePurchases(swigCPtr);
  }

}

}
