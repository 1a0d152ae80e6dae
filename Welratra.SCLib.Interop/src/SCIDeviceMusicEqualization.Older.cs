/*
 * Exposes a native device's equalization settings in two forms. Plain getters and setters pass
 * values straight through to the native object, and factories return SCIOp objects for balance,
 * loudness, treble and bass changes. Event sinks can be subscribed and unsubscribed on the native
 * object, and isValid reports the native object's own flag. Range limits for balance, treble, bass
 * and sub gain are read from the native library into static fields. Returned pointers are wrapped
 * with ownership, or are null when zero.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIDeviceMusicEqualization : SCIObj {
  /// <summary>
  /// Native pointer for this type; the HandleRef keeps the wrapper alive while each native call
  /// runs.
  /// </summary>
  private HandleRef swigCPtr;

  internal SCIDeviceMusicEqualization(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIDeviceMusicEqualization) {
  }
  /// <summary>
  /// The base receives the upcast pointer while swigCPtr keeps cPtr unchanged.
  /// </summary>
  internal SCIDeviceMusicEqualization(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIDeviceMusicEqualization_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static new HandleRef getCPtr(SCIDeviceMusicEqualization obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }


  ~SCIDeviceMusicEqualization() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// getCPtr turns a null sink into a zero pointer, and unsubscribe takes the sink object in the
  /// same way.
  /// </summary>
  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDeviceMusicEqualization_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIDeviceMusicEqualization_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  /// <summary>
  /// Returns an op object, whereas resetBasicEq and resetSubEq below return nothing and report no
  /// result.
  /// </summary>
  public virtual SCIOp createResetAllOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createResetAllOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual void resetBasicEq() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetBasicEq(swigCPtr);
  }

  public virtual void resetSubEq() {
    sclibPINVOKE.SCIDeviceMusicEqualization_resetSubEq(swigCPtr);
  }

  /// <summary>
  /// The op is wrapped with ownership; a zero native pointer yields null.
  /// </summary>
  public virtual SCIOp createRefreshCacheOp() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createRefreshCacheOp(swigCPtr);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual bool isValid() {
    bool ret = sclibPINVOKE.SCIDeviceMusicEqualization_isValid(swigCPtr);
    return ret;
  }

  public virtual int getLeftRightBalanceLevel() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getLeftRightBalanceLevel(swigCPtr);
    return ret;
  }

  /// <summary>
  /// The value is passed as is, with no check against MIN_BALANCE_LEVEL or MAX_BALANCE_LEVEL on the
  /// managed side; the treble, bass and sub gain setters behave the same.
  /// </summary>
  public virtual void setLeftRightBalanceLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setLeftRightBalanceLevel(swigCPtr, arg0);
  }

  public virtual bool getLoudnessBoost() {
    bool ret = sclibPINVOKE.SCIDeviceMusicEqualization_getLoudnessBoost(swigCPtr);
    return ret;
  }

  public virtual void setLoudnessBoost(bool arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setLoudnessBoost(swigCPtr, arg0);
  }

  public virtual int getTrebleLevel() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getTrebleLevel(swigCPtr);
    return ret;
  }

  public virtual void setTrebleLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setTrebleLevel(swigCPtr, arg0);
  }

  public virtual int getBassLevel() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getBassLevel(swigCPtr);
    return ret;
  }

  public virtual void setBassLevel(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setBassLevel(swigCPtr, arg0);
  }

  public virtual int getSubGain() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getSubGain(swigCPtr);
    return ret;
  }

  public virtual void setSubGain(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubGain(swigCPtr, arg0);
  }

  public virtual int getCrossover() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getCrossover(swigCPtr);
    return ret;
  }

  public virtual void setCrossover(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setCrossover(swigCPtr, arg0);
  }

  public virtual int getCrossoverIndex() {
    int ret = sclibPINVOKE.SCIDeviceMusicEqualization_getCrossoverIndex(swigCPtr);
    return ret;
  }

  public virtual void setCrossoverIndex(int arg0) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setCrossoverIndex(swigCPtr, arg0);
  }

  /// <summary>
  /// Returns an owned SCIStringArray, or null when the native pointer is zero.
  /// </summary>
  public virtual SCIStringArray getCrossoverIndexLabels() {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_getCrossoverIndexLabels(swigCPtr);
    SCIStringArray ret = (cPtr == IntPtr.Zero) ? null : new SCIStringArray(cPtr, true);
    return ret;
  }

  public virtual bool shouldShowCrossoverAdjust() {
    bool ret = sclibPINVOKE.SCIDeviceMusicEqualization_shouldShowCrossoverAdjust(swigCPtr);
    return ret;
  }

  public virtual bool getSubPolarity() {
    bool ret = sclibPINVOKE.SCIDeviceMusicEqualization_getSubPolarity(swigCPtr);
    return ret;
  }

  public virtual void setSubPolarity(bool bInverted) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubPolarity(swigCPtr, bInverted);
  }

  public virtual bool getSubEnabled() {
    bool ret = sclibPINVOKE.SCIDeviceMusicEqualization_getSubEnabled(swigCPtr);
    return ret;
  }

  public virtual void setSubEnabled(bool bEnabled) {
    sclibPINVOKE.SCIDeviceMusicEqualization_setSubEnabled(swigCPtr, bEnabled);
  }

  /// <summary>
  /// Unlike setLeftRightBalanceLevel, this returns an op object instead of calling the setter
  /// directly; lLevel is likewise not range-checked here.
  /// </summary>
  public virtual SCIOp createSetLeftRightBalanceLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetLeftRightBalanceLevelOp(swigCPtr, lLevel);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetLoudnessBoostOp(bool bOn) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetLoudnessBoostOp(swigCPtr, bOn);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetTrebleLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetTrebleLevelOp(swigCPtr, lLevel);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  public virtual SCIOp createSetBassLevelOp(int lLevel) {
    IntPtr cPtr = sclibPINVOKE.SCIDeviceMusicEqualization_createSetBassLevelOp(swigCPtr, lLevel);
    SCIOp ret = (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    return ret;
  }

  /// <summary>
  /// These limits are filled by native calls when the type is initialized, not on each read.
  /// Because they are static readonly and not const, they cannot serve as switch case labels or
  /// attribute arguments.
  /// </summary>
  public static readonly int MAX_BALANCE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_BALANCE_LEVEL_get();
  public static readonly int MIN_BALANCE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_BALANCE_LEVEL_get();
  public static readonly int MAX_TREBLE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_TREBLE_LEVEL_get();
  public static readonly int MIN_TREBLE_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_TREBLE_LEVEL_get();
  public static readonly int MAX_BASS_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_BASS_LEVEL_get();
  public static readonly int MIN_BASS_LEVEL = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_BASS_LEVEL_get();
  public static readonly int MAX_SUB_GAIN = sclibPINVOKE.SCIDeviceMusicEqualization_MAX_SUB_GAIN_get();
  public static readonly int MIN_SUB_GAIN = sclibPINVOKE.SCIDeviceMusicEqualization_MIN_SUB_GAIN_get();
}

}
