/*
 * Wraps a native room resource and reads its room ID, icon ID, name and icon URI by passing
 * swigCPtr to sclibPINVOKE.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIRoomResource.h]</para>
/// <para>The RoomResource interface is used to represent a controller resource.</para>
/// </summary>

public class SCIRoomResource : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIRoomResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIRoomResource ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's
/// calls.
/// </summary>
internal SCIRoomResource(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIRoomResource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIRoomResource obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIRoomResource() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual SCRoomID getRoomID() {
    // The native integer is cast to SCRoomID with no range check, so an unknown value comes back
    // as an undefined enum value.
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
    // The string is returned as native code gives it. It is not parsed or checked as a URI here.
    string ret = sclibPINVOKE.SCIRoomResource_getIconURI(swigCPtr);
    return ret;
  }

}

}
