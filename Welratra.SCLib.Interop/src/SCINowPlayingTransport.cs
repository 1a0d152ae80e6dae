/*
 * Exposes a native playback transport to managed code. It offers methods that build operation
 * objects for play, pause, seek, track skip, quick skip, snooze, shuffle, repeat, crossfade and
 * URI changes, query methods that report whether each control is enabled, and accessors for error
 * details and the playback state. Each method forwards the stored native handle to a matching
 * sclibPINVOKE entry. Every returned op or object wrapper is created with ownership set to true,
 * and a zero native pointer becomes null. Methods that take string arguments check for a pending
 * native exception after the call and rethrow it.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using Welratra.SCLib.Interop.Utils;

public class SCINowPlayingTransport : SCIObj {
  /// <summary>
  /// Original, non-upcast native pointer used by every call in this class; HandleRef keeps the
  /// wrapper alive for the length of each P/Invoke call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCINowPlayingTransport as the destructor delegate, so an owning wrapper releases
  /// the native transport through that entry point.
  /// </summary>
  internal SCINowPlayingTransport(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingTransport)) {
  }

  /// <summary>
  /// The base class gets the upcast pointer, and this class keeps cPtr for its own native calls;
  /// the two values can differ.
  /// </summary>
  internal SCINowPlayingTransport(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingTransport_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingTransport obj) {
    // A null wrapper is mapped to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  /// <summary>
  /// Release is deferred to the base class's marking logic; the finalizer does no native work
  /// directly.
  /// </summary>
  ~SCINowPlayingTransport() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Returns null when native code returns a zero pointer, so a caller must check for null before
  /// running the op.
  /// </summary>
  public virtual SCIOp createTogglePlayPauseOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createTogglePlayPauseOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createPlayOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPlayOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createPauseOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPauseOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isPlayPauseEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isPlayPauseEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The raw int is cast to the nested enum without validation; -1 maps to
  /// SC_PLAYPAUSE_DISPLAYSTATE_UNKNOWN.
  /// </summary>
  public virtual SCINowPlayingTransport.SCPlayPauseDisplayState getPlayPauseDisplayState() {
    SCINowPlayingTransport.SCPlayPauseDisplayState ret = (SCINowPlayingTransport.SCPlayPauseDisplayState)sclibPINVOKE.SCINowPlayingTransport_getPlayPauseDisplayState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both strings are marshaled to native code. After the op is wrapped, any pending native
  /// exception is rethrown, and the wrapper built before the throw is not returned.
  /// </summary>
  public virtual SCIOp createSeekOp(string sUnit, string sTarget) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSeekOp(swigCPtr, sUnit, sTarget);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ulSecs is unsigned, so a negative position cannot be passed to this op.
  /// </summary>
  public virtual SCIOp createSeekToTimeWithinTrackOp(uint ulSecs) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSeekToTimeWithinTrackOp(swigCPtr, ulSecs);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isSeekEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isSeekEnabled(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The current position is passed in and native code decides whether rewind is allowed there;
  /// this method stores nothing.
  /// </summary>
  public virtual bool isRewindEnabled(uint ulTrackPosInSecs) {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isRewindEnabled(swigCPtr, ulTrackPosInSecs);
    return ret;
  }

  public virtual bool isFastForwardEnabled(uint ulTrackPosInSecs) {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isFastForwardEnabled(swigCPtr, ulTrackPosInSecs);
    return ret;
  }

  public virtual SCIOp createNextTrackOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createNextTrackOp__SWIG_0(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// This overload passes bHasFullUI to a separate native entry; the parameterless overload above
  /// uses the other one.
  /// </summary>
  public virtual SCIOp createNextTrackOp(bool bHasFullUI) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createNextTrackOp__SWIG_1(swigCPtr, bHasFullUI);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createNextTrackOnRateOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createNextTrackOnRateOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isNextTrackEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isNextTrackEnabled(swigCPtr);
    return ret;
  }

  public virtual SCIOp createPrevTrackOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createPrevTrackOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isPreviousTrackEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isPreviousTrackEnabled(swigCPtr);
    return ret;
  }

  public virtual SCIOp createRewindToStartOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createRewindToStartOp(swigCPtr);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// ulPositionInSecs lets native code choose between restarting the track and moving to the
  /// previous one; this method makes no choice itself.
  /// </summary>
  public virtual SCIOp createRewindToStartOrPrevTrackOp(uint ulPositionInSecs) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createRewindToStartOrPrevTrackOp(swigCPtr, ulPositionInSecs);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// lSkipSecs is a signed int passed to native code without any range check.
  /// </summary>
  public virtual SCIOp createQuickSkipOp(int lSkipSecs) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createQuickSkipOp(swigCPtr, lSkipSecs);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// lSnoozeDuration is passed to native code unchanged; this method does no checks on it.
  /// </summary>
  public virtual SCIOp createSnoozeAlarmOp(int lSnoozeDuration) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSnoozeAlarmOp(swigCPtr, lSnoozeDuration);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// Both URI strings are marshaled to native code; a pending native exception is rethrown after
  /// the wrapper is built.
  /// </summary>
  public virtual SCIOp createSetTransportURIOp(string sURI, string sMetaDataURI) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetTransportURIOp(swigCPtr, sURI, sMetaDataURI);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Fills both the message and its identifier for error lID; the next overload fills only the
  /// message, through a separate native entry.
  /// </summary>
  public virtual void getErrorString(int lID, out string pErrorStr, out string pErrorId) {
    sclibPINVOKE.SCINowPlayingTransport_getErrorString__SWIG_0(swigCPtr, lID, out pErrorStr, out pErrorId);
  }

  public virtual void getErrorString(int lID, out string pErrorStr) {
    sclibPINVOKE.SCINowPlayingTransport_getErrorString__SWIG_1(swigCPtr, lID, out pErrorStr);
  }

  /// <summary>
  /// res is the raw ushort result of an op, passed along with sURI; any pending native exception is
  /// rethrown after the out values are set.
  /// </summary>
  public virtual void getErrorStringFromOpResultAndURI(ushort res, string sURI, out string pErrorStr, out string pErrorId) {
    sclibPINVOKE.SCINowPlayingTransport_getErrorStringFromOpResultAndURI__SWIG_0(swigCPtr, res, sURI, out pErrorStr, out pErrorId);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void getErrorStringFromOpResultAndURI(ushort res, string sURI, out string pErrorStr) {
    sclibPINVOKE.SCINowPlayingTransport_getErrorStringFromOpResultAndURI__SWIG_1(swigCPtr, res, sURI, out pErrorStr);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the message and sets pErrorId through the out parameter; the overload below returns
  /// only the message.
  /// </summary>
  public virtual string getAsynchronousErrorString(out string pErrorId) {
    string ret = sclibPINVOKE.SCINowPlayingTransport_getAsynchronousErrorString__SWIG_0(swigCPtr, out pErrorId);
    return ret;
  }

  public virtual string getAsynchronousErrorString() {
    string ret = sclibPINVOKE.SCINowPlayingTransport_getAsynchronousErrorString__SWIG_1(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Returns the native timestamp as a long, with no conversion to a DateTime.
  /// </summary>
  public virtual long getTransportEventTimestamp() {
    long ret = sclibPINVOKE.SCINowPlayingTransport_getTransportEventTimestamp(swigCPtr);
    return ret;
  }

  public virtual int getTransportErrorHttpCode() {
    int ret = sclibPINVOKE.SCINowPlayingTransport_getTransportErrorHttpCode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null, so a missing header set appears as null and not as an empty bag.
  /// </summary>
  public virtual SCIPropertyBag getTransportErrorHttpHeaders() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_getTransportErrorHttpHeaders(swigCPtr);
    SCIPropertyBag ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
    return ret;
  }

  public virtual string getTransportErrorURI() {
    string ret = sclibPINVOKE.SCINowPlayingTransport_getTransportErrorURI(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Plain cast from the native int; values outside SCNPPlaybackState are not rejected.
  /// </summary>
  public virtual SCNPPlaybackState getPlaybackState() {
    SCNPPlaybackState ret = (SCNPPlaybackState)sclibPINVOKE.SCINowPlayingTransport_getPlaybackState(swigCPtr);
    return ret;
  }

  /// <summary>
  /// bFireNPEvent is passed to native code unchanged; the reset happens entirely there.
  /// </summary>
  public virtual void resetOptimisticPlaybackState(bool bFireNPEvent) {
    sclibPINVOKE.SCINowPlayingTransport_resetOptimisticPlaybackState(swigCPtr, bFireNPEvent);
  }

  public virtual SCIOp createSetShuffleModeOp(bool bOn) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetShuffleModeOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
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

  /// <summary>
  /// The repeat mode is sent as its underlying int value, and the returned op is null when native
  /// code gives no op.
  /// </summary>
  public virtual SCIOp createSetRepeatModeOp(SCNPRepeatMode repeatMode) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetRepeatModeOp(swigCPtr, (int)repeatMode);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isRepeatEnabled() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isRepeatEnabled(swigCPtr);
    return ret;
  }

  public virtual bool isRepeatModeEnabled(SCNPRepeatMode repeatMode) {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_isRepeatModeEnabled(swigCPtr, (int)repeatMode);
    return ret;
  }

  public virtual SCNPRepeatMode getRepeatMode() {
    SCNPRepeatMode ret = (SCNPRepeatMode)sclibPINVOKE.SCINowPlayingTransport_getRepeatMode(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Both the argument and the result cross the boundary as ints, and the cast back to
  /// SCNPRepeatMode does not validate the value.
  /// </summary>
  public virtual SCNPRepeatMode getNextValidRepeatMode(SCNPRepeatMode currentRepeatMode) {
    SCNPRepeatMode ret = (SCNPRepeatMode)sclibPINVOKE.SCINowPlayingTransport_getNextValidRepeatMode(swigCPtr, (int)currentRepeatMode);
    return ret;
  }

  public virtual SCIOp createSetCrossfadeModeOp(bool bOn) {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetCrossfadeModeOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOp(cPtr, true);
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

  /// <summary>
  /// Returns the specialised SCIOpGetTrackPositionInfo wrapper instead of a plain SCIOp, or null
  /// when native code returns zero.
  /// </summary>
  public virtual SCIOpGetTrackPositionInfo createGetTrackPositionInfoOp() {
    global::System.IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createGetTrackPositionInfoOp(swigCPtr);
    SCIOpGetTrackPositionInfo ret = (cPtr == global::System.IntPtr.Zero) ? null : new SCIOpGetTrackPositionInfo(cPtr, true);
    return ret;
  }

  /// <summary>
  /// The status result and the out string come from the same native call; this differs from
  /// SCINowPlayingSource.getTrackURI, which returns the string directly.
  /// </summary>
  public virtual SCRet getTrackURI(out string pTrackURI) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingTransport_getTrackURI(swigCPtr, out pTrackURI);
    return ret;
  }

  public virtual SCRet getAvtURI(out string pAvtURI) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingTransport_getAvtURI(swigCPtr, out pAvtURI);
    return ret;
  }

  public virtual bool hasMusic() {
    bool ret = sclibPINVOKE.SCINowPlayingTransport_hasMusic(swigCPtr);
    return ret;
  }

  public virtual int getCurrentTrackDuration() {
    int ret = sclibPINVOKE.SCINowPlayingTransport_getCurrentTrackDuration(swigCPtr);
    return ret;
  }

  public virtual string getContainerDisplayName() {
    string ret = sclibPINVOKE.SCINowPlayingTransport_getContainerDisplayName(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The numeric values must match the ints that native code returns, because
  /// getPlayPauseDisplayState casts the raw int straight to this enum.
  /// </summary>
  public enum SCPlayPauseDisplayState {
    SC_PLAYPAUSE_DISPLAYSTATE_UNKNOWN = -1,
    SC_PLAYPAUSE_DISPLAYSTATE_PLAY = 0,
    SC_PLAYPAUSE_DISPLAYSTATE_PAUSE = 1,
    SC_PLAYPAUSE_DISPLAYSTATE_STOP = 2
  }

  /// <summary>
  /// Same pattern as createSetTransportURIOp: marshal both strings, wrap a non-zero pointer, and
  /// then rethrow any pending native exception.
  /// </summary>
  public virtual SCIOp createSetNextContentOp(string sURI, string sMetaDataURI) {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingTransport_createSetNextContentOp(swigCPtr, sURI, sMetaDataURI);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
