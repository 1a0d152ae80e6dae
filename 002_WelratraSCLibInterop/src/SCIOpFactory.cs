namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  /// <summary>
  /// Creates operation wrappers; every op it returns owns its native object.
  /// </summary>
  public class SCIOpFactory : SCIObj {
    private HandleRef swigCPtr;
    
    internal SCIOpFactory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpFactory)) {
    }
    
    /// <summary>
    /// The base holds the upcast pointer; this class holds the raw one used for factory calls.
    /// </summary>
    internal SCIOpFactory(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpFactory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    /// <summary>
    /// Null maps to a zero handle.
    /// </summary>
    internal static HandleRef getCPtr(SCIOpFactory obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    /// <summary>
    /// Release is deferred through the object manager.
    /// </summary>
    ~SCIOpFactory() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    /// <summary>
    /// The pending-exception check runs after wrapping, so a native error is still thrown even if a
    /// pointer came back.
    /// </summary>
    public virtual SCIOpLoadLogo createLoadLogoOp(string sResID, uint lTimeout) {
      IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createLoadLogoOp(swigCPtr, sResID, lTimeout);
      SCIOpLoadLogo ret = (cPtr == IntPtr.Zero) ? null : new SCIOpLoadLogo(cPtr, true);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }
    
    /// <summary>
    /// A zero pointer gives null; no pending-exception check is made for this call.
    /// </summary>
    public virtual SCIOpSubmitDiagnostics createSubmitDiagnosticsOp() {
      IntPtr cPtr = sclibPINVOKE.SCIOpFactory_createSubmitDiagnosticsOp(swigCPtr);
      SCIOpSubmitDiagnostics ret = (cPtr == IntPtr.Zero) ? null : new SCIOpSubmitDiagnostics(cPtr, true);
      return ret;
    }
  }
}
