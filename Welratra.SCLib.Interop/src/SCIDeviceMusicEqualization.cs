/*
 * Wraps a native music-equalization object so managed code can read and change its balance,
 * treble, bass, subwoofer, crossover, TV dialog and delay, surround, night mode and height-channel
 * settings. Every instance method after the lifetime plumbing forwards to a matching sclibPINVOKE
 * entry point, with the stored native handle as the first argument. Results come back unchanged.
 * Settings can be changed directly through the set and reset methods. The create…Op methods
 * instead return an SCIOp wrapper built with cMemoryOwn true. The constructor gives SCIObj an
 * upcast pointer and a destructor delegate, and the finalizer defers to the base class.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIDeviceMusicEqualization : SCIObj {
  /// <summary>
  /// Holds this class's own native pointer, not the upcast one given to the base. HandleRef keeps
  /// this wrapper reachable for the length of each P/Invoke call, so the finalizer cannot run in
  /// the middle of a native call.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIDeviceMusicEqualization as the destructor delegate and passes cMemoryOwn
  /// through to the next constructor unchanged.
  /// </summary>
  internal SCIDeviceMusicEqualization(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIDeviceMusicEqualization)) {}

  /// <summary>
  /// The base receives the pointer after SWIGUpcast converts it to the base type, while swigCPtr
  /// keeps the original cPtr. The two may differ, so every call made from this class goes through
  /// swigCPtr.
  /// </summary>
  internal SCIDeviceMusicEqualization(IntPtr cPtr, bool cMemoryOwn, SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceMusicEqualization_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this object to native code. A null wrapper maps to a zero handle, so
  /// native code receives a null pointer instead of the call throwing here.
  /// </summary>
  internal static HandleRef getCPtr(SCIDeviceMusicEqualization obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Returns the derived pointer, not the upcast one held by the base.
  /// </summary>
  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// The finalizer frees nothing itself; it only hands off to MarkObjectToBeFreed.
  /// </summary>
  ~SCIDeviceMusicEqualization() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// A null sink reaches native code as a zero pointer via SCIEventSink.getCPtr; unsubscribe does
  /// the same.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDeviceMusicEqualization_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDeviceMusicEqualization_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  /// <summary>
  /// Returns null when native code gives back a zero pointer. Otherwise the SCIOp is constructed
  /// with cMemoryOwn true. createRefreshCacheOp and every createSet…Op below wrap their results the
  /// same way.
  /// </summary>
  public virtual SCIOp createResetAllOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createResetAllOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// The reset methods return nothing, unlike createResetAllOp, which returns an SCIOp instead.
  /// </summary>
  public virtual void resetBasicEq() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetBasicEq(swigCPtr);
  }

  public virtual void resetSubEq() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetSubEq(swigCPtr);
  }

  public virtual void resetTVDialog() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetTVDialog(swigCPtr);
  }

  public virtual void resetSurround() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetSurround(swigCPtr);
  }

  public virtual void resetHeightChannelLevel() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetHeightChannelLevel(swigCPtr);
  }

  public virtual SCIOp createRefreshCacheOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createRefreshCacheOp(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// Like every getter here, the answer comes from native code on each call. This wrapper caches
  /// nothing, since swigCPtr is its only instance field.
  /// </summary>
  public virtual bool isValid() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_isValid(swigCPtr);
  }

  public virtual int getLeftRightBalanceLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getLeftRightBalanceLevel(swigCPtr);
  }

  /// <summary>
  /// The level goes to native code unchanged. Nothing in this wrapper clamps it against
  /// MIN_BALANCE_LEVEL or MAX_BALANCE_LEVEL, and the other int setters likewise pass their values
  /// through unchecked.
  /// </summary>
  public virtual void setLeftRightBalanceLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setLeftRightBalanceLevel(swigCPtr, arg0);
  }

  public virtual bool getLoudnessBoost() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getLoudnessBoost(swigCPtr);
  }

  public virtual void setLoudnessBoost(bool arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setLoudnessBoost(swigCPtr, arg0);
  }

  public virtual int getTrebleLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getTrebleLevel(swigCPtr);
  }

  public virtual void setTrebleLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setTrebleLevel(swigCPtr, arg0);
  }

  public virtual int getBassLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getBassLevel(swigCPtr);
  }

  public virtual void setBassLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setBassLevel(swigCPtr, arg0);
  }

  public virtual int getSubGain() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSubGain(swigCPtr);
  }

  public virtual void setSubGain(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubGain(swigCPtr, arg0);
  }

  public virtual int getCrossover() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getCrossover(swigCPtr);
  }

  public virtual void setCrossover(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setCrossover(swigCPtr, arg0);
  }

  public virtual int getCrossoverIndex() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getCrossoverIndex(swigCPtr);
  }

  public virtual void setCrossoverIndex(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setCrossoverIndex(swigCPtr, arg0);
  }

  /// <summary>
  /// Returns null for a zero native pointer. Otherwise the string array is constructed with
  /// cMemoryOwn true, like the SCIOp results.
  /// </summary>
  public virtual SCIStringArray getCrossoverIndexLabels() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_getCrossoverIndexLabels(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
  }

  /// <summary>
  /// The string is produced by the P/Invoke marshalling. No pending native exception is checked
  /// after this call.
  /// </summary>
  public virtual string getRecommendedTitle() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getRecommendedTitle(swigCPtr);
  }

  /// <summary>
  /// Both shouldShow methods are answered by native code; this class keeps no display state of its
  /// own.
  /// </summary>
  public virtual bool shouldShowCrossoverAdjust() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_shouldShowCrossoverAdjust(swigCPtr);
  }

  public virtual bool shouldShowBalance() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_shouldShowBalance(swigCPtr);
  }

  public virtual bool getSubPolarity() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSubPolarity(swigCPtr);
  }

  public virtual void setSubPolarity(bool bInverted) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubPolarity(swigCPtr, bInverted);
  }

  public virtual bool getSubEnabled() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSubEnabled(swigCPtr);
  }

  public virtual void setSubEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubEnabled(swigCPtr, bEnabled);
  }

  public virtual bool getTVDialogEnhancement() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getTVDialogEnhancement(swigCPtr);
  }

  public virtual void setTVDialogEnhancement(bool bEnhanced) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setTVDialogEnhancement(swigCPtr, bEnhanced);
  }

  public virtual int getTVAudioDelay() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getTVAudioDelay(swigCPtr);
  }

  /// <summary>
  /// lLevel is forwarded as is, with no check against MIN_TV_AUDIO_DELAY or MAX_TV_AUDIO_DELAY.
  /// </summary>
  public virtual void setTVAudioDelay(int lLevel) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setTVAudioDelay(swigCPtr, lLevel);
  }

  public virtual int getSurroundLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSurroundLevel(swigCPtr);
  }

  public virtual void setSurroundLevel(int lLevel) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSurroundLevel(swigCPtr, lLevel);
  }

  public virtual int getMusicSurroundLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getMusicSurroundLevel(swigCPtr);
  }

  public virtual void setMusicSurroundLevel(int lLevel) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setMusicSurroundLevel(swigCPtr, lLevel);
  }

  public virtual bool getSurroundEnabled() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSurroundEnabled(swigCPtr);
  }

  public virtual void setSurroundEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSurroundEnabled(swigCPtr, bEnabled);
  }

  public virtual int getSurroundMode() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getSurroundMode(swigCPtr);
  }

  /// <summary>
  /// The mode is a plain int, and this wrapper defines no names or range for its values.
  /// </summary>
  public virtual void setSurroundMode(int lMode) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSurroundMode(swigCPtr, lMode);
  }

  public virtual int getLeftRearDelay() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getLeftRearDelay(swigCPtr);
  }

  public virtual void setLeftRearDelay(int lDelay) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setLeftRearDelay(swigCPtr, lDelay);
  }

  public virtual int getRightRearDelay() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getRightRearDelay(swigCPtr);
  }

  public virtual void setRightRearDelay(int lDelay) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setRightRearDelay(swigCPtr, lDelay);
  }

  public virtual bool getNightMode() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getNightMode(swigCPtr);
  }

  public virtual void setNightMode(bool bEnabled) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setNightMode(swigCPtr, bEnabled);
  }

  public virtual int getHeightChannelLevel() {
    return sclibPINVOKE.SCIDeviceMusicEqualization_getHeightChannelLevel(swigCPtr);
  }

  public virtual void setHeightChannelLevel(int lLevel) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setHeightChannelLevel(swigCPtr, lLevel);
  }

  /// <summary>
  /// Returns an SCIOp, or null on a zero native pointer, rather than returning nothing as
  /// setLeftRightBalanceLevel does. The three createSet…Op methods below follow the same shape.
  /// </summary>
  public virtual SCIOp createSetLeftRightBalanceLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetLeftRightBalanceLevelOp(swigCPtr, lLevel);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOp createSetLoudnessBoostOp(bool bOn) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetLoudnessBoostOp(swigCPtr, bOn);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOp createSetTrebleLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetTrebleLevelOp(swigCPtr, lLevel);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  public virtual SCIOp createSetBassLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetBassLevelOp(swigCPtr, lLevel);
    return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
  }

  /// <summary>
  /// These limits are read from native code once, during static initialization of this class, and
  /// are never refreshed. The native library must therefore be callable at that point, and later
  /// native-side changes are not seen.
  /// </summary>
  public static readonly int MAX_BALANCE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_BALANCE_LEVEL_get();
  public static readonly int MIN_BALANCE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_BALANCE_LEVEL_get();
  public static readonly int MAX_TREBLE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_TREBLE_LEVEL_get();
  public static readonly int MIN_TREBLE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_TREBLE_LEVEL_get();
  public static readonly int MAX_BASS_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_BASS_LEVEL_get();
  public static readonly int MIN_BASS_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_BASS_LEVEL_get();
  public static readonly int MAX_SUB_GAIN = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_SUB_GAIN_get();
  public static readonly int MIN_SUB_GAIN = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_SUB_GAIN_get();
  public static readonly int MAX_TV_AUDIO_DELAY = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_TV_AUDIO_DELAY_get();
  public static readonly int MIN_TV_AUDIO_DELAY = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_TV_AUDIO_DELAY_get();
  public static readonly int MAX_SURROUND_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_SURROUND_LEVEL_get();
  public static readonly int MIN_SURROUND_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_SURROUND_LEVEL_get();
  public static readonly int MAX_CROSSOVER_FREQ = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_CROSSOVER_FREQ_get();
  public static readonly int MIN_CROSSOVER_FREQ = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_CROSSOVER_FREQ_get();
  public static readonly int DEFAULT_CROSSOVER_FREQ = sclibPINVOKE.SCIDeviceMusicEqualization_DEFAULT_CROSSOVER_FREQ_get();
  public static readonly int MAX_HEIGHT_CHANNEL_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_HEIGHT_CHANNEL_LEVEL_get();
  public static readonly int MIN_HEIGHT_CHANNEL_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_HEIGHT_CHANNEL_LEVEL_get();

}

}
