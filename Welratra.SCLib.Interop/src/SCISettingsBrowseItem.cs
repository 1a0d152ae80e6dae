/*
 * Wraps a native settings browse item so managed code can read its properties, value text and
 * editability through P/Invoke calls. Each call passes this item's own native pointer, while the
 * base class gets the upcast pointer along with the ownership flag and destructor delegate.
 */
using Welratra.SCLib.Interop.Utils;
using System;

namespace Welratra.SCLib.Interop {

  public class SCISettingsBrowseItem : SCIObj {
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCISettingsBrowseItem(nint cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISettingsBrowseItem) {
    }

    internal SCISettingsBrowseItem(nint cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      this.swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(SCISettingsBrowseItem obj) {
      // A null object maps to a handle whose pointer is zero, rather than throwing.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
    }

    public override nint getNativeCPtr() {
      return swigCPtr.Handle;
    }

    /// <summary>
    /// Runs when the garbage collector finalizes the wrapper and defers release to the base class's
    /// marking step.
    /// </summary>
    ~SCISettingsBrowseItem() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual SCIEnumerator getProperties() {
      nint cPtr = sclibPINVOKE.SCISettingsBrowseItem_getProperties(swigCPtr);
      // A zero native pointer becomes null. Otherwise the new wrapper is created with its owning
      // flag set.
      return (cPtr == System.IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    }

    public virtual SCISettingsProperty getProperty(uint lID) {
      nint cPtr = sclibPINVOKE.SCISettingsBrowseItem_getProperty(swigCPtr, lID);
      return (cPtr == System.IntPtr.Zero) ? null : new SCISettingsProperty(cPtr, true);
    }

    public virtual string getValueString() {
      return sclibPINVOKE.SCISettingsBrowseItem_getValueString(swigCPtr);
    }

    public virtual bool canEdit() {
      return sclibPINVOKE.SCISettingsBrowseItem_canEdit(swigCPtr);
    }
  }
}
