/*
 * Wraps a native operation reporting whether usage data sharing is enabled;
 * isUsageDataShareEnabled reads that flag through sclibPINVOKE, and lifetime handling is passed to
 * SCIOp via the upcast pointer.
 */
namespace Welratra.SCLib.Interop {
  using System;
  using System.Runtime.InteropServices;
  
  public class SCIOpGetUsageDataShareOption : SCIOp {
    private HandleRef swigCPtr;
    
    /// <summary>
    /// Chains to the full constructor with the native delete function as the destructor, given to
    /// the base along with cMemoryOwn.
    /// </summary>
    internal SCIOpGetUsageDataShareOption(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIOpGetUsageDataShareOption)) {
    }
    
    internal SCIOpGetUsageDataShareOption(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpGetUsageDataShareOption_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    internal static HandleRef getCPtr(SCIOpGetUsageDataShareOption obj) {
      if (obj != null) {
        return obj.swigCPtr;
      }
      else {
        // With no wrapper, a zero handle is returned so native code gets a null pointer.
        return new HandleRef(null, System.IntPtr.Zero);
      }
    }
    
    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }
    
    ~SCIOpGetUsageDataShareOption() {
      MarkObjectToBeFreed();
    }
    
    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }
    
    public virtual bool isUsageDataShareEnabled() {
      return sclibPINVOKE.SCIOpGetUsageDataShareOption_isUsageDataShareEnabled(swigCPtr);
    }
  }
}
