namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIResource.h]</para>
/// <para>  The resource interface is used to represent a controller resource, such as a room or household.</para>
/// <para>  SCDoc comments should be placed in the header where the interface is declared.</para>
/// </summary>

public class SCIResource : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIResource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIResource ))
{
}

/// <summary>
/// The base gets the upcast pointer; calls here use the derived pointer in swigCPtr.
/// </summary>
internal SCIResource(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIResource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIResource obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// The base frees the native resource using the delegate set at construction.
  /// </summary>
  ~SCIResource() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/

  public virtual string getName() {
    string ret = sclibPINVOKE.SCIResource_getName(swigCPtr);
    return ret;
  }

  public virtual SCIconID getIconID() {
    // The native value is cast unchecked to SCIconID.
    SCIconID ret = (SCIconID)sclibPINVOKE.SCIResource_getIconID(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Read from the native object on every call.
  /// </summary>
  public virtual string getID() {
    string ret = sclibPINVOKE.SCIResource_getID(swigCPtr);
    return ret;
  }

}

}
