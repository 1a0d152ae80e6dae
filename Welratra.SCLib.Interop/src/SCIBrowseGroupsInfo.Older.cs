/*
 * Wraps a native browse-groups object so managed code can read the group count and, for a given
 * group index, that group's title, description and start index. Each read passes the stored handle
 * to sclibPINVOKE. The handle is set once in the constructor and is the only state the getters
 * share.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCIBrowseGroupsInfo : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Passes delete_SCIBrowseGroupsInfo to the base as the destructor it uses when cMemoryOwn is
  /// true.
  /// </summary>
  internal SCIBrowseGroupsInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseGroupsInfo)) {
  }

  /// <summary>
  /// The base receives the pointer after SWIGUpcast, while swigCPtr keeps the original cPtr, so the
  /// calls in this class use the derived pointer.
  /// </summary>
  internal SCIBrowseGroupsInfo(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseGroupsInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIBrowseGroupsInfo obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIBrowseGroupsInfo() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  public virtual uint getNumGroups() {
    uint ret = sclibPINVOKE.SCIBrowseGroupsInfo_getNumGroups(swigCPtr);
    return ret;
  }

  public virtual string getTitleForGroup(uint groupIndex) {
    string ret = sclibPINVOKE.SCIBrowseGroupsInfo_getTitleForGroup(swigCPtr, groupIndex);
    return ret;
  }

  public virtual string getDescriptionForGroup(uint groupIndex) {
    string ret = sclibPINVOKE.SCIBrowseGroupsInfo_getDescriptionForGroup(swigCPtr, groupIndex);
    return ret;
  }

  public virtual uint getStartIndexForGroup(uint groupIndex) {
    uint ret = sclibPINVOKE.SCIBrowseGroupsInfo_getStartIndexForGroup(swigCPtr, groupIndex);
    return ret;
  }

}

}
