/*
 * Wraps a native property bag behind a managed class, passing every call through the sclibPINVOKE
 * bindings with the stored native pointer. Each wrapper keeps two views of one native object: the
 * base SCIObj receives an upcast pointer, while swigCPtr keeps the bag's own pointer for the
 * property calls. Most methods make one native call and then check SWIGPendingException,
 * rethrowing any exception the native side queued. Getters that return objects turn a zero pointer
 * into null and otherwise wrap the result in a new managed object. Setters turn a null managed
 * argument into a zero native pointer through getCPtr.
 */
using System;

namespace Welratra.SCLib.Interop {
  public class SCIPropertyBag : global::Welratra.SCLib.Interop.SCIObj {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// Supplies delete_SCIPropertyBag as the destructor delegate, so a bag built through this
    /// constructor is released by the bag's own native delete routine when it owns its memory.
    /// </summary>
    internal SCIPropertyBag(global::System.IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIPropertyBag)) {    }

    /// <summary>
    /// The base class gets the pointer converted by SCIPropertyBag_SWIGUpcast, because the native
    /// SCIObj part may sit at a different address than the bag pointer kept here.
    /// </summary>
    internal SCIPropertyBag(global::System.IntPtr cPtr, bool cMemoryOwn, global::Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPropertyBag_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      // HandleRef ties the pointer to this wrapper, so the wrapper cannot be collected while a
      // native call that uses swigCPtr is still running.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    /// <summary>
    /// Used by the setters and copy methods to pass other bags to native code, and a null bag
    /// becomes a handle with IntPtr.Zero.
    /// </summary>
    internal static global::System.Runtime.InteropServices.HandleRef getCPtr(SCIPropertyBag obj) {
      return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary>
    /// Returns the bag's own pointer, not the upcast pointer held by the base.
    /// </summary>
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    /// <summary>
    /// Finalization only marks the object through MarkObjectToBeFreed, leaving release of the
    /// native object to the base class and its destructor delegate.
    /// </summary>
    ~SCIPropertyBag() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// The one-argument getters return the native value directly, and any native failure reaches
    /// the caller only as the exception rethrown after the call.
    /// </summary>
    public virtual string getStrProp(string sID) {
      string ret = sclibPINVOKE.SCIPropertyBag_getStrProp__SWIG_0(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setStrProp(string sID, string sValue) {
      sclibPINVOKE.SCIPropertyBag_setStrProp(swigCPtr, sID, sValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual int getIntProp(string sID) {
      int ret = sclibPINVOKE.SCIPropertyBag_getIntProp__SWIG_0(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The int value is passed unchanged to the native setter, and the same pattern holds for the
    /// other scalar setters.
    /// </summary>
    public virtual void setIntProp(string sID, int lValue) {
      sclibPINVOKE.SCIPropertyBag_setIntProp(swigCPtr, sID, lValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual double getDoubleProp(string sID) {
      double ret = sclibPINVOKE.SCIPropertyBag_getDoubleProp__SWIG_0(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setDoubleProp(string sID, double dValue) {
      sclibPINVOKE.SCIPropertyBag_setDoubleProp(swigCPtr, sID, dValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual bool getBoolProp(string sID) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getBoolProp__SWIG_0(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setBoolProp(string sID, bool bValue) {
      sclibPINVOKE.SCIPropertyBag_setBoolProp(swigCPtr, sID, bValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SCIPropertyBag getPropBagProp(string sID) {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getPropBagProp__SWIG_0(swigCPtr, sID);
      // A zero pointer becomes null, and a non-zero pointer gets a new wrapper built with
      // cMemoryOwn set to true, so each call yields a separate managed object even for the same
      // native bag.
      SCIPropertyBag ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setPropBagProp(string sID, SCIPropertyBag pValue) {
      // Passing null for pValue sends a zero pointer to native code, and what that does to the
      // stored property is decided there.
      sclibPINVOKE.SCIPropertyBag_setPropBagProp(swigCPtr, sID, SCIPropertyBag.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SCIStringArray getStrArrayProp(string sID) {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getStrArrayProp__SWIG_0(swigCPtr, sID);
      SCIStringArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setStrArrayProp(string sID, SCIStringArray pValue) {
      sclibPINVOKE.SCIPropertyBag_setStrArrayProp(swigCPtr, sID, SCIStringArray.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SCIArray getArrayProp(string sID) {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getArrayProp__SWIG_0(swigCPtr, sID);
      SCIArray ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIArray(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setArrayProp(string sID, SCIArray pValue) {
      sclibPINVOKE.SCIPropertyBag_setArrayProp(swigCPtr, sID, SCIArray.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual SCIObj getObjProp(string sID) {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getObjProp__SWIG_0(swigCPtr, sID);
      // The result is wrapped as a plain SCIObj whatever its native type, so derived members are
      // not available on it.
      SCIObj ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIObj(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual void setObjProp(string sID, SCIObj pValue) {
      sclibPINVOKE.SCIPropertyBag_setObjProp(swigCPtr, sID, SCIObj.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    /// <summary>
    /// Unlike the one-argument form, this overload returns the native bool result and delivers the
    /// value through the out parameter.
    /// </summary>
    public virtual bool getStrProp(string sID, out string psValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getStrProp__SWIG_1(swigCPtr, sID, out psValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    public virtual bool getIntProp(string sID, out int plValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getIntProp__SWIG_1(swigCPtr, sID, out plValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    /// <summary>
    /// This overload takes a SWIGTYPE_p_double instead of an out double, so the caller must supply
    /// that pointer wrapper to receive the value.
    /// </summary>
    public virtual bool getDoubleProp(string sID, SWIGTYPE_p_double pdValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getDoubleProp__SWIG_1(swigCPtr, sID, SWIGTYPE_p_double.getCPtr(pdValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    public virtual bool getBoolProp(string sID, out bool pbValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getBoolProp__SWIG_1(swigCPtr, sID, out pbValue);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    /// <summary>
    /// The value is written through the supplied native pointer wrapper rather than returned as a
    /// managed bag, and the same holds for the string array, array and object overloads below.
    /// </summary>
    public virtual bool getPropBagProp(string sID, SWIGTYPE_p_SCPtrT_SCIPropertyBag_t pValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getPropBagProp__SWIG_1(swigCPtr, sID, SWIGTYPE_p_SCPtrT_SCIPropertyBag_t.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    public virtual bool getStrArrayProp(string sID, SWIGTYPE_p_SCPtrT_SCIStringArray_t pValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getStrArrayProp__SWIG_1(swigCPtr, sID, SWIGTYPE_p_SCPtrT_SCIStringArray_t.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    public virtual bool getArrayProp(string sID, SWIGTYPE_p_SCPtrT_SCIArray_t pValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getArrayProp__SWIG_1(swigCPtr, sID, SWIGTYPE_p_SCPtrT_SCIArray_t.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }


    public virtual bool getObjProp(string sID, SWIGTYPE_p_SCPtrT_SCIObj_t pValue) {
      bool ret = sclibPINVOKE.SCIPropertyBag_getObjProp__SWIG_1(swigCPtr, sID, SWIGTYPE_p_SCPtrT_SCIObj_t.getCPtr(pValue));
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool doesPropExist(string sID) {
      bool ret = sclibPINVOKE.SCIPropertyBag_doesPropExist(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The bool result comes straight from SCIPropertyBag_removeProp.
    /// </summary>
    public virtual bool removeProp(string sID) {
      bool ret = sclibPINVOKE.SCIPropertyBag_removeProp(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// This call is not followed by a SWIGPendingException check.
    /// </summary>
    public virtual void clear() {
      sclibPINVOKE.SCIPropertyBag_clear(swigCPtr);
    }

    public virtual SCPropertyType getPropType(string sID) {
      // The native result is cast to SCPropertyType without a range check, so a value with no
      // matching enum member still comes back as that number.
      SCPropertyType ret = (SCPropertyType)sclibPINVOKE.SCIPropertyBag_getPropType(swigCPtr, sID);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// A zero pointer becomes null, and otherwise a new SCIProperty wrapper is built with
    /// cMemoryOwn set to true.
    /// </summary>
    public virtual SCIProperty getProperty(string sID) {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getProperty(swigCPtr, sID);
      SCIProperty ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIProperty(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    /// <summary>
    /// The target bag is passed through getCPtr, so a null target reaches native code as a zero
    /// pointer.
    /// </summary>
    public virtual void copyAllValuesTo(SCIPropertyBag pTargetBag) {
      sclibPINVOKE.SCIPropertyBag_copyAllValuesTo(swigCPtr, SCIPropertyBag.getCPtr(pTargetBag));
    }

    /// <summary>
    /// Takes the same arguments as copyAllValuesTo but calls the native deep-copy routine, and
    /// likewise has no pending-exception check.
    /// </summary>
    public virtual void deepCopyAllValuesTo(SCIPropertyBag pTargetBag) {
      sclibPINVOKE.SCIPropertyBag_deepCopyAllValuesTo(swigCPtr, SCIPropertyBag.getCPtr(pTargetBag));
    }

    /// <summary>
    /// The returned key array is a new wrapper with cMemoryOwn set to true, or null when native
    /// code returns a zero pointer.
    /// </summary>
    public virtual SCIStringArray getKeys() {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_getKeys(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    }

    /// <summary>
    /// Returns null for a zero pointer and otherwise a new bag wrapper with cMemoryOwn set to true,
    /// as unflattenedCopy does below.
    /// </summary>
    public virtual SCIPropertyBag flattenedCopy() {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_flattenedCopy(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    }

    public virtual SCIPropertyBag unflattenedCopy() {
      IntPtr cPtr = sclibPINVOKE.SCIPropertyBag_unflattenedCopy(swigCPtr);
      return (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    }

    /// <summary>
    /// The other bag goes through getCPtr, so comparing against null sends a zero pointer, and the
    /// result is returned without a pending-exception check.
    /// </summary>
    public virtual bool isEquivalentTo(SCIPropertyBag otherBag) {
      bool ret = sclibPINVOKE.SCIPropertyBag_isEquivalentTo(swigCPtr, SCIPropertyBag.getCPtr(otherBag));
      return ret;
    }
  }
}
