/*
 * Wraps a native array of objects that is read through size and getAt.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIArray : SCIObj {
    	private HandleRef swigCPtr;

    	internal SCIArray(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArray)) {
    	}

    	internal SCIArray(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArray_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	internal static HandleRef getCPtr(SCIArray obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      ~SCIArray() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
    	/// <summary>
    	/// The count comes back as a uint, the same type getAt takes for its index.
    	/// </summary>
    	public virtual uint size() {
    		return sclibPINVOKE.SCIArray_size(swigCPtr);
    	}

    	/// <summary>
    	/// Each element comes back as a new SCIObj built with cMemoryOwn true, typed as the base
    	/// class rather than any derived type. A zero pointer becomes null.
    	/// </summary>
    	public virtual SCIObj getAt(uint ix) {
    		IntPtr cPtr = sclibPINVOKE.SCIArray_getAt(swigCPtr, ix);
    		return (cPtr == IntPtr.Zero) ? null : new SCIObj(cPtr, true);
    	}

    }
}
