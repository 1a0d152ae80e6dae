/*
 * Wraps a native sort policy for lists of music services. The mode lives on the native side:
 * setSortMode and getSortMode convert SortMode to and from its integer value. compare hands two
 * native service pointers to native code for ordering. getInstallState and getPopularity look up
 * per-service data by unsigned service id.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIMusicServicesSortCriteria : SCIObj {
  private HandleRef swigCPtr;
  
  internal SCIMusicServicesSortCriteria(IntPtr cPtr, bool cMemoryOwn) : this (cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIMusicServicesSortCriteria)) {}
  
  internal SCIMusicServicesSortCriteria(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIMusicServicesSortCriteria_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIMusicServicesSortCriteria obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  public override System.IntPtr getNativeCPtr() {
			return swigCPtr.Handle;
  }
  ~SCIMusicServicesSortCriteria() {MarkObjectToBeFreed();}

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

		public virtual SCServiceAppInstallState getInstallState(uint rsvcId) {
    // The int-to-enum cast does not check the range, so a native value outside
    // SCServiceAppInstallState arrives as an unnamed enum value.
    return (SCServiceAppInstallState)sclibPINVOKE.SCIMusicServicesSortCriteria_getInstallState(swigCPtr, rsvcId);
  }

  public virtual int getPopularity(uint rsvcId) {
    return sclibPINVOKE.SCIMusicServicesSortCriteria_getPopularity(swigCPtr, rsvcId);
  }

  public virtual void setSortMode(SCIMusicServicesSortCriteria.SortMode arg0) {
    sclibPINVOKE.SCIMusicServicesSortCriteria_setSortMode(swigCPtr, (int)arg0);
  }

  public virtual SCIMusicServicesSortCriteria.SortMode getSortMode() {
    return (SCIMusicServicesSortCriteria.SortMode)sclibPINVOKE.SCIMusicServicesSortCriteria_getSortMode(swigCPtr);
  }

  public virtual bool compare(SWIGTYPE_p_SCPtrT_SCIMusicService_t arg0, SWIGTYPE_p_SCPtrT_SCIMusicService_t arg1) {
    bool ret = sclibPINVOKE.SCIMusicServicesSortCriteria_compare(swigCPtr, SWIGTYPE_p_SCPtrT_SCIMusicService_t.getCPtr(arg0), SWIGTYPE_p_SCPtrT_SCIMusicService_t.getCPtr(arg1));
    // Errors raised while native code ran are queued in SWIGPendingException and rethrown here,
    // after the result is read but before it is returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Values are implicit: INSTALLED 0, POPULARITY 1, ALPHABETICAL_TITLE 2, CONFIGURED 3. These
  /// integers are what cross to native code, so reordering the members changes what setSortMode
  /// sends and how getSortMode reads.
  /// </summary>
  public enum SortMode {
    INSTALLED,
    POPULARITY,
    ALPHABETICAL_TITLE,
    CONFIGURED
  }

}

}
