/*
 * Wraps a native logo-loading operation: getOpResult overrides the base result accessor with this
 * class's native call, getLocalPath reads a path string, and LoadLogoResult names the result
 * codes.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpLoadLogo : SCIOp {
    private HandleRef swigCPtr;
    
    internal SCIOpLoadLogo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpLoadLogo)) {
    }
    
    internal SCIOpLoadLogo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpLoadLogo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpLoadLogo obj) {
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
    
    ~SCIOpLoadLogo() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public override ushort getOpResult() {
      // Calls the SCIOpLoadLogo native function with the derived pointer rather than the base's
      // version.
      return sclibPINVOKE.SCIOpLoadLogo_getOpResult(swigCPtr);
    }
    
    public virtual string getLocalPath() {
      string ret = sclibPINVOKE.SCIOpLoadLogo_getLocalPath(swigCPtr);
      return ret;
    }
    
    /// <summary>
    /// Members take C#'s default values from 0 upward, so LLOP_RESULT_DOWNLOADED is 0,
    /// LLOP_RESULT_CACHED is 2 and LLOP_RESULT_INVALID_RESOURCE_ID is 5; reordering them changes
    /// every value.
    /// </summary>
    public enum LoadLogoResult {
      LLOP_RESULT_DOWNLOADED,
      LLOP_RESULT_NOTSTARTED,
      LLOP_RESULT_CACHED,
      LLOP_RESULT_DOWNLOADING,
      LLOP_RESULT_DOWNLOAD_FAILURE,
      LLOP_RESULT_INVALID_RESOURCE_ID
    }
  }
}
