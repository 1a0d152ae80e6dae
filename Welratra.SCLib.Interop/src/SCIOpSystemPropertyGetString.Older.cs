namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIOpSystemPropertyGetString.h]</para>
/// <para>  The SCIOpSystemPropertyGetString interface is used to represent the result of the operation
/// to get a system property in string format.</para>
/// <para>  SCDoc comments should be placed in the header where the interface is declared.</para>
/// </summary>

public class SCIOpSystemPropertyGetString : SCIOp {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIOpSystemPropertyGetString(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIOpSystemPropertyGetString ))
{
}

/// <summary>
/// The base is given the upcast pointer while swigCPtr keeps the derived pointer; the two can
/// differ, so each call must use the pointer matching its own type.
/// </summary>
internal SCIOpSystemPropertyGetString(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIOpSystemPropertyGetString_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

/// <summary>
/// A null wrapper maps to a zero handle, so passing null to a native call sends a null pointer
/// rather than throwing here.
/// </summary>
internal static HandleRef getCPtr(SCIOpSystemPropertyGetString obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  /// <summary>
  /// The finalizer only marks the native object for freeing; the destructor delegate passed at
  /// construction is what releases it.
  /// </summary>
  ~SCIOpSystemPropertyGetString() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/
public virtual string getString() {
    // The result is read from the native object each time; nothing is cached on this wrapper.
    string ret = sclibPINVOKE.SCIOpSystemPropertyGetString_getString(swigCPtr);
    return ret;
  }

}

}
