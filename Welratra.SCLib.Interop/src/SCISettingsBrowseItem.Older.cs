/*
 * Wraps a native settings browse item, exposing its property enumerator, a single property looked
 * up by numeric ID, and its value as a string. Results come back through sclibPINVOKE: zero
 * pointers become null and others become owning wrappers.
 */
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  public class SCISettingsBrowseItem : SCIObj {
    private HandleRef swigCPtr;

    internal SCISettingsBrowseItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCISettingsBrowseItem) {
    }

    /// <summary>
    /// swigCPtr keeps the unconverted pointer while the base gets the upcast one, and getNativeCPtr
    /// reports the former.
    /// </summary>
    internal SCISettingsBrowseItem(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsBrowseItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISettingsBrowseItem obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISettingsBrowseItem() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual SCIEnumerator getProperties() {
      IntPtr cPtr = sclibPINVOKE.SCISettingsBrowseItem_getProperties(swigCPtr);
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    public virtual SCISettingsProperty getProperty(uint lID) {
      // lID is passed unchanged. When the native call returns a zero pointer the method returns
      // null; otherwise it returns a wrapper that owns the native property.
      IntPtr cPtr = sclibPINVOKE.SCISettingsBrowseItem_getProperty(swigCPtr, lID);
      SCISettingsProperty ret = (cPtr == IntPtr.Zero) ? null : new SCISettingsProperty(cPtr, true);
      return ret;
    }

    public virtual string getValueString() {
      string ret = sclibPINVOKE.SCISettingsBrowseItem_getValueString(swigCPtr);
      return ret;
    }
  }
}
