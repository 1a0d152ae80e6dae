/*
 * Gives managed code access to the native notification store: it lists notifications filtered by
 * read state and visibility, looks one up by id, and registers or removes event sinks. Results
 * come back as wrappers that own their native pointers, or as null when the native side returns a
 * zero pointer. The constructors and finalizer pass lifetime handling to the base class through
 * delete_SCINotificationManager.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;

  public class SCINotificationManager : SCIObj {
    private HandleRef swigCPtr;

    internal SCINotificationManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINotificationManager)) {
    }

    internal SCINotificationManager(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINotificationManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCINotificationManager obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCINotificationManager() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// Both filters are cast to int before the call; for example, NOTIFICATION_STATE_UNREAD with
    /// NOTIFICATION_VISIBILITY_BOTH sends 2 and 12.
    /// </summary>
    public virtual SCIEnumerator getNotifications(Welratra.SCLib.Interop.NotificationState eStates, Welratra.SCLib.Interop.NotificationVisibility eVisibilities) {
      IntPtr cPtr = sclibPINVOKE.SCINotificationManager_getNotifications(swigCPtr, (int)eStates, (int)eVisibilities);
      SCIEnumerator ret = (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
      return ret;
    }

    public virtual SCINotification getNotification(uint nId) {
      IntPtr cPtr = sclibPINVOKE.SCINotificationManager_getNotification(swigCPtr, nId);
      // Returns null when the native lookup for nId yields a zero pointer; otherwise it returns an
      // owning SCINotification.
      SCINotification ret = (cPtr == IntPtr.Zero) ? null : new SCINotification(cPtr, true);
      return ret;
    }

    public virtual void subscribe(SCIEventSink pEventSink) {
      // A null sink reaches native code as a zero pointer through SCIEventSink.getCPtr, and no
      // pending-exception check follows this call.
      sclibPINVOKE.SCINotificationManager_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

    public virtual void unsubscribe(SCIEventSink pEventSink) {
      sclibPINVOKE.SCINotificationManager_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
    }

  }

}
