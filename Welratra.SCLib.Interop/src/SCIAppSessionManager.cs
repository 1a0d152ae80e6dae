/*
 * Wraps a native session manager that exposes a session id, an activation count, the app's
 * lifecycle state and the current tab, and lets event sinks subscribe. The getters and setters
 * convert AppState and Tab to and from ints at the native boundary. addSessionStateToReportingData
 * passes a property bag to native code by handle.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIAppSessionManager : SCIObj {
    	private HandleRef swigCPtr;

    	internal SCIAppSessionManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAppSessionManager)) {
    	}

    	internal SCIAppSessionManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAppSessionManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	internal static HandleRef getCPtr(SCIAppSessionManager obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      ~SCIAppSessionManager() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
      /// <summary>
      /// APP_NONE is 0 and APP_TERMINATING is 5. setAppState sends these ints, and getAppState
      /// casts them back.
      /// </summary>
      public enum AppState {
        APP_NONE,
        APP_LAUNCHED,
        APP_FOREGROUNDED,
        APP_BACKGROUNDED,
        APP_SUSPENDING,
        APP_TERMINATING,
      }
      /// <summary>
      /// TAB_NONE comes last, at 6, so unlike the reporting enums, the "none" value here is not 0.
      /// MY_WELRATRA is 0.
      /// </summary>
      public enum Tab {
        MY_WELRATRA,
        BROWSE,
        SYSTEM,
        SEARCH,
        SETTINGS,
        NOW_PLAYING,
        TAB_NONE,
      }
    	public virtual string getSessionId() {
    		return sclibPINVOKE.SCIAppSessionManager_getSessionId(swigCPtr);
    	}

    	public virtual int getSessionActivationCount() {
    		return sclibPINVOKE.SCIAppSessionManager_getSessionActivationCount(swigCPtr);
    	}

    	/// <summary>
    	/// The native int is cast without validation, so a number with no matching member still
    	/// yields an AppState holding that number.
    	/// </summary>
    	public virtual SCIAppSessionManager.AppState getAppState() {
    		return (SCIAppSessionManager.AppState)sclibPINVOKE.SCIAppSessionManager_getAppState(swigCPtr);
    	}

    	public virtual void setAppState(SCIAppSessionManager.AppState state) {
    		sclibPINVOKE.SCIAppSessionManager_setAppState(swigCPtr, (int)state);
    	}

    	/// <summary>
    	/// The same unchecked cast applies here: for example, a native 3 becomes SEARCH.
    	/// </summary>
    	public virtual SCIAppSessionManager.Tab getCurrentTab() {
    		return (SCIAppSessionManager.Tab)sclibPINVOKE.SCIAppSessionManager_getCurrentTab(swigCPtr);
    	}

    	public virtual void setCurrentTab(SCIAppSessionManager.Tab tab) {
    		sclibPINVOKE.SCIAppSessionManager_setCurrentTab(swigCPtr, (int)tab);
    	}

    	/// <summary>
    	/// The sink crosses as a native handle, and null becomes a zero handle. unsubscribe below
    	/// passes its sink the same way.
    	/// </summary>
    	public virtual void subscribe(SCIEventSink pEventSink) {
    		sclibPINVOKE.SCIAppSessionManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    	}

    	public virtual void unsubscribe(SCIEventSink pEventSink) {
    		sclibPINVOKE.SCIAppSessionManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    	}

    	/// <summary>
    	/// The bag is passed by handle, so native code works on the object that the managed bag
    	/// wraps.
    	/// </summary>
    	public virtual void addSessionStateToReportingData(SCIPropertyBag pProps) {
    		sclibPINVOKE.SCIAppSessionManager_addSessionStateToReportingData(swigCPtr, SCIPropertyBag.getCPtr(pProps));
    	}

    }
}
