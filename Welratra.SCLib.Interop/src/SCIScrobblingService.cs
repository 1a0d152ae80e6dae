/*
 * Exposes a native scrobbling service to managed code: it reads whether logging is enabled and
 * asks native code for an operation that enables scrobbling, wrapping the result.
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCIScrobblingService : SCIObj {
    private HandleRef swigCPtr;

    /// <summary>
    /// Uses the native delete function for this type as the destructor handed to the base class.
    /// </summary>
    internal SCIScrobblingService(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIScrobblingService)) {
    }

    internal SCIScrobblingService(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIScrobblingService_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIScrobblingService obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIScrobblingService() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual bool isLoggingEnabled() {
      return sclibPINVOKE.SCIScrobblingService_isLoggingEnabled(swigCPtr);
    }

    public virtual SCIOp createEnableScrobblingOp(bool bEnableLogging) {
      IntPtr cPtr = sclibPINVOKE.SCIScrobblingService_createEnableScrobblingOp(swigCPtr, bEnableLogging);
      // A zero pointer becomes null; otherwise the new SCIOp owns the native operation (true).
      // Callers must check for null before use.
      return (cPtr == IntPtr.Zero) ? null : new SCIOp(cPtr, true);
    }
  }
}
