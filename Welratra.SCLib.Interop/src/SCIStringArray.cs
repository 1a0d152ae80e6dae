/*
 * Wraps a native string array so managed code can size, read, insert, search, sort, join and
 * compare its elements, each method forwarding to one sclibPINVOKE entry point with the stored
 * handle. The constructors pass an upcast pointer to the base class and keep the original pointer
 * in swigCPtr, which every call here uses. Methods taking a string argument check for a pending
 * exception after the native call and rethrow it in managed code.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIStringArray : SCIObj {
  /// <summary>
  /// Holds this type's own pointer, not the upcast one given to the base; HandleRef keeps this
  /// wrapper reachable until a native call using it returns.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses the native delete for this array type as the destructor delegate; the other constructor
  /// lets a caller supply a different one.
  /// </summary>
  internal SCIStringArray(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringArray)) {
  }

  internal SCIStringArray(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringArray_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringArray obj) {
    // A null wrapper maps to a zero handle, so copyFrom and equals pass a null native pointer
    // instead of dereferencing null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SCIStringArray() {
      MarkObjectToBeFreed();
  }

  public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
  }

  protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
  }

  public virtual uint size() {
    return sclibPINVOKE.SCIStringArray_size(swigCPtr);
  }

  public virtual bool isEmpty() {
    return sclibPINVOKE.SCIStringArray_isEmpty(swigCPtr);
  }

  public virtual string getAt(uint ix) {
    return sclibPINVOKE.SCIStringArray_getAt(swigCPtr, ix);
  }

  public virtual void insertAt(uint ix, string value) {
    sclibPINVOKE.SCIStringArray_insertAt(swigCPtr, ix, value);
    // Rethrows any exception the native call recorded, so the failure surfaces at this call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void append(string value) {
    sclibPINVOKE.SCIStringArray_append(swigCPtr, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int indexOf(string value) {
    int ret = sclibPINVOKE.SCIStringArray_indexOf(swigCPtr, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool contains(string value) {
    bool ret = sclibPINVOKE.SCIStringArray_contains(swigCPtr, value);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void copyFrom(SCIStringArray values) {
    sclibPINVOKE.SCIStringArray_copyFrom(swigCPtr, SCIStringArray.getCPtr(values));
  }

  public virtual void clear() {
    sclibPINVOKE.SCIStringArray_clear(swigCPtr);
  }

  public virtual void remove(uint ix) {
    sclibPINVOKE.SCIStringArray_remove(swigCPtr, ix);
  }

  public virtual void sort() {
    sclibPINVOKE.SCIStringArray_sort(swigCPtr);
  }

  public virtual string join(string separator) {
    string ret = sclibPINVOKE.SCIStringArray_join(swigCPtr, separator);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getCSV() {
    return sclibPINVOKE.SCIStringArray_getCSV(swigCPtr);
  }

  public virtual bool equals(SCIStringArray values) {
    return sclibPINVOKE.SCIStringArray_equals(swigCPtr, SCIStringArray.getCPtr(values));
  }
}

}
