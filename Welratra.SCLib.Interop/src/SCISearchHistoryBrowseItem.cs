/*
 * Wraps a native search-history browse item and reads its category id from the native object.
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCISearchHistoryBrowseItem : SCIObj {
    private HandleRef swigCPtr;

    internal SCISearchHistoryBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchHistoryBrowseItem)) {
    }

    internal SCISearchHistoryBrowseItem(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchHistoryBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    /// <summary>
    /// A null item yields a handle with a zero pointer, for passing a null object to native
    /// functions.
    /// </summary>
    internal static HandleRef getCPtr(SCISearchHistoryBrowseItem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISearchHistoryBrowseItem() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual string getItemCategoryId() {
      // The string is marshaled from the native call each time; nothing is cached on the managed
      // side.
      return sclibPINVOKE.SCISearchHistoryBrowseItem_getItemCategoryId(swigCPtr);
    }

  }
}
