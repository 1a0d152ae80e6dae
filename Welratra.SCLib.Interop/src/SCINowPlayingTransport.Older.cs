/*
 * Controls playback and reports its state for the now-playing transport. Control is split between
 * create...Op methods and query methods. A create method returns an SCIOp, or a more specific op
 * type, that owns a new native object. The query methods are the is... and get... calls. Nothing
 * in this class runs an op itself. Shuffle, repeat and crossfade each follow the same pattern: an
 * op that sets the mode, an is...Enabled check and a getter for the current value. Methods that
 * take string arguments rethrow any exception that native code left pending.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCINowPlayingTransport : SCIObj {
  private HandleRef swigCPtr;

  internal SCINowPlayingTransport(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingTransport)) {}
  internal SCINowPlayingTransport(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingTransport_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingTransport obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	 return swigCPtr.Handle;
  }

  ~SCINowPlayingTransport() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	 base.MarkObjectToBeFreed();
  }

  public virtual SCIOp createTogglePlayPauseOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createTogglePlayPauseOp(swigCPtr);
    // Each create method returns a fresh owning wrapper. A zero native pointer becomes null, so
    // callers must check the result before using the op.
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createPlayOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPlayOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createPauseOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPauseOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isPlayPauseEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isPlayPauseEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The order of the members fixes their values at 0, 1 and 2. These must match the integers that
  /// native getPlayPauseDisplayState returns, because the result is cast directly.
  /// </summary>
  public enum SCPlayPauseDisplayState {
    SC_PLAYPAUSE_DISPLAYSTATE_PLAY,
    SC_PLAYPAUSE_DISPLAYSTATE_PAUSE,
    SC_PLAYPAUSE_DISPLAYSTATE_STOP
  }

  public virtual SCINowPlayingTransport.SCPlayPauseDisplayState getPlayPauseDisplayState() {
    SCINowPlayingTransport.SCPlayPauseDisplayState ret = (SCINowPlayingTransport.SCPlayPauseDisplayState)sclibPINVOKE.SCINowPlayingTransport_getPlayPauseDisplayState(swigCPtr);
    return ret;
  }

  public virtual SCIOp createSeekOp(string sUnit, string sTarget) {
    // Both strings are passed to native code as given. A native exception recorded during the call
    // is rethrown only after the result is wrapped, so on failure the op wrapper is discarded.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSeekOp(swigCPtr, sUnit, sTarget);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual SCIOp createSeekToTimeWithinTrackOp(uint ulSecs) {
    // The target is a whole number of seconds in a uint, so negative values cannot be expressed.
    // For example, an offset of 1:30 is passed as 90.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSeekToTimeWithinTrackOp(swigCPtr, ulSecs);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isSeekEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isSeekEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isRewindEnabled(uint ulTrackPosInSecs) {
    // The caller supplies the position instead of this method reading it, so the answer is only as
    // current as the value passed in.
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isRewindEnabled(swigCPtr, ulTrackPosInSecs);
    return ret;
  }

  public virtual bool isFastForwardEnabled(uint ulTrackPosInSecs) {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isFastForwardEnabled(swigCPtr, ulTrackPosInSecs);
    return ret;
  }

  public virtual SCIOp createNextTrackOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createNextTrackOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createNextTrackOnRateOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createNextTrackOnRateOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isNextTrackEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isNextTrackEnabled(swigCPtr);
    return ret;
  }

  public virtual SCIOp createPrevTrackOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPrevTrackOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isPreviousTrackEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isPreviousTrackEnabled(swigCPtr);
    return ret;
  }

  public virtual SCIOp createRewindToStartOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createRewindToStartOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createRewindToStartOrPrevTrackOp(uint ulPositionInSecs) {
    // As with isRewindEnabled, the caller passes the position in seconds. Native code decides
    // which of the two actions the op performs.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createRewindToStartOrPrevTrackOp(swigCPtr, ulPositionInSecs);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetNextContentOp(string sURI, string sMetaDataURI) {
    // Both strings are passed to native code as given, and any exception that native code records
    // is rethrown below.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetNextContentOp(swigCPtr, sURI, sMetaDataURI);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void getErrorString(int lID, out string pErrorStr) {
    // Writes the text through the out parameter and returns no status code, so the caller cannot
    // tell from this call alone whether lID was recognised.
    sclibPINVOKE.SCINowPlayingTransport_getErrorString(swigCPtr, lID, out pErrorStr);
  }

  public virtual void getErrorStringFromOpResultAndURI(ushort res, string sURI, out string pErrorStr) {
    // res is a ushort op result and is passed together with a URI. Unlike getErrorString, this
    // overload rethrows a pending native exception.
    sclibPINVOKE.SCINowPlayingTransport_getErrorStringFromOpResultAndURI(swigCPtr, res, sURI, out pErrorStr);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getAsynchronousErrorString() {
    string ret = sclibPINVOKE.SCINowPlayingTransport_getAsynchronousErrorString(swigCPtr);
    return ret;
  }

  public virtual SCNPPlaybackState getPlaybackState() {
    // The native integer is cast to SCNPPlaybackState without any range check.
    SCNPPlaybackState ret = (SCNPPlaybackState)sclibPINVOKE.SCINowPlayingTransport_getPlaybackState(swigCPtr);
    return ret;
  }

  public virtual SCIOp createSetShuffleModeOp(bool bOn) {
    // bOn is the wanted state, not a toggle. By contrast, createTogglePlayPauseOp takes no
    // argument.
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetShuffleModeOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isShuffleEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isShuffleEnabled(swigCPtr);
    return ret;
  }

  public virtual bool getShuffleMode() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_getShuffleMode(swigCPtr);
    return ret;
  }

  public virtual SCIOp createSetRepeatModeOp(bool bOn) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetRepeatModeOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isRepeatEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isRepeatEnabled(swigCPtr);
    return ret;
  }

  public virtual bool getRepeatMode() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_getRepeatMode(swigCPtr);
    return ret;
  }

  public virtual SCIOp createSetCrossfadeModeOp(bool bOn) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetCrossfadeModeOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isCrossfadeEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isCrossfadeEnabled(swigCPtr);
    return ret;
  }

  public virtual bool getCrossfadeMode() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_getCrossfadeMode(swigCPtr);
    return ret;
  }

  public virtual bool isTrackPositionInfoAvailable() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isTrackPositionInfoAvailable(swigCPtr);
    return ret;
  }

  public virtual SCIOpGetTrackPositionInfo createGetTrackPositionInfoOp() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createGetTrackPositionInfoOp(swigCPtr);
    // The result is wrapped as SCIOpGetTrackPositionInfo rather than the general SCIOp, with the
    // same rule that a zero pointer gives null.
    SCIOpGetTrackPositionInfo ret = (cPtr == IntPtr.Zero) ? null : new SCIOpGetTrackPositionInfo(cPtr, true);
    return ret;
  }

  public virtual SCRet getTrackURI(out string pTrackURI) {
    // The URI comes back through the out parameter, together with an SCRet status cast from the
    // native integer.
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingTransport_getTrackURI(swigCPtr, out pTrackURI);
    return ret;
  }

  public virtual bool hasMusic() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_hasMusic(swigCPtr);
    return ret;
  }

  public virtual int getCurrentTrackDuration() {
    // The value is returned as a signed int straight from the native call, and no unit conversion
    // is done here.
    int ret = sclibPINVOKE.SCINowPlayingTransport_getCurrentTrackDuration(swigCPtr);
    return ret;
  }

}

}
