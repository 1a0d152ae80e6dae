/*
 * Wraps a native sonar callback object so the native library can call back into managed code. The
 * public constructor creates the native object and then, for each virtual method a subclass
 * overrides, hands native code a delegate that calls that override. The base bodies of the public
 * virtual methods forward through sclibPINVOKE to the native implementation, using the stored
 * handle. Native-to-managed calls arrive through the private SwigDirector methods, which wrap raw
 * pointers into owning managed wrappers before calling the virtual method. Ownership is tracked by
 * swigCMemOwn and released through NativeObjectManager, either at once in Dispose or deferred from
 * the finalizer.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCLibSonarCallback : NativeObjectWrapper {
  /// <summary>
  /// Handle to the native object, with this wrapper as its owner so the wrapper stays alive across
  /// each native call. It is zeroed after Dispose or finalization, and later calls then pass a null
  /// pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must free the native object. It is cleared before any release, so
  /// a second Dispose or the finalizer cannot release the object twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Delegates handed to native code for the overridden methods. Fields 0 to 20 match the delegate
  /// types, the swigMethodTypes arrays and the argument order of director_connect. Holding them in
  /// fields keeps them reachable as long as this wrapper is, because native code keeps only a
  /// function pointer and the garbage collector does not see it.
  /// </summary>
  private SwigDelegateSCLibSonarCallback_0 swigDelegate0;
  private SwigDelegateSCLibSonarCallback_1 swigDelegate1;
  private SwigDelegateSCLibSonarCallback_2 swigDelegate2;
  private SwigDelegateSCLibSonarCallback_3 swigDelegate3;
  private SwigDelegateSCLibSonarCallback_4 swigDelegate4;
  private SwigDelegateSCLibSonarCallback_5 swigDelegate5;
  private SwigDelegateSCLibSonarCallback_6 swigDelegate6;
  private SwigDelegateSCLibSonarCallback_7 swigDelegate7;
  private SwigDelegateSCLibSonarCallback_8 swigDelegate8;
  private SwigDelegateSCLibSonarCallback_9 swigDelegate9;
  private SwigDelegateSCLibSonarCallback_10 swigDelegate10;
  private SwigDelegateSCLibSonarCallback_11 swigDelegate11;
  private SwigDelegateSCLibSonarCallback_12 swigDelegate12;
  private SwigDelegateSCLibSonarCallback_13 swigDelegate13;
  private SwigDelegateSCLibSonarCallback_14 swigDelegate14;
  private SwigDelegateSCLibSonarCallback_15 swigDelegate15;
  private SwigDelegateSCLibSonarCallback_16 swigDelegate16;
  private SwigDelegateSCLibSonarCallback_17 swigDelegate17;
  private SwigDelegateSCLibSonarCallback_18 swigDelegate18;
  private SwigDelegateSCLibSonarCallback_19 swigDelegate19;
  private SwigDelegateSCLibSonarCallback_20 swigDelegate20;

  /// <summary>
  /// Uses the native delete function as the destructor, which is registered only when cMemoryOwn is
  /// true.
  /// </summary>
  internal SCLibSonarCallback(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCLibSonarCallback)) {
  }

  /// <summary>
  /// Registers with NativeObjectManager only for owned pointers, so a borrowed pointer is never
  /// destroyed from this wrapper.
  /// </summary>
  internal SCLibSonarCallback(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if(cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// Maps a null wrapper to a zero handle, so passing null to a native call hands it a null pointer
  /// instead of throwing.
  /// </summary>
  internal static HandleRef getCPtr(SCLibSonarCallback obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Frees at once through CleanupObjectNow, but only for an owned, still-live pointer. The handle
  /// is zeroed either way, so repeated calls do nothing.
  /// </summary>
  public void Dispose() {
    if(swigCPtr.Handle != IntPtr.Zero) {
      if(swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
	    swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// Runs on the finalizer thread and goes through MarkObjectToBeFreed, leaving the actual release
  /// to NativeObjectManager.
  /// </summary>
  ~SCLibSonarCallback() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Makes the same checks as Dispose, but holds a lock on this instance and hands the pointer to
  /// NativeObjectManager.MarkObjectToBeFreed instead of freeing it now.
  /// </summary>
  protected virtual void MarkObjectToBeFreed() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
  }

  /// <summary>
  /// Each base body calls the native implementation. When a subclass overrides a method,
  /// SwigDirectorConnect also routes that method's native calls to the override.
  /// </summary>
  public virtual void sonarBegin() {
    sclibPINVOKE.SCLibSonarCallback_sonarBegin(swigCPtr);
  }

  public virtual void sonarEnd() {
    sclibPINVOKE.SCLibSonarCallback_sonarEnd(swigCPtr);
  }

  /// <summary>
  /// Passes the callback's native pointer, or a null pointer when callback is null. The int result
  /// comes straight from native code.
  /// </summary>
  public virtual int prepareForRecording(SCLibSonarPrepareForRecordingCallback callback) {
    return sclibPINVOKE.SCLibSonarCallback_prepareForRecording(swigCPtr, SCLibSonarPrepareForRecordingCallback.getCPtr(callback));
  }

  public virtual int startRecording(int segmentSizeInSamples, SCLibSonarAudioSampleCallback callback, short preferredChannels, int preferredSampleRate, short preferredBitsPerSample, float hwGain, string micName) {
    int ret = sclibPINVOKE.SCLibSonarCallback_startRecording(swigCPtr, segmentSizeInSamples, SCLibSonarAudioSampleCallback.getCPtr(callback), preferredChannels, preferredSampleRate, preferredBitsPerSample, hwGain, micName);
    // Only this method checks whether the native side queued an exception during the call. If it
    // did, that exception is rethrown here and ret is discarded.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int stopRecording() {
    return sclibPINVOKE.SCLibSonarCallback_stopRecording(swigCPtr);
  }

  public virtual int cleanupRecording() {
    return sclibPINVOKE.SCLibSonarCallback_cleanupRecording(swigCPtr);
  }

  /// <summary>
  /// dataPerSecond goes to native code unchanged, and a null callback becomes a null pointer
  /// through getCPtr.
  /// </summary>
  public virtual int startMotionData(int dataPerSecond, SCLibSonarMotionDataCallback callback) {
    return sclibPINVOKE.SCLibSonarCallback_startMotionData(swigCPtr, dataPerSecond, SCLibSonarMotionDataCallback.getCPtr(callback));
  }

  public virtual int stopMotionData() {
    return sclibPINVOKE.SCLibSonarCallback_stopMotionData(swigCPtr);
  }

  public virtual int startRawMotionData(int dataPerSecond, SCLibSonarRawMotionDataCallback callback) {
    return sclibPINVOKE.SCLibSonarCallback_startRawMotionData(swigCPtr, dataPerSecond, SCLibSonarRawMotionDataCallback.getCPtr(callback));
  }

  public virtual int stopRawMotionData() {
    return sclibPINVOKE.SCLibSonarCallback_stopRawMotionData(swigCPtr);
  }

  public virtual short getChannels() {
    return sclibPINVOKE.SCLibSonarCallback_getChannels(swigCPtr);
  }

  public virtual int getSampleRate() {
    return sclibPINVOKE.SCLibSonarCallback_getSampleRate(swigCPtr);
  }

  public virtual short getBitsPerSample() {
    return sclibPINVOKE.SCLibSonarCallback_getBitsPerSample(swigCPtr);
  }

  public virtual string getStoragePath() {
    return sclibPINVOKE.SCLibSonarCallback_getStoragePath(swigCPtr);
  }

  public virtual string getMicCalibrationId() {
    return sclibPINVOKE.SCLibSonarCallback_getMicCalibrationId(swigCPtr);
  }

  public virtual string getMicGainId() {
    return sclibPINVOKE.SCLibSonarCallback_getMicGainId(swigCPtr);
  }

  public virtual SCRecordingHoldStyle getHoldStyle() {
    // The native int is cast without validation. Values 0 to 4 map to HOLD_UPSIDEDOWN through
    // HOLD_BOTTOM, and any other value gives an unnamed SCRecordingHoldStyle.
    return (SCRecordingHoldStyle)sclibPINVOKE.SCLibSonarCallback_getHoldStyle(swigCPtr);
  }

  public virtual bool requireInputToChangeHoldStyle() {
    return sclibPINVOKE.SCLibSonarCallback_requireInputToChangeHoldStyle(swigCPtr);
  }

  public virtual bool canHardwareGainBeSet() {
    return sclibPINVOKE.SCLibSonarCallback_canHardwareGainBeSet(swigCPtr);
  }

  public virtual bool hasLimitedVerticalSpace() {
    return sclibPINVOKE.SCLibSonarCallback_hasLimitedVerticalSpace(swigCPtr);
  }

  public virtual string getMicNameList() {
    return sclibPINVOKE.SCLibSonarCallback_getMicNameList(swigCPtr);
  }

  /// <summary>
  /// Creates and owns a new native object, then connects the delegates. The connection has to come
  /// after the chained constructor has set swigCPtr, because director_connect passes that handle.
  /// </summary>
  public SCLibSonarCallback() : this(sclibPINVOKE.new_SCLibSonarCallback(), true) {
    SwigDirectorConnect();
  }

  /// <summary>
  /// Runs once per instance, from the public constructor. Each check uses the runtime type, so a
  /// subclass gets delegates only for the methods it overrides. The other slots stay null and are
  /// passed to native code as null.
  /// </summary>
  private void SwigDirectorConnect()
  {
      if (SwigDerivedClassHasMethod("sonarBegin", swigMethodTypes0))
        swigDelegate0 = new SwigDelegateSCLibSonarCallback_0(SwigDirectorsonarBegin);
    if (SwigDerivedClassHasMethod("sonarEnd", swigMethodTypes1))
        swigDelegate1 = new SwigDelegateSCLibSonarCallback_1(SwigDirectorsonarEnd);
    if (SwigDerivedClassHasMethod("prepareForRecording", swigMethodTypes2))
        swigDelegate2 = new SwigDelegateSCLibSonarCallback_2(SwigDirectorprepareForRecording);
    if (SwigDerivedClassHasMethod("startRecording", swigMethodTypes3))
        swigDelegate3 = new SwigDelegateSCLibSonarCallback_3(SwigDirectorstartRecording);
    if (SwigDerivedClassHasMethod("stopRecording", swigMethodTypes4))
        swigDelegate4 = new SwigDelegateSCLibSonarCallback_4(SwigDirectorstopRecording);
    if (SwigDerivedClassHasMethod("cleanupRecording", swigMethodTypes5))
        swigDelegate5 = new SwigDelegateSCLibSonarCallback_5(SwigDirectorcleanupRecording);
    if (SwigDerivedClassHasMethod("startMotionData", swigMethodTypes6))
        swigDelegate6 = new SwigDelegateSCLibSonarCallback_6(SwigDirectorstartMotionData);
    if (SwigDerivedClassHasMethod("stopMotionData", swigMethodTypes7))
        swigDelegate7 = new SwigDelegateSCLibSonarCallback_7(SwigDirectorstopMotionData);
    if (SwigDerivedClassHasMethod("startRawMotionData", swigMethodTypes8))
        swigDelegate8 = new SwigDelegateSCLibSonarCallback_8(SwigDirectorstartRawMotionData);
    if (SwigDerivedClassHasMethod("stopRawMotionData", swigMethodTypes9))
        swigDelegate9 = new SwigDelegateSCLibSonarCallback_9(SwigDirectorstopRawMotionData);
    if (SwigDerivedClassHasMethod("getChannels", swigMethodTypes10))
        swigDelegate10 = new SwigDelegateSCLibSonarCallback_10(SwigDirectorgetChannels);
    if (SwigDerivedClassHasMethod("getSampleRate", swigMethodTypes11))
        swigDelegate11 = new SwigDelegateSCLibSonarCallback_11(SwigDirectorgetSampleRate);
    if (SwigDerivedClassHasMethod("getBitsPerSample", swigMethodTypes12))
        swigDelegate12 = new SwigDelegateSCLibSonarCallback_12(SwigDirectorgetBitsPerSample);
    if (SwigDerivedClassHasMethod("getStoragePath", swigMethodTypes13))
        swigDelegate13 = new SwigDelegateSCLibSonarCallback_13(SwigDirectorgetStoragePath);
    if (SwigDerivedClassHasMethod("getMicCalibrationId", swigMethodTypes14))
        swigDelegate14 = new SwigDelegateSCLibSonarCallback_14(SwigDirectorgetMicCalibrationId);
    if (SwigDerivedClassHasMethod("getMicGainId", swigMethodTypes15))
        swigDelegate15 = new SwigDelegateSCLibSonarCallback_15(SwigDirectorgetMicGainId);
    if (SwigDerivedClassHasMethod("getHoldStyle", swigMethodTypes16))
        swigDelegate16 = new SwigDelegateSCLibSonarCallback_16(SwigDirectorgetHoldStyle);
    if (SwigDerivedClassHasMethod("requireInputToChangeHoldStyle", swigMethodTypes17))
        swigDelegate17 = new SwigDelegateSCLibSonarCallback_17(SwigDirectorrequireInputToChangeHoldStyle);
    if (SwigDerivedClassHasMethod("canHardwareGainBeSet", swigMethodTypes18))
        swigDelegate18 = new SwigDelegateSCLibSonarCallback_18(SwigDirectorcanHardwareGainBeSet);
    if (SwigDerivedClassHasMethod("hasLimitedVerticalSpace", swigMethodTypes19))
        swigDelegate19 = new SwigDelegateSCLibSonarCallback_19(SwigDirectorhasLimitedVerticalSpace);
    if (SwigDerivedClassHasMethod("getMicNameList", swigMethodTypes20))
        swigDelegate20 = new SwigDelegateSCLibSonarCallback_20(SwigDirectorgetMicNameList);
    // Passes all 21 delegates in one call, in slot order 0 to 20. Reordering any argument would
    // bind a delegate to the wrong native method.
    sclibPINVOKE.SCLibSonarCallback_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3, swigDelegate4, swigDelegate5, swigDelegate6, swigDelegate7, swigDelegate8, swigDelegate9, swigDelegate10, swigDelegate11, swigDelegate12, swigDelegate13, swigDelegate14, swigDelegate15, swigDelegate16, swigDelegate17, swigDelegate18, swigDelegate19, swigDelegate20);
  }

  /// <summary>
  /// Looks up the instance method with exactly these parameter types on the runtime type. GetMethod
  /// returns the most derived override, whose DeclaringType is the subclass. For example, if class
  /// Probe : SCLibSonarCallback overrides getSampleRate, DeclaringType is Probe and the result is
  /// true. Without the override it is SCLibSonarCallback, and IsSubclassOf returns false for the
  /// same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCLibSonarCallback));
    return hasDerivedMethod;
  }

  /// <summary>
  /// Native code enters here through swigDelegate0. The virtual call dispatches to the subclass
  /// override.
  /// </summary>
  private void SwigDirectorsonarBegin() {
    sonarBegin();
  }

  private void SwigDirectorsonarEnd() {
    sonarEnd();
  }

  /// <summary>
  /// Wraps the native pointer with cMemoryOwn true, so the new wrapper registers it with
  /// NativeObjectManager for destruction. A zero pointer becomes null.
  /// </summary>
  private int SwigDirectorprepareForRecording(IntPtr callback) {
    return prepareForRecording((callback == IntPtr.Zero) ? null : new SCLibSonarPrepareForRecordingCallback(callback, true));
  }

  /// <summary>
  /// micName arrives as a UTF-16 string through LPWStr. The callback pointer becomes an owning
  /// SCLibSonarAudioSampleCallback, or null when it is zero.
  /// </summary>
  private int SwigDirectorstartRecording(int segmentSizeInSamples, IntPtr callback, short preferredChannels, int preferredSampleRate, short preferredBitsPerSample, float hwGain, [MarshalAs(UnmanagedType.LPWStr)]string micName) {
    return startRecording(segmentSizeInSamples, (callback == IntPtr.Zero) ? null : new SCLibSonarAudioSampleCallback(callback, true), preferredChannels, preferredSampleRate, preferredBitsPerSample, hwGain, micName);
  }

  private int SwigDirectorstopRecording() {
    return stopRecording();
  }

  private int SwigDirectorcleanupRecording() {
    return cleanupRecording();
  }

  /// <summary>
  /// Wraps the pointer the same way as prepareForRecording, here as an owning
  /// SCLibSonarMotionDataCallback.
  /// </summary>
  private int SwigDirectorstartMotionData(int dataPerSecond, IntPtr callback) {
    return startMotionData(dataPerSecond, (callback == IntPtr.Zero) ? null : new SCLibSonarMotionDataCallback(callback, true));
  }

  private int SwigDirectorstopMotionData() {
    return stopMotionData();
  }

  /// <summary>
  /// Wraps the pointer the same way, as an owning SCLibSonarRawMotionDataCallback, or null for a
  /// zero pointer.
  /// </summary>
  private int SwigDirectorstartRawMotionData(int dataPerSecond, IntPtr callback) {
    return startRawMotionData(dataPerSecond, (callback == IntPtr.Zero) ? null : new SCLibSonarRawMotionDataCallback(callback, true));
  }

  private int SwigDirectorstopRawMotionData() {
    return stopRawMotionData();
  }

  private short SwigDirectorgetChannels() {
    return getChannels();
  }

  private int SwigDirectorgetSampleRate() {
    return getSampleRate();
  }

  private short SwigDirectorgetBitsPerSample() {
    return getBitsPerSample();
  }

  /// <summary>
  /// The returned string is marshaled back to the native caller as a UTF-16 string.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetStoragePath() {
    return getStoragePath();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetMicCalibrationId() {
    return getMicCalibrationId();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetMicGainId() {
    return getMicGainId();
  }

  /// <summary>
  /// Converts the enum back to its int value to match the int return of
  /// SwigDelegateSCLibSonarCallback_16. For example, HOLD_BOTTOM returns 4.
  /// </summary>
  private int SwigDirectorgetHoldStyle() {
    return (int)getHoldStyle();
  }

  private bool SwigDirectorrequireInputToChangeHoldStyle() {
    return requireInputToChangeHoldStyle();
  }

  private bool SwigDirectorcanHardwareGainBeSet() {
    return canHardwareGainBeSet();
  }

  private bool SwigDirectorhasLimitedVerticalSpace() {
    return hasLimitedVerticalSpace();
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetMicNameList() {
    return getMicNameList();
  }


  /// <summary>
  /// Parameter type lists for the reflection lookup, one per virtual method in slot order. Each
  /// must match its method's signature exactly or GetMethod finds nothing; swigMethodTypes3, for
  /// example, lists startRecording's seven parameters.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] {  };
  private static Type[] swigMethodTypes1 = new Type[] {  };
  private static Type[] swigMethodTypes2 = new Type[] { typeof(SCLibSonarPrepareForRecordingCallback) };
  private static Type[] swigMethodTypes3 = new Type[] { typeof(int), typeof(SCLibSonarAudioSampleCallback), typeof(short), typeof(int), typeof(short), typeof(float), typeof(string) };
  private static Type[] swigMethodTypes4 = new Type[] {  };
  private static Type[] swigMethodTypes5 = new Type[] {  };
  private static Type[] swigMethodTypes6 = new Type[] { typeof(int), typeof(SCLibSonarMotionDataCallback) };
  private static Type[] swigMethodTypes7 = new Type[] {  };
  private static Type[] swigMethodTypes8 = new Type[] { typeof(int), typeof(SCLibSonarRawMotionDataCallback) };
  private static Type[] swigMethodTypes9 = new Type[] {  };
  private static Type[] swigMethodTypes10 = new Type[] {  };
  private static Type[] swigMethodTypes11 = new Type[] {  };
  private static Type[] swigMethodTypes12 = new Type[] {  };
  private static Type[] swigMethodTypes13 = new Type[] {  };
  private static Type[] swigMethodTypes14 = new Type[] {  };
  private static Type[] swigMethodTypes15 = new Type[] {  };
  private static Type[] swigMethodTypes16 = new Type[] {  };
  private static Type[] swigMethodTypes17 = new Type[] {  };
  private static Type[] swigMethodTypes18 = new Type[] {  };
  private static Type[] swigMethodTypes19 = new Type[] {  };
  private static Type[] swigMethodTypes20 = new Type[] {  };
  /// <summary>
  /// Read from native code once, when the class's static fields are initialized, and fixed after
  /// that.
  /// </summary>
  public static readonly int CannotSetGainError = sclibPINVOKE.SCLibSonarCallback_CannotSetGainError_get();
  /// <summary>
  /// These delegate signatures use IntPtr where the virtual method takes a wrapper, and the
  /// SwigDirector methods convert between the two. String returns and micName are marshaled as
  /// LPWStr.
  /// </summary>
  public delegate void SwigDelegateSCLibSonarCallback_0();
  public delegate void SwigDelegateSCLibSonarCallback_1();
  public delegate int SwigDelegateSCLibSonarCallback_2(IntPtr callback);
  public delegate int SwigDelegateSCLibSonarCallback_3(int segmentSizeInSamples, IntPtr callback, short preferredChannels, int preferredSampleRate, short preferredBitsPerSample, float hwGain, [MarshalAs(UnmanagedType.LPWStr)]string micName);
  public delegate int SwigDelegateSCLibSonarCallback_4();
  public delegate int SwigDelegateSCLibSonarCallback_5();
  public delegate int SwigDelegateSCLibSonarCallback_6(int dataPerSecond, IntPtr callback);
  public delegate int SwigDelegateSCLibSonarCallback_7();
  public delegate int SwigDelegateSCLibSonarCallback_8(int dataPerSecond, IntPtr callback);
  public delegate int SwigDelegateSCLibSonarCallback_9();
  public delegate short SwigDelegateSCLibSonarCallback_10();
  public delegate int SwigDelegateSCLibSonarCallback_11();
  public delegate short SwigDelegateSCLibSonarCallback_12();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibSonarCallback_13();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibSonarCallback_14();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibSonarCallback_15();
  public delegate int SwigDelegateSCLibSonarCallback_16();
  public delegate bool SwigDelegateSCLibSonarCallback_17();
  public delegate bool SwigDelegateSCLibSonarCallback_18();
  public delegate bool SwigDelegateSCLibSonarCallback_19();
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCLibSonarCallback_20();

  /// <summary>
  /// Values are implicit, from HOLD_UPSIDEDOWN at 0 to HOLD_BOTTOM at 4. Native code exchanges them
  /// as int, so reordering the members changes what each number means there.
  /// </summary>
  public enum SCRecordingHoldStyle {
    HOLD_UPSIDEDOWN,
    HOLD_PORTRAIT_RIGHT_WITH_MIC_TOP,
    HOLD_PORTRAIT_RIGHT_WITH_MIC_SIDE,
    HOLD_PORTRAIT_TWO_HANDS_WITH_MIC_SIDE,
    HOLD_BOTTOM
  }

}
}
