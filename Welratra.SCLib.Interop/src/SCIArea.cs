/*
 * Wraps a native area that has a title, an id, an editable flag and a list of device ids. setTitle
 * rethrows any exception recorded by its native call. getDeviceIds returns a newly built owning
 * wrapper, or null.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIArea : SCIObj {
    	private HandleRef swigCPtr;

    	internal SCIArea(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArea)) {
    	}

    	internal SCIArea(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArea_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	internal static HandleRef getCPtr(SCIArea obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      ~SCIArea() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
    	public virtual string getTitle() {
    		return sclibPINVOKE.SCIArea_getTitle(swigCPtr);
    	}

    	public virtual void setTitle(string sTitle) {
    		sclibPINVOKE.SCIArea_setTitle(swigCPtr, sTitle);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual string getId() {
    		return sclibPINVOKE.SCIArea_getId(swigCPtr);
    	}

    	public virtual bool isEditable() {
    		return sclibPINVOKE.SCIArea_isEditable(swigCPtr);
    	}

    	/// <summary>
    	/// The array crosses by handle, and null becomes a zero handle.
    	/// </summary>
    	public virtual void setDeviceIds(SCIStringArray pDeviceIds) {
    		sclibPINVOKE.SCIArea_setDeviceIds(swigCPtr, SCIStringArray.getCPtr(pDeviceIds));
    	}

    	/// <summary>
    	/// A zero pointer yields null. Otherwise the SCIStringArray is built with cMemoryOwn true,
    	/// so each call returns a new wrapper that owns what this call returned.
    	/// </summary>
    	public virtual SCIStringArray getDeviceIds() {
    		IntPtr cPtr = sclibPINVOKE.SCIArea_getDeviceIds(swigCPtr);
    		return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    	}

    }
}
