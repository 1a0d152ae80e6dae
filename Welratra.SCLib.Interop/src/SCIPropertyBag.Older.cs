/*
 * Wraps a native bag of named string, integer and boolean properties. There are two kinds of
 * getter. The one-argument forms return the value directly; the overloads with an out parameter
 * return a bool as well as the value. Every method that takes sID checks SWIGPendingException
 * after the native call and rethrows, so native errors show up as managed exceptions.
 * copyAllValuesTo passes another bag's pointer to native code and makes no such check.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPropertyBag.h]</para>
/// <para>The SCIPropertyBag interface represents a group of string, integer and boolean property values</para>
/// <para>that can be written to and read back from.</para>
/// </summary>

public class SCIPropertyBag : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIPropertyBag(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPropertyBag ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's
/// calls.
/// </summary>
internal SCIPropertyBag(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPropertyBag_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

/// <summary>
/// copyAllValuesTo uses this to turn the target bag into a handle. A null bag becomes a zero
/// pointer.
/// </summary>
internal static HandleRef getCPtr(SCIPropertyBag obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIPropertyBag() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual string getStrProp(string sID) {
    // This form only returns the value. Use the out overload further down to get a bool result as
    // well.
    string ret = sclibPINVOKE.SCIPropertyBag_getStrProp__SWIG_0(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setStrProp(string sID, string sValue) {
    sclibPINVOKE.SCIPropertyBag_setStrProp(swigCPtr, sID, sValue);
    // Setters also check for a pending exception, so a failed set throws and does not return
    // silently.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getIntProp(string sID) {
    int ret = sclibPINVOKE.SCIPropertyBag_getIntProp__SWIG_0(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIntProp(string sID, int lValue) {
    sclibPINVOKE.SCIPropertyBag_setIntProp(swigCPtr, sID, lValue);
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

  public virtual bool getStrProp(string sID, out string psValue) {
    // The out argument picks this overload, which calls the __SWIG_1 native entry. The
    // one-argument form calls __SWIG_0.
    bool ret = sclibPINVOKE.SCIPropertyBag_getStrProp__SWIG_1(swigCPtr, sID, out psValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getIntProp(string sID, out int plValue) {
    bool ret = sclibPINVOKE.SCIPropertyBag_getIntProp__SWIG_1(swigCPtr, sID, out plValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool getBoolProp(string sID, out bool pbValue) {
    bool ret = sclibPINVOKE.SCIPropertyBag_getBoolProp__SWIG_1(swigCPtr, sID, out pbValue);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool doesPropExist(string sID) {
    bool ret = sclibPINVOKE.SCIPropertyBag_doesPropExist(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void removeProp(string sID) {
    // Removal goes through the same pending-exception check, so a bad ID can throw here.
    sclibPINVOKE.SCIPropertyBag_removeProp(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual SCPropertyType getPropType(string sID) {
    // The native integer is cast to SCPropertyType with no range check.
    SCPropertyType ret = (SCPropertyType)sclibPINVOKE.SCIPropertyBag_getPropType(swigCPtr, sID);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copyAllValuesTo(SCIPropertyBag pTargetBag) {
    // This is the only call here with no pending-exception check after it.
    sclibPINVOKE.SCIPropertyBag_copyAllValuesTo(swigCPtr, SCIPropertyBag.getCPtr(pTargetBag));
  }

}

}
