/*
 * Wraps a native search-history page data source whose only operation attaches a browse data
 * source to it.
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCISearchHistoryPageDataSource : SCIObj {
    private HandleRef swigCPtr;

    internal SCISearchHistoryPageDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchHistoryPageDataSource)) {
    }

    internal SCISearchHistoryPageDataSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchHistoryPageDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISearchHistoryPageDataSource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISearchHistoryPageDataSource() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual void setSearchHistoryDataSource(SCIBrowseDataSource datasource) {
      // SCIBrowseDataSource.getCPtr turns a null datasource into a zero pointer, so passing null
      // hands native code a null source. The HandleRef also keeps the passed wrapper reachable
      // during the call.
      sclibPINVOKE.SCISearchHistoryPageDataSource_setSearchHistoryDataSource(swigCPtr, SCIBrowseDataSource.getCPtr(datasource));
    }

  }
}
