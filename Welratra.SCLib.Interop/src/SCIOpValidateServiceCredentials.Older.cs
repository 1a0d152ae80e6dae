namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIOpValidateServiceCredentials.h]</para>
/// <para>  The SCIOpValidateServiceCredentials interface is used to represent the operation to validate a</para>
/// <para>  service credential.</para>
/// <para>  SCDoc comments should be placed in the header where the interface is declared.</para>
/// </summary>

public class SCIOpValidateServiceCredentials : SCIOp {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIOpValidateServiceCredentials(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIOpValidateServiceCredentials ))
{
}

/// <summary>
/// The upcast pointer goes to the base and the derived pointer stays here; calls below must use
/// swigCPtr, not the base handle.
/// </summary>
internal SCIOpValidateServiceCredentials(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpValidateServiceCredentials_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIOpValidateServiceCredentials obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// Finalization defers release to the base, which uses the destructor delegate given at
  /// construction.
  /// </summary>
  ~SCIOpValidateServiceCredentials() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/
public virtual string getErrorString() {
    // The text comes from the native side on each call, with no caching here.
    string ret = sclibPINVOKE.SCIOpValidateServiceCredentials_getErrorString(swigCPtr);
    return ret;
  }

  /// <summary>
  /// Read alongside isFullAccount; both come from the same native result and are not cached.
  /// </summary>
  public virtual bool isExpired() {
    bool ret = sclibPINVOKE.SCIOpValidateServiceCredentials_isExpired(swigCPtr);
    return ret;
  }

  public virtual bool isFullAccount() {
    bool ret = sclibPINVOKE.SCIOpValidateServiceCredentials_isFullAccount(swigCPtr);
    return ret;
  }

}

}
