/*
 * Wraps a native search-history browse data source. updateHistory passes a history string to
 * native code, and shouldReturnBrowseItems sets a flag on the native object.
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCISearchHistoryBrowseDataSource : SCIObj {
    private HandleRef swigCPtr;

    internal SCISearchHistoryBrowseDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchHistoryBrowseDataSource)) {
    }

    internal SCISearchHistoryBrowseDataSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchHistoryBrowseDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISearchHistoryBrowseDataSource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISearchHistoryBrowseDataSource() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual void updateHistory(string historyJSON) {
      sclibPINVOKE.SCISearchHistoryBrowseDataSource_updateHistory(swigCPtr, historyJSON);
      // Native code can record an exception during the call; if one is pending, it is rethrown
      // here as a managed exception instead of returning normally.
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    }

    public virtual void shouldReturnBrowseItems(bool bReturnBrowseItems) {
      // Only sets the flag; no pending-exception check follows this call, unlike updateHistory.
      sclibPINVOKE.SCISearchHistoryBrowseDataSource_shouldReturnBrowseItems(swigCPtr, bReturnBrowseItems);
    }

  }
}
