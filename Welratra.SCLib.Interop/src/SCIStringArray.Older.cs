/*
 * Wraps a native array of strings. Getting the size, checking for empty, reading by index,
 * appending, clearing and removing by index are each one native call through swigCPtr. Indices are
 * uint, so no negative index can be passed, and no range check is made on the managed side before
 * getAt or remove reach native code.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIStringArray : SCIObj {
  private HandleRef swigCPtr;

  internal SCIStringArray(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIStringArray)) {
  }

  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper stays alive for the length of each
  /// native call.
  /// </summary>
  internal SCIStringArray(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIStringArray_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIStringArray obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIStringArray() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint size() {
    uint ret = sclibPINVOKE.SCIStringArray_size(swigCPtr);
    return ret;
  }

  public virtual bool isEmpty() {
    bool ret = sclibPINVOKE.SCIStringArray_isEmpty(swigCPtr);
    return ret;
  }

  public virtual string getAt(uint ix) {
    string ret = sclibPINVOKE.SCIStringArray_getAt(swigCPtr, ix);
    return ret;
  }

  public virtual void append(string value) {
    sclibPINVOKE.SCIStringArray_append(swigCPtr, value);
    // append is the only member here that rethrows a pending native exception after its call.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void clear() {
    sclibPINVOKE.SCIStringArray_clear(swigCPtr);
  }

  public virtual void remove(uint ix) {
    sclibPINVOKE.SCIStringArray_remove(swigCPtr, ix);
  }

}

}
