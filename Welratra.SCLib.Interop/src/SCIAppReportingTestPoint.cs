/*
 * Wraps a native test point whose handle SCIAppReporting.setTestPoint passes to the native
 * reporting object. It keeps the unconverted pointer in a HandleRef, gives the base an upcast
 * pointer, and has a finalizer that defers to MarkObjectToBeFreed.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIAppReportingTestPoint : SCIObj {
    	private HandleRef swigCPtr;

    	internal SCIAppReportingTestPoint(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAppReportingTestPoint)) {
    	}

    	internal SCIAppReportingTestPoint(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAppReportingTestPoint_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	internal static HandleRef getCPtr(SCIAppReportingTestPoint obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      ~SCIAppReportingTestPoint() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
    	/// <summary>
    	/// Forwards the category, the event name and the bag handle, with a null bag sent as a zero
    	/// handle, then rethrows any exception recorded during the call.
    	/// </summary>
    	public virtual void eventReported(string category, string eventName, SCIPropertyBag pProperties) {
    		sclibPINVOKE.SCIAppReportingTestPoint_eventReported(swigCPtr, category, eventName, SCIPropertyBag.getCPtr(pProperties));
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    }
}
