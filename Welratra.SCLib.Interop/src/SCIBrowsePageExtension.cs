/*
 * Wraps a native browse page extension and exposes its data to managed code: index, ID, title,
 * subtitle, text color, image, two property bags, a select action and a dismissable flag, plus a
 * markDismissed call. Object-valued getters turn a zero pointer into null and otherwise return a
 * new wrapper marked as owning the native object. Strings, the index and the flag come straight
 * from the marshalled sclibPINVOKE results.
 */
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop {

public class SCIBrowsePageExtension : SCIObj {
  private HandleRef swigCPtr;

  internal SCIBrowsePageExtension(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowsePageExtension)) {}

  internal SCIBrowsePageExtension(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowsePageExtension_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowsePageExtension obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowsePageExtension() {
    MarkObjectToBeFreed();
  }

	protected override void MarkObjectToBeFreed() {
		base.MarkObjectToBeFreed();
	}

	public virtual SCIPropertyBag getExtensionProperties() {
		IntPtr cPtr = sclibPINVOKE.SCIBrowsePageExtension_getExtensionProperties(swigCPtr);
		// Each call builds a new wrapper marked as owner, so two calls give two independent
		// wrapper objects.
		return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
	}

	public virtual SCIActionDescriptor getExtensionSelectAction() {
		IntPtr cPtr = sclibPINVOKE.SCIBrowsePageExtension_getExtensionSelectAction(swigCPtr);
		// Same pattern for the action descriptor: zero gives null, anything else a new owning
		// SCIActionDescriptor.
		return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
	}

  public virtual SCIPropertyBag getExtraReportingProps() {
		IntPtr cPtr = sclibPINVOKE.SCIBrowsePageExtension_getExtraReportingProps(swigCPtr);
		return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
	}

	public virtual uint getIndex() {
    return sclibPINVOKE.SCIBrowsePageExtension_getIndex(swigCPtr);
  }

  public virtual string getID() {
    return sclibPINVOKE.SCIBrowsePageExtension_getID(swigCPtr);
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCIBrowsePageExtension_getTitle(swigCPtr);
  }

  public virtual string getSubtitle() {
    return sclibPINVOKE.SCIBrowsePageExtension_getSubtitle(swigCPtr);
  }

  public virtual SCImageResource getImage() {
    // Always returns a new owning SCImageResource, since the native result is wrapped without a
    // zero test.
    return new SCImageResource(sclibPINVOKE.SCIBrowsePageExtension_getImage(swigCPtr), true);
  }

  public virtual string getTextColor() {
    return sclibPINVOKE.SCIBrowsePageExtension_getTextColor(swigCPtr);
  }

  public virtual bool isDismissable() {
    return sclibPINVOKE.SCIBrowsePageExtension_isDismissable(swigCPtr);
  }

  public virtual void markDismissed() {
    sclibPINVOKE.SCIBrowsePageExtension_markDismissed(swigCPtr);
  }

}

}
