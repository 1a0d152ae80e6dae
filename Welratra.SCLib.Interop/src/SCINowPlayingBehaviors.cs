/*
 * Wraps a native now-playing behaviors object and forwards each setter and query straight to a
 * native call on swigCPtr.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCINowPlayingBehaviors : SCIObj {
  private HandleRef swigCPtr;

  internal SCINowPlayingBehaviors(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCINowPlayingBehaviors) {
  }

  /// <summary>
  /// The base class receives the pointer converted by SCINowPlayingBehaviors_SWIGUpcast and handles
  /// ownership and registration, while this class keeps the unconverted pointer for its own native
  /// calls.
  /// </summary>
  internal SCINowPlayingBehaviors(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingBehaviors_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingBehaviors obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

   public override IntPtr getNativeCPtr() { 
     return swigCPtr.Handle; 
   }

  ~SCINowPlayingBehaviors() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    // Adds nothing here; releasing the native object is left entirely to the base class.
    base.MarkObjectToBeFreed();
  }

  public enum BehaviorType {
    /// <summary>
    /// The members take their default values, 0 and 1, which setBehavior casts to int for the
    /// native call.
    /// </summary>
    BEHAVIOR_UNKNOWN,
    BEHAVIOR_QUICKSKIP
  }

  public virtual void setBehavior(SCINowPlayingBehaviors.BehaviorType behaviorType, string rgchValue) {
    sclibPINVOKE.SCINowPlayingBehaviors_setBehavior(swigCPtr, (int)behaviorType, rgchValue);
  }

  public virtual bool supportsQuickSkip() {
    // Each getter returns the native result unchanged; nothing is cached in managed code.
    bool ret = sclibPINVOKE.SCINowPlayingBehaviors_supportsQuickSkip(swigCPtr);
    return ret;
  }

  public virtual bool isQuickSkipForwardEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingBehaviors_isQuickSkipForwardEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isQuickSkipBackwardEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingBehaviors_isQuickSkipBackwardEnabled(swigCPtr);
    return ret;
  }

  public virtual int getForwardSkipSeconds() {
    int ret = sclibPINVOKE.SCINowPlayingBehaviors_getForwardSkipSeconds(swigCPtr);
    return ret;
  }

  public virtual int getBackwardSkipSeconds() {
    int ret = sclibPINVOKE.SCINowPlayingBehaviors_getBackwardSkipSeconds(swigCPtr);
    return ret;
  }

}

}
