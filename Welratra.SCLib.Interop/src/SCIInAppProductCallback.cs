/*
 * Wraps a native callback that collects products: addProduct passes each SCIInAppProduct's pointer
 * to native code and finish forwards a closing call. It derives from
 * SCIInAppPurchaseCallbackToken, so its constructor upcasts to that type and keeps its own typed
 * pointer alongside.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppProductCallback : SCIInAppPurchaseCallbackToken {
  private HandleRef swigCPtr;

  internal SCIInAppProductCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppProductCallback))
  {
  }

  /// <summary>
  /// The upcast pointer goes to the token base; swigCPtr keeps this class's own pointer for its
  /// calls.
  /// </summary>
  internal SCIInAppProductCallback(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppProductCallback_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppProductCallback obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppProductCallback() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public virtual void addProduct(SCIInAppProduct product) {
    // A null product is sent as a zero pointer.
    sclibPINVOKE.SCIInAppProductCallback_addProduct(swigCPtr, SCIInAppProduct.getCPtr(product));
  }

  public virtual void finish() {
    sclibPINVOKE.SCIInAppProductCallback_finish(swigCPtr);
  }

}

}
