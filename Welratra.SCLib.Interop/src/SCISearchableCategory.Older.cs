/*
 * Wraps a native search category, giving its name, an incremental flag and a URI built from a
 * search term, each fetched through sclibPINVOKE with swigCPtr. The base gets the upcast pointer,
 * and the finalizer defers to MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISearchableCategory : SCIObj {
  private HandleRef swigCPtr;

  internal SCISearchableCategory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISearchableCategory) {
  }

  internal SCISearchableCategory(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchableCategory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISearchableCategory obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISearchableCategory() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCISearchableCategory_getName(swigCPtr);
    return ret;
  }

  public virtual string getSCUriForSearchTerm(string sSearchTerm) {
    string ret = sclibPINVOKE.SCISearchableCategory_getSCUriForSearchTerm(swigCPtr, sSearchTerm);
    // This is the only method here that takes a string argument. It checks SWIGPendingException
    // after the native call, so an error recorded during that call is rethrown as a managed
    // exception before any result is returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool isIncremental() {
    bool ret = sclibPINVOKE.SCISearchableCategory_isIncremental(swigCPtr);
    return ret;
  }

}

}
