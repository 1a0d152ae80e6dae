/*
 * Wraps a native network scan-list operation: getNumEntries reports a count, and getEntries or
 * getEntriesWithBSSID return the entries as an SCIEnumerator, built with ownership set to true, or
 * null when the native pointer is zero.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpNetstartGetScanList : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpNetstartGetScanList(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpNetstartGetScanList)) {
    }
    
    internal SCIOpNetstartGetScanList(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpNetstartGetScanList_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpNetstartGetScanList obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpNetstartGetScanList() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual uint getNumEntries() {
      // The count comes from a native call separate from the one that returns the entries.
      return sclibPINVOKE.SCIOpNetstartGetScanList_getNumEntries(swigCPtr);
    }
    
    public virtual SCIEnumerator getEntries() {
      IntPtr cPtr = sclibPINVOKE.SCIOpNetstartGetScanList_getEntries(swigCPtr);
      // Each call makes a new enumerator wrapper, so two calls give two separate managed objects.
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }
    
    public virtual SCIEnumerator getEntriesWithBSSID(string sSSID, string sBSSID) {
      // Both strings go to native code unchanged; after the call a pending native exception is
      // rethrown, and an enumerator already built is then dropped rather than returned.
      IntPtr cPtr = sclibPINVOKE.SCIOpNetstartGetScanList_getEntriesWithBSSID(swigCPtr, sSSID, sBSSID);
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
  }
}
