/*
 * Represents a native in-app product record: create builds one from SKU, name, price, period and
 * state, and the getters read those fields back through sclibPINVOKE. Price and period travel as
 * strings, and the state enum crosses the boundary as an int in both directions.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {


public class SCIInAppProduct : SCIObj {
  private HandleRef swigCPtr;

  internal SCIInAppProduct(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIInAppProduct))
  {
  }

  internal SCIInAppProduct(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIInAppProduct_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIInAppProduct obj) {
    if (obj != null)
      return obj.swigCPtr;

    return new HandleRef(null, IntPtr.Zero);
  }

    override public IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIInAppProduct() {
      MarkObjectToBeFreed ();
  }

    override protected void MarkObjectToBeFreed () {
        base.MarkObjectToBeFreed ();
    }

  public static SCIInAppProduct create(string sku, string name, string price, string period, SCInAppProductState state) {
    // The enum is cast to int for the native call; getState casts the returned int back the other
    // way.
    IntPtr cPtr = sclibPINVOKE.SCIInAppProduct_create(sku, name, price, period, (int)state);
    // A zero pointer yields null; otherwise the new wrapper owns the native object.
    SCIInAppProduct ret = (cPtr == IntPtr.Zero) ? null : new SCIInAppProduct(cPtr, true);
    // The pending check runs after the wrapper is built, so a failed create throws instead of
    // returning it.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getSKU() {
    return sclibPINVOKE.SCIInAppProduct_getSKU(swigCPtr);
  }

  public virtual string getName() {
    return sclibPINVOKE.SCIInAppProduct_getName(swigCPtr);
  }

  public virtual string getPrice() {
    return sclibPINVOKE.SCIInAppProduct_getPrice(swigCPtr);
  }

  public virtual string getPeriod() {
    return sclibPINVOKE.SCIInAppProduct_getPeriod(swigCPtr);
  }

  public virtual SCInAppProductState getState() {
    return (SCInAppProductState)sclibPINVOKE.SCIInAppProduct_getState(swigCPtr);
  }

}

}
