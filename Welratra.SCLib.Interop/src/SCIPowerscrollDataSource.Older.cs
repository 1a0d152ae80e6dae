/*
 * Exposes native powerscroll prefix data: whether it is ready, whether prefixes exist, the prefix
 * at an index, the start index and count for a prefix, and a CSV form. Calls pass swigCPtr to
 * sclibPINVOKE. Only the two methods that take a prefix string check for a pending exception.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// <para>[SCIPowerscrollDataSource.h]</para>
/// </summary>

public class SCIPowerscrollDataSource : SCIObj {
  private HandleRef swigCPtr;
/*Custom Swig Code*/

internal SCIPowerscrollDataSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIPowerscrollDataSource ))
{
}

/// <summary>
/// The base gets the upcast pointer, and swigCPtr keeps the pointer as given for this class's
/// calls.
/// </summary>
internal SCIPowerscrollDataSource(IntPtr cPtr, bool cMemoryOwn, Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIPowerscrollDataSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
}

internal static HandleRef getCPtr(SCIPowerscrollDataSource obj) {
return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
}
/*Custom Swig Code*/

public override IntPtr getNativeCPtr() { return swigCPtr.Handle; }

  ~SCIPowerscrollDataSource() {
MarkObjectToBeFreed();
  }

  protected override
void MarkObjectToBeFreed() {
base.MarkObjectToBeFreed();
  }
/*Custom Code*/
public virtual bool isPowerscrollInfoReady() {
    // None of the other methods here check this flag before they call native code.
    bool ret = sclibPINVOKE.SCIPowerscrollDataSource_isPowerscrollInfoReady(swigCPtr);
    return ret;
  }

  public virtual bool hasPrefixData() {
    bool ret = sclibPINVOKE.SCIPowerscrollDataSource_hasPrefixData(swigCPtr);
    return ret;
  }

  public virtual string getPrefixForIndex(uint index) {
    // The index goes to native code with no bounds check on the managed side.
    string ret = sclibPINVOKE.SCIPowerscrollDataSource_getPrefixForIndex(swigCPtr, index);
    return ret;
  }

  public virtual int getStartIndexForPrefix(string sPrefix) {
    int ret = sclibPINVOKE.SCIPowerscrollDataSource_getStartIndexForPrefix(swigCPtr, sPrefix);
    // The result is an int, so a negative value can come back. If marshalling sPrefix or the
    // native call leaves a pending exception, it is thrown here and no value is returned.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual uint getCountForPrefix(string sPrefix) {
    uint ret = sclibPINVOKE.SCIPowerscrollDataSource_getCountForPrefix(swigCPtr, sPrefix);
    // The count is unsigned and goes through the same pending-exception check as
    // getStartIndexForPrefix.
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual string getPowerscrollCSV() {
    // The CSV text is returned as native code gives it. Nothing here parses or checks it.
    string ret = sclibPINVOKE.SCIPowerscrollDataSource_getPowerscrollCSV(swigCPtr);
    return ret;
  }

}

}
