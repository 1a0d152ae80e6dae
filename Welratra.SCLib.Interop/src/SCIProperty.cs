/*
 * Wraps a native key/value property and reads it through typed getters, one per value kind.
 * getPropType and isNumber report the kind. Each getter forwards to sclibPINVOKE, and the getters
 * that return objects wrap a non-zero pointer in an owning wrapper or return null.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIProperty : SCIObj {
  private HandleRef swigCPtr;

  internal SCIProperty(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIProperty) {
  }
  internal SCIProperty(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIProperty_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	  return swigCPtr.Handle;
  }
  ~SCIProperty() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// The native integer is cast to SCPropertyType without validation, so its numbering must match
  /// the native enum.
  /// </summary>
  public virtual SCPropertyType getPropType() {
    return (SCPropertyType)sclibPINVOKE.SCIProperty_getPropType(swigCPtr);
  }

  public virtual bool isNumber() {
    return sclibPINVOKE.SCIProperty_isNumber(swigCPtr);
  }

  public virtual string getKey() {
    return sclibPINVOKE.SCIProperty_getKey(swigCPtr);
  }

  public virtual string getStrValue() {
    return sclibPINVOKE.SCIProperty_getStrValue(swigCPtr);
  }

  /// <summary>
  /// The plain value getters return whatever the native call gives; nothing here checks that
  /// getPropType matches the getter used.
  /// </summary>
  public virtual int getIntValue() {
    return sclibPINVOKE.SCIProperty_getIntValue(swigCPtr);
  }

  public virtual bool getBoolValue() {
    return sclibPINVOKE.SCIProperty_getBoolValue(swigCPtr);
  }

  public virtual double getDoubleValue() {
    return sclibPINVOKE.SCIProperty_getDoubleValue(swigCPtr);
  }

  public virtual SCIPropertyBag getPropBagValue() {
    IntPtr cPtr = sclibPINVOKE.SCIProperty_getPropBagValue(swigCPtr);
    // Each call builds a new owning wrapper, so two calls give two distinct wrapper objects.
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIStringArray getStrArrayValue() {
    IntPtr cPtr = sclibPINVOKE.SCIProperty_getStrArrayValue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  public virtual SCIArray getArrayValue() {
    IntPtr cPtr = sclibPINVOKE.SCIProperty_getArrayValue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIArray(cPtr, true);
  }

  /// <summary>
  /// Wraps the result as a plain SCIObj that owns the pointer, whatever the native object's type.
  /// </summary>
  public virtual SCIObj getObjValue() {
    IntPtr cPtr = sclibPINVOKE.SCIProperty_getObjValue(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIObj(cPtr, true);
  }

}

}
