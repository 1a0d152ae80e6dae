namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

/// <summary>
/// Purely virtual class that is used to query the platform
/// for date/time information.
/// </summary>
public class SCIPlatformDateTimeProvider : NativeObjectWrapper {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SCIPlatformDateTimeProvider(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIPlatformDateTimeProvider) {
  }

  /// <summary>
  /// Only owned pointers are registered with the manager, so borrowed ones are never freed from
  /// here.
  /// </summary>
  internal SCIPlatformDateTimeProvider(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
    if (cMemoryOwn) {
      NativeObjectManager.RegisterObject(cPtr, dtorDelegate);
    }
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(SCIPlatformDateTimeProvider obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public virtual IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  /// <summary>
  /// Frees the native object now if this wrapper owns it; the zeroed handle makes any later call a
  /// no-op.
  /// </summary>
  public void Dispose() {
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        NativeObjectManager.CleanupObjectNow(swigCPtr.Handle);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
  }

  /// <summary>
  /// The finalizer only marks the handle; the manager releases it later instead of here.
  /// </summary>
  ~SCIPlatformDateTimeProvider() {
    MarkObjectToBeFreed();
  }

  /// <summary>
  /// Clearing the ownership flag before handing the handle to the manager means the handle is
  /// queued at most once, even if Dispose or another call runs as well.
  /// </summary>
  protected virtual void MarkObjectToBeFreed() {    
		lock(this) {
			if(swigCPtr.Handle != IntPtr.Zero)
			{
				if(swigCMemOwn) 
				{
					swigCMemOwn = false;
					NativeObjectManager.MarkObjectToBeFreed(swigCPtr.Handle);
				}
				swigCPtr = new HandleRef(null, IntPtr.Zero);
			}
		}
  }

  /// <summary>
  /// Determines if a platforms time zone matches a given time
  /// zone.
  /// </summary>
  public virtual bool doesPlatformTimeZoneMatch(SCITimeZone pTimeZone) {
    return sclibPINVOKE.SCIPlatformDateTimeProvider_doesPlatformTimeZoneMatch(swigCPtr, SCITimeZone.getCPtr(pTimeZone));
  }

  /// <summary>
  /// Returns the current date and time for the platform.
  /// </summary>
  public virtual SCISystemTime getPlatformDateTime() {
    IntPtr cPtr = sclibPINVOKE.SCIPlatformDateTimeProvider_getPlatformDateTime(swigCPtr);
    // A zero pointer yields null; otherwise the new wrapper owns the returned native memory.
    return (cPtr == IntPtr.Zero) ? null : new SCISystemTime(cPtr, true);
  }

  /// <summary>
  /// Values cross to native code as plain ints (0, 1, 2), so the member order must stay as it is.
  /// </summary>
  public enum Format {
    FORMAT_NONE,	/// <summary>
	/// hide locale specific information and don't show day of week
	/// </summary>
	FORMAT_SHORT,	/// <summary>
	/// hide locale specific information but show day of week
	/// </summary>
	FORMAT_LONG	/// <summary>
	/// show locale specific information if available, show day of week
	/// </summary>
  }

  /// <summary>
  /// Returns a pre-formatted string that represents the given
  /// time interval.
  /// 
  /// This string is suitable for UI display, and is formatted in
  /// the language of the current UI locale.
  /// </summary>
  public virtual string getFormattedTimeInterval(int lTimeIntervalSeconds, SCIPlatformDateTimeProvider.Format format) {
    return sclibPINVOKE.SCIPlatformDateTimeProvider_getFormattedTimeInterval(swigCPtr, lTimeIntervalSeconds, (int)format);
  }

  /// <summary>
  /// Returns a pre-formatted string that represents the given
  /// date.
  /// 
  /// This string is suitable for UI display, and is formatted in
  /// the language of the current UI locale.
  /// </summary>
  public virtual string getFormattedSystemTime(SCISystemTime pDate, SCIPlatformDateTimeProvider.Format dateFormat, SCIPlatformDateTimeProvider.Format timeFormat) {
    return sclibPINVOKE.SCIPlatformDateTimeProvider_getFormattedSystemTime(swigCPtr, SCISystemTime.getCPtr(pDate), (int)dateFormat, (int)timeFormat);
  }

    /// <summary>
    /// Creates a native object owned by this wrapper, then registers the derived class's overrides
    /// with it.
    /// </summary>
    public SCIPlatformDateTimeProvider() : this(sclibPINVOKE.new_SCIPlatformDateTimeProvider(), true) {
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    if (SwigDerivedClassHasMethod("doesPlatformTimeZoneMatch", swigMethodTypes0))
      swigDelegate0 = new SwigDelegateSCIPlatformDateTimeProvider_0(SwigDirectordoesPlatformTimeZoneMatch);
    if (SwigDerivedClassHasMethod("getPlatformDateTime", swigMethodTypes1))
      swigDelegate1 = new SwigDelegateSCIPlatformDateTimeProvider_1(SwigDirectorgetPlatformDateTime);
    if (SwigDerivedClassHasMethod("getFormattedTimeInterval", swigMethodTypes2))
      swigDelegate2 = new SwigDelegateSCIPlatformDateTimeProvider_2(SwigDirectorgetFormattedTimeInterval);
    if (SwigDerivedClassHasMethod("getFormattedSystemTime", swigMethodTypes3))
      swigDelegate3 = new SwigDelegateSCIPlatformDateTimeProvider_3(SwigDirectorgetFormattedSystemTime);
    // The delegate fields keep these callbacks referenced for as long as this object lives,
    // because native code holds only function pointers to them.
    sclibPINVOKE.SCIPlatformDateTimeProvider_director_connect(swigCPtr, swigDelegate0, swigDelegate1, swigDelegate2, swigDelegate3);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    // A method counts as overridden only when its declaring type is a subclass, so methods left as
    // declared here keep their delegate null.
    bool hasDerivedMethod = methodInfo.DeclaringType.IsSubclassOf(typeof(SCIPlatformDateTimeProvider));
    return hasDerivedMethod;
  }

  public delegate bool SwigDelegateSCIPlatformDateTimeProvider_0(IntPtr pTimeZone);
  public delegate IntPtr SwigDelegateSCIPlatformDateTimeProvider_1();
  /// <summary>
  /// Strings returned to native code are marshalled as wide (UTF-16) strings.
  /// </summary>
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIPlatformDateTimeProvider_2(int lTimeIntervalSeconds, int format);
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public delegate string SwigDelegateSCIPlatformDateTimeProvider_3(IntPtr pDate, int dateFormat, int timeFormat);

  private SwigDelegateSCIPlatformDateTimeProvider_0 swigDelegate0;
  private SwigDelegateSCIPlatformDateTimeProvider_1 swigDelegate1;
  private SwigDelegateSCIPlatformDateTimeProvider_2 swigDelegate2;
  private SwigDelegateSCIPlatformDateTimeProvider_3 swigDelegate3;

  private bool SwigDirectordoesPlatformTimeZoneMatch(IntPtr pTimeZone) {
    return doesPlatformTimeZoneMatch((pTimeZone == IntPtr.Zero) ? null : new SCITimeZone(pTimeZone, true));
  }

  private IntPtr SwigDirectorgetPlatformDateTime() {
    return SCISystemTime.getCPtr(getPlatformDateTime()).Handle;
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetFormattedTimeInterval(int lTimeIntervalSeconds, int format) {
    return getFormattedTimeInterval(lTimeIntervalSeconds, (SCIPlatformDateTimeProvider.Format)format);
  }

  [return: MarshalAs(UnmanagedType.LPWStr)]
  private string SwigDirectorgetFormattedSystemTime(IntPtr pDate, int dateFormat, int timeFormat) {
    return getFormattedSystemTime((pDate == IntPtr.Zero) ? null : new SCISystemTime(pDate, true), (SCIPlatformDateTimeProvider.Format)dateFormat, (SCIPlatformDateTimeProvider.Format)timeFormat);
  }

  private static Type[] swigMethodTypes0 = new Type[]{ typeof(SCITimeZone) };
  private static Type[] swigMethodTypes1 = new Type[]{  };
  /// <summary>
  /// These type lists must match the override signatures exactly; an override with different
  /// parameter types is not found, and its delegate stays null.
  /// </summary>
  private static Type[] swigMethodTypes2 = new Type[]{ typeof(int), typeof(SCIPlatformDateTimeProvider.Format) };
  private static Type[] swigMethodTypes3 = new Type[]{ typeof(SCISystemTime), typeof(SCIPlatformDateTimeProvider.Format), typeof(SCIPlatformDateTimeProvider.Format) };
}

}
