/*
 * Common base for the product and purchase callbacks: it holds a pointer typed as the token and
 * passes its own upcast form to SCIObj, adding no native calls of its own.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppPurchaseCallbackToken : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInAppPurchaseCallbackToken(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppPurchaseCallbackToken))
  {
  }

  internal SCIInAppPurchaseCallbackToken(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppPurchaseCallbackToken_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns the token-typed handle; derived classes keep their own, so which getCPtr is used
  /// decides which pointer is passed.
  /// </summary>
  internal static HandleRef getCPtr(SCIInAppPurchaseCallbackToken obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppPurchaseCallbackToken() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

}

}
