/*
 * Read-only managed view of a native room resource, returning its room id, icon id, name and icon
 * URI through sclibPINVOKE calls on swigCPtr. Ids come back as ints cast to enums. Construction,
 * null handling in getCPtr and finalization match the other SCIObj wrappers.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

    public class SCIRoomResource : SCIObj {
    /// <summary>
    /// Pointer for this class's calls; the base class receives the SCIRoomResource_SWIGUpcast
    /// result.
    /// </summary>
    private HandleRef swigCPtr;

    internal SCIRoomResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIRoomResource)) {
    }

    internal SCIRoomResource(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIRoomResource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIRoomResource obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIRoomResource() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
    }

  public virtual SCRoomID getRoomID() {
    // Casts the raw native int without validation, so values outside SCRoomID still come through.
    SCRoomID ret = (SCRoomID)sclibPINVOKE.SCIRoomResource_getRoomID(swigCPtr);
    return ret;
  }

  public virtual SCIconID getIconID() {
    SCIconID ret = (SCIconID)sclibPINVOKE.SCIRoomResource_getIconID(swigCPtr);
    return ret;
  }

  public virtual string getName() {
    string ret = sclibPINVOKE.SCIRoomResource_getName(swigCPtr);
    return ret;
  }

  public virtual string getIconURI() {
    string ret = sclibPINVOKE.SCIRoomResource_getIconURI(swigCPtr);
    return ret;
  }
}
}
