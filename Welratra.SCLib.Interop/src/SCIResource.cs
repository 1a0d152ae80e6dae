/*
 * Read-only managed view of a native resource: every getter passes swigCPtr to a sclibPINVOKE
 * function and returns the string or icon id it yields. Creation, the upcast pointer handed to the
 * base and release follow the same pattern as the other SCIObj wrappers.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

    public class SCIResource : SCIObj {
    /// <summary>
    /// Derived-class pointer used for every getter; the base class holds the SCIResource_SWIGUpcast
    /// result.
    /// </summary>
    private HandleRef swigCPtr;

    internal SCIResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIResource)) {
    }

    internal SCIResource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIResource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIResource obj) {
      // Null becomes a zero handle rather than throwing.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIResource() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
    }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCIResource_getName(swigCPtr);
    return ret;
  }

  public virtual SCIconID getIconID() {
    // The native int is cast straight to SCIconID with no range check, so an unknown number
    // becomes an unnamed enum value.
    SCIconID ret = (SCIconID)sclibPINVOKE.SCIResource_getIconID(swigCPtr);
    return ret;
  }

  public virtual string getID() {
    string ret = sclibPINVOKE.SCIResource_getID(swigCPtr);
    return ret;
  }

  public virtual string getValueAccessibilityText() {
    string ret = sclibPINVOKE.SCIResource_getValueAccessibilityText(swigCPtr);
    return ret;
  }
}
}
