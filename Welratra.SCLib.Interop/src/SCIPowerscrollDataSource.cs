/*
 * Wraps a native data source for powerscroll prefix lookups. It exposes readiness and prefix
 * flags, prefix-to-index and index-to-prefix queries, and the data as one CSV string. Calls go
 * through sclibPINVOKE with the stored pointer, and the two string-taking lookups check for a
 * native error afterwards and rethrow it.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIPowerscrollDataSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCIPowerscrollDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPowerscrollDataSource) {
  }
  internal SCIPowerscrollDataSource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPowerscrollDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIPowerscrollDataSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	  return swigCPtr.Handle;
  }
  ~SCIPowerscrollDataSource() {
    MarkObjectToBeFreed();
  }
  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual bool isPowerscrollInfoReady() {
    return sclibPINVOKE.SCIPowerscrollDataSource_isPowerscrollInfoReady(swigCPtr);
  }

  public virtual bool hasPrefixData() {
    return sclibPINVOKE.SCIPowerscrollDataSource_hasPrefixData(swigCPtr);
  }

  public virtual string getPrefixForIndex(uint index) {
    // The index is unsigned, so a negative value cannot be passed; no bound is checked on this
    // side.
    return sclibPINVOKE.SCIPowerscrollDataSource_getPrefixForIndex(swigCPtr, index);
  }

  public virtual int getStartIndexForPrefix(string sPrefix) {
    int ret = sclibPINVOKE.SCIPowerscrollDataSource_getStartIndexForPrefix(swigCPtr, sPrefix);
    // The native value is read first but returned only if no error was recorded; otherwise the
    // pending exception is thrown instead.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getCountForPrefix(string sPrefix) {
    uint ret = sclibPINVOKE.SCIPowerscrollDataSource_getCountForPrefix(swigCPtr, sPrefix);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getPowerscrollCSV() {
    return sclibPINVOKE.SCIPowerscrollDataSource_getPowerscrollCSV(swigCPtr);
  }

}

}
