/*
 * Wraps a native searchable category. It reads its names and ids, builds a search URI for a term,
 * and sets a search-history flag on it. The two getSCUriForSearchTerm overloads call separate
 * native entry points. Each one rethrows any exception native code recorded before it returns its
 * string.
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCISearchableCategory : SCIObj {
    private HandleRef swigCPtr;

    internal SCISearchableCategory(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchableCategory)) {
    }

    internal SCISearchableCategory(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchableCategory_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISearchableCategory obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISearchableCategory() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual string getName() {
      return sclibPINVOKE.SCISearchableCategory_getName(swigCPtr);
    }

    public virtual string getGroupName() {
      return sclibPINVOKE.SCISearchableCategory_getGroupName(swigCPtr);
    }

    public virtual string getCanonicalID() {
      return sclibPINVOKE.SCISearchableCategory_getCanonicalID(swigCPtr);
    }

    public virtual string getSCUriForSearchTerm(string sSearchTerm) {
      // The result is held in ret so the pending-exception check runs first; if an exception is
      // pending it is thrown and ret is dropped.
      string ret = sclibPINVOKE.SCISearchableCategory_getSCUriForSearchTerm__SWIG_0(swigCPtr, sSearchTerm);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual string getSCUriForSearchTerm(string sSearchTerm, bool bDoReporting) {
      // Same flow as the one-argument overload, with bDoReporting forwarded to the second native
      // entry point.
      string ret = sclibPINVOKE.SCISearchableCategory_getSCUriForSearchTerm__SWIG_1(swigCPtr, sSearchTerm, bDoReporting);
      if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
      return ret;
    }

    public virtual bool isIncremental() {
      return sclibPINVOKE.SCISearchableCategory_isIncremental(swigCPtr);
    }

    public virtual void setSearchHistoryFlag(bool bSearchHistory) {
      // Sets a flag on the native object; nothing is returned and no pending exception is checked.
      sclibPINVOKE.SCISearchableCategory_setSearchHistoryFlag(swigCPtr, bSearchHistory);
    }

    public virtual string getCategoryId() {
      return sclibPINVOKE.SCISearchableCategory_getCategoryId(swigCPtr);
    }

    public virtual string getSearchType() {
      return sclibPINVOKE.SCISearchableCategory_getSearchType(swigCPtr);
    }

    public virtual string getCanonicalName() {
      return sclibPINVOKE.SCISearchableCategory_getCanonicalName(swigCPtr);
    }

  }
}
