/*
 * Wraps a native app-reporting object so managed code can report analytics events, view opening,
 * closing and focus, user interactions, durations and display-path state. Each method forwards to
 * a matching sclibPINVOKE entry point and passes swigCPtr as the first argument. Enum arguments
 * cross as their int values, and property bags cross as native handles obtained through
 * SCIPropertyBag.getCPtr. Methods that test SWIGPendingException after the call rethrow, in
 * managed code, any exception the native side recorded during that call. setTestPoint hands a
 * SCIAppReportingTestPoint handle to the native object.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIAppReporting : SCIObj {
    	/// <summary>
    	/// Native pointer as this class sees it. Wrapping it in a HandleRef keeps this wrapper
    	/// reachable until a native call that receives it returns, so the finalizer cannot run
    	/// during the call.
    	/// </summary>
    	private HandleRef swigCPtr;

    	/// <summary>
    	/// Supplies delete_SCIAppReporting as the destructor delegate that is handed to the base
    	/// constructor.
    	/// </summary>
    	internal SCIAppReporting(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIAppReporting)) {
    	}

    	/// <summary>
    	/// The base receives the pointer after SCIAppReporting_SWIGUpcast has converted it, while
    	/// swigCPtr keeps the unconverted pointer. Calls made by this class use swigCPtr, not the
    	/// base's pointer.
    	/// </summary>
    	internal SCIAppReporting(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIAppReporting_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	/// <summary>
    	/// A null wrapper becomes a zero handle, so a native method given no object receives a null
    	/// pointer instead of causing a managed null dereference.
    	/// </summary>
    	internal static HandleRef getCPtr(SCIAppReporting obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      /// <summary>
      /// Returns the unconverted pointer held in swigCPtr, not the upcast one given to the base.
      /// </summary>
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      /// <summary>
      /// The finalizer only defers to MarkObjectToBeFreed; what happens to the native object is
      /// left to the base class.
      /// </summary>
      ~SCIAppReporting() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
      /// <summary>
      /// Values cross to native code as ints by position: APPLICATION_LAUNCH is 0 and
      /// LONG_ITQ_EVENT is 1, so reordering or inserting members changes what the native side
      /// receives.
      /// </summary>
      public enum SCPerformanceMetric {
        APPLICATION_LAUNCH,
        LONG_ITQ_EVENT,
      }
      /// <summary>
      /// Sent by position as well: TAP is 0, DOUBLE_TAP is 1 and SWIPE is 4.
      /// </summary>
      public enum SCInteractionID {
        TAP,
        DOUBLE_TAP,
        LONG_PRESS,
        FORCE_PRESS,
        SWIPE,
        EXTERNAL,
        ACTIVATED,
        DEACTIVATED,
        IGNORED,
      }
      /// <summary>
      /// Positions run from NONE at 0 and ABOUT at 1 up to SERVICE_POPUP at 52. A new member must
      /// be appended where the native side expects it, or every later view number shifts.
      /// </summary>
      public enum SCViewID {
        NONE,
        ABOUT,
        ADD_MUSIC_SERVICES,
        ALARMS,
        BROWSE,
        BROWSE_CONTAINER,
        BROWSE_ROOT,
        BANNER_VOICE_SERVICES,
        BANNER_WELRATRA_FAVORITES,
        COLLAPSED_QUEUE,
        EDIT_AREA,
        EDIT_ROOMS,
        EXPANDED_QUEUE,
        GROUP_VOLUME,
        NOW_PLAYING_SETTINGS,
        HOMESCREEN,
        INFOVIEW,
        LIMITED_CONNECTIVITY,
        LOCKSCREEN,
        MAIN_MENU,
        MINI_PLAYER,
        MORE_MENU,
        MUSIC_MENU,
        NOTIFICATIONS,
        NOW_PLAYING,
        QUEUE,
        ROOMS,
        SEARCH,
        SEARCH_BOX,
        SEARCH_HISTORY,
        SETTINGS,
        SETTINGS_PAGE,
        WELRATRA_FAVORITES,
        WIDGET,
        WIZARD,
        HELP,
        HOME_TAB,
        BROWSE_TAB,
        ROOMS_TAB,
        SEARCH_TAB,
        NEW_SEARCH_TAB,
        SETTINGS_TAB,
        RECENTLY_PLAYED,
        POPUP_ALERT,
        RATE_APP_ALERT,
        HERO_VIEW,
        HERO_TEXT_VIEW,
        NEW_BROWSE_VIEW,
        SYSTEM_STATUS_TRAY,
        HELP_SHEET,
        LANDING_PAGE,
        INBOX,
        SERVICE_POPUP,
      }
      /// <summary>
      /// VC_NONE is 0, VC_PLAY is 1 and VC_SHOW_ALARMS is 36. These numbers are what interaction
      /// sends as componentId.
      /// </summary>
      public enum SCViewComponentID {
        VC_NONE,
        VC_PLAY,
        VC_PAUSE,
        VC_VOLUME,
        VC_MUTE,
        VC_NEXT,
        VC_PREV,
        VC_SEEK,
        VC_QUICKSKIP,
        VC_SEARCH,
        VC_FAVORITES,
        VC_PEEK,
        VC_RATINGS,
        VC_ROOM,
        VC_PAUSE_ALL,
        VC_SELECT_ALL,
        VC_UNSELECT_ALL,
        VC_SEARCH_MORE,
        VC_NIGHT_MODE,
        VC_TV_DIALOG_ENH,
        VC_LOCKSCREEN,
        VC_APP_SHORTCUTS,
        VC_NOTIFICATIONS,
        VC_INFOVIEW_OPEN,
        VC_INFOVIEW_MORE,
        VC_ALARM_SNOOZE,
        VC_ALARM_DISMISS,
        VC_ALARM_MUTE_HH,
        VC_ALARM_OPEN_ALERT,
        VC_RATING_NO_THANKS,
        VC_RATING_REMIND_ME_LATER,
        VC_RATING_RATE_WELRATRA,
        VC_BANNER_DISMISS,
        VC_BANNER_ACTION,
        VC_HERO_MORE,
        VC_HERO_LESS,
        VC_SHOW_ALARMS,
      }
    	public virtual bool isAppReportingEnabled() {
    		return sclibPINVOKE.SCIAppReporting_isAppReportingEnabled(swigCPtr);
    	}

    	/// <summary>
    	/// A null pProperties is passed as a zero handle. After the native call, any exception it
    	/// recorded is thrown here.
    	/// </summary>
    	public virtual void reportEventWithProps(string category, string eventName, SCIPropertyBag pProperties) {
    		sclibPINVOKE.SCIAppReporting_reportEventWithProps(swigCPtr, category, eventName, SCIPropertyBag.getCPtr(pProperties));
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual void background() {
    		sclibPINVOKE.SCIAppReporting_background(swigCPtr);
    	}

    	public virtual void foreground() {
    		sclibPINVOKE.SCIAppReporting_foreground(swigCPtr);
    	}

    	/// <summary>
    	/// metric is passed as its int, and milliseconds is passed unchanged, with no range check
    	/// on the managed side.
    	/// </summary>
    	public virtual void duration(SCIAppReporting.SCPerformanceMetric metric, int milliseconds, SCIPropertyBag pBag) {
    		sclibPINVOKE.SCIAppReporting_duration(swigCPtr, (int)metric, milliseconds, SCIPropertyBag.getCPtr(pBag));
    	}

    	/// <summary>
    	/// The pending-exception check runs before ret is returned, so if the native side recorded
    	/// an error, its return value is discarded and the exception is thrown instead.
    	/// </summary>
    	public virtual int durationMeasurement(SWIGTYPE_p_SCIElapsedTimeMeasurement timeMeasurement, string sEventCategory, string sEventContext) {
    		int ret = sclibPINVOKE.SCIAppReporting_durationMeasurement(swigCPtr, SWIGTYPE_p_SCIElapsedTimeMeasurement.getCPtr(timeMeasurement), sEventCategory, sEventContext);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    		return ret;
    	}

    	/// <summary>
    	/// viewId is sent as its int, and the width, height and position values are forwarded
    	/// unchanged.
    	/// </summary>
    	public virtual void viewPropChange(SCIAppReporting.SCViewID viewId, int width, int height, int xPos, int yPos) {
    		sclibPINVOKE.SCIAppReporting_viewPropChange(swigCPtr, (int)viewId, width, height, xPos, yPos);
    	}

    	/// <summary>
    	/// The three viewOpen overloads reach separate entry points, __SWIG_0, __SWIG_1 and
    	/// __SWIG_2, according to argument count. Only the two that take a context string check for
    	/// a pending exception.
    	/// </summary>
    	public virtual void viewOpen(SCIAppReporting.SCViewID viewId) {
    		sclibPINVOKE.SCIAppReporting_viewOpen__SWIG_0(swigCPtr, (int)viewId);
    	}

    	public virtual void viewOpen(SCIAppReporting.SCViewID viewId, string context) {
    		sclibPINVOKE.SCIAppReporting_viewOpen__SWIG_1(swigCPtr, (int)viewId, context);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual void viewOpen(SCIAppReporting.SCViewID viewId, string context, SCIPropertyBag pProperties) {
    		sclibPINVOKE.SCIAppReporting_viewOpen__SWIG_2(swigCPtr, (int)viewId, context, SCIPropertyBag.getCPtr(pProperties));
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	/// <summary>
    	/// The two viewClose overloads map to __SWIG_0 and __SWIG_1. Neither one checks for a
    	/// pending exception.
    	/// </summary>
    	public virtual void viewClose(SCIAppReporting.SCViewID viewId) {
    		sclibPINVOKE.SCIAppReporting_viewClose__SWIG_0(swigCPtr, (int)viewId);
    	}

    	public virtual void viewClose(SCIAppReporting.SCViewID viewId, SCIPropertyBag pProperties) {
    		sclibPINVOKE.SCIAppReporting_viewClose__SWIG_1(swigCPtr, (int)viewId, SCIPropertyBag.getCPtr(pProperties));
    	}

    	public virtual void updateScreenResolution(int width, int height) {
    		sclibPINVOKE.SCIAppReporting_updateScreenResolution(swigCPtr, width, height);
    	}

    	public virtual void focus(SCIAppReporting.SCViewID viewId) {
    		sclibPINVOKE.SCIAppReporting_focus(swigCPtr, (int)viewId);
    	}

    	/// <summary>
    	/// All three enums go as ints. For example, a DOUBLE_TAP on VC_PLAY in NOW_PLAYING sends 1,
    	/// 24 and 1.
    	/// </summary>
    	public virtual void interaction(SCIAppReporting.SCInteractionID interactionId, SCIAppReporting.SCViewID viewId, SCIAppReporting.SCViewComponentID componentId) {
    		sclibPINVOKE.SCIAppReporting_interaction(swigCPtr, (int)interactionId, (int)viewId, (int)componentId);
    	}

    	public virtual void searchingTimeout(string rssi) {
    		sclibPINVOKE.SCIAppReporting_searchingTimeout(swigCPtr, rssi);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	/// <summary>
    	/// The name string comes straight from native code, and no pending-exception check follows
    	/// the call.
    	/// </summary>
    	public virtual string getViewName(SCIAppReporting.SCViewID viewId) {
    		return sclibPINVOKE.SCIAppReporting_getViewName(swigCPtr, (int)viewId);
    	}

    	/// <summary>
    	/// This setter and getIsInitialDisplaySettingsRoot form a pair that crosses to native code
    	/// as a bool.
    	/// </summary>
    	public virtual void setIsInitialDisplaySettingsRoot(bool value) {
    		sclibPINVOKE.SCIAppReporting_setIsInitialDisplaySettingsRoot(swigCPtr, value);
    	}

    	public virtual bool getIsInitialDisplaySettingsRoot() {
    		return sclibPINVOKE.SCIAppReporting_getIsInitialDisplaySettingsRoot(swigCPtr);
    	}

    	/// <summary>
    	/// Here the getter comes before its setter, setIsInitialDisplaySystemTab.
    	/// </summary>
    	public virtual bool getIsInitialDisplaySystemTab() {
    		return sclibPINVOKE.SCIAppReporting_getIsInitialDisplaySystemTab(swigCPtr);
    	}

    	public virtual void setIsInitialDisplaySystemTab(bool value) {
    		sclibPINVOKE.SCIAppReporting_setIsInitialDisplaySystemTab(swigCPtr, value);
    	}

    	/// <summary>
    	/// A separate entry point from setDisplayPathForReuse. Each has its own getter, and both
    	/// rethrow any exception recorded by the native call.
    	/// </summary>
    	public virtual void setDisplayPath(string displayPath) {
    		sclibPINVOKE.SCIAppReporting_setDisplayPath(swigCPtr, displayPath);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual string getDisplayPath() {
    		return sclibPINVOKE.SCIAppReporting_getDisplayPath(swigCPtr);
    	}

    	public virtual void setDisplayPathForReuse(string displayPath) {
    		sclibPINVOKE.SCIAppReporting_setDisplayPathForReuse(swigCPtr, displayPath);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual string getDisplayPathForReuse() {
    		return sclibPINVOKE.SCIAppReporting_getDisplayPathForReuse(swigCPtr);
    	}

    	public virtual bool getIsDisplayTracked() {
    		return sclibPINVOKE.SCIAppReporting_getIsDisplayTracked(swigCPtr);
    	}

    	/// <summary>
    	/// The overload with a path goes to __SWIG_0 and checks for a pending exception. The
    	/// bool-only overload below goes to __SWIG_1 and does not check.
    	/// </summary>
    	public virtual void displayObtainedFocus(bool bReuseDisplayPath, string displayPath) {
    		sclibPINVOKE.SCIAppReporting_displayObtainedFocus__SWIG_0(swigCPtr, bReuseDisplayPath, displayPath);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual void displayObtainedFocus(bool bReuseDisplayPath) {
    		sclibPINVOKE.SCIAppReporting_displayObtainedFocus__SWIG_1(swigCPtr, bReuseDisplayPath);
    	}

    	/// <summary>
    	/// hiddenDeviceSN is passed as given. The parameterless overload below reaches __SWIG_1 and
    	/// skips the exception check.
    	/// </summary>
    	public virtual void displayLostFocus(string hiddenDeviceSN) {
    		sclibPINVOKE.SCIAppReporting_displayLostFocus__SWIG_0(swigCPtr, hiddenDeviceSN);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    	}

    	public virtual void displayLostFocus() {
    		sclibPINVOKE.SCIAppReporting_displayLostFocus__SWIG_1(swigCPtr);
    	}

    	/// <summary>
    	/// A null testPoint is passed as a zero handle through SCIAppReportingTestPoint.getCPtr.
    	/// </summary>
    	public virtual void setTestPoint(SCIAppReportingTestPoint testPoint) {
    		sclibPINVOKE.SCIAppReporting_setTestPoint(swigCPtr, SCIAppReportingTestPoint.getCPtr(testPoint));
    	}

    }
}
