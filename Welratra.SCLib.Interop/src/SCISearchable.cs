/*
 * Wraps a native searchable item and reads its identifying, display and grouping properties from
 * the native object. Enum arguments go to native code as ints, and enum results come back as ints
 * cast to the managed enums, so the two enums here must keep the numbering native code uses.
 * Object results are wrapped in new managed objects that own their native counterpart (ownership
 * flag true).
 */
namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;
  public class SCISearchable : SCIObj {
    private HandleRef swigCPtr;

    internal SCISearchable(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISearchable)) {
    }

    internal SCISearchable(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISearchable_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCISearchable obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCISearchable() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public virtual string getID() {
      return sclibPINVOKE.SCISearchable_getID(swigCPtr);
    }

    public virtual string getBrowseCPID() {
      return sclibPINVOKE.SCISearchable_getBrowseCPID(swigCPtr);
    }

    public virtual bool getIsAggregatedSearchable() {
      return sclibPINVOKE.SCISearchable_getIsAggregatedSearchable(swigCPtr);
    }

    public virtual string getTitle() {
      return sclibPINVOKE.SCISearchable_getTitle(swigCPtr);
    }

    public virtual string getShortTitle() {
      return sclibPINVOKE.SCISearchable_getShortTitle(swigCPtr);
    }

    public virtual string getPresentationTextForSearch(SCISearchable.SearchPresentationTextType type) {
      // Sends the enum's underlying value: TITLE_SEARCH_USER_HINT is 0, TITLE_SEARCH_AGGREGATED 1
      // and TITLE_SEARCH_ALL 2.
      return sclibPINVOKE.SCISearchable_getPresentationTextForSearch(swigCPtr, (int)type);
    }

    public virtual string getLogoURL() {
      return sclibPINVOKE.SCISearchable_getLogoURL(swigCPtr);
    }

    public virtual SCIBrowseItem.SCAlbumArtType getLogoType() {
      // The cast does not validate: a native value outside SCAlbumArtType's members still comes
      // back as that number typed as the enum.
      return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCISearchable_getLogoType(swigCPtr);
    }

    public virtual SCImageResource getServiceAttributionLogo(ServiceAttributionLogoType pType) {
      // The attribution type is sent as its int value, and whatever pointer comes back is always
      // wrapped in a new owning SCImageResource.
      return new SCImageResource(sclibPINVOKE.SCISearchable_getServiceAttributionLogo(swigCPtr, (int)pType), true);
    }

    public virtual string getGroupStringId() {
      return sclibPINVOKE.SCISearchable_getGroupStringId(swigCPtr);
    }

    public virtual SCISearchable.SCISearchCatalogScope getCatalogScope() {
      return (SCISearchable.SCISearchCatalogScope)sclibPINVOKE.SCISearchable_getCatalogScope(swigCPtr);
    }

    public virtual SCIServiceDescriptor getServiceDescriptor() {
      IntPtr cPtr = sclibPINVOKE.SCISearchable_getServiceDescriptor(swigCPtr);
      // A zero pointer gives null; otherwise the descriptor wrapper owns the native object.
      return (cPtr == IntPtr.Zero) ? null : new SCIServiceDescriptor(cPtr, true);
    }

    public virtual SCIEnumerator getCategories() {
      IntPtr cPtr = sclibPINVOKE.SCISearchable_getCategories(swigCPtr);
      // A zero pointer gives null; otherwise the returned enumerator owns the native object.
      return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
    }

    public virtual bool showExternalLink() {
      return sclibPINVOKE.SCISearchable_showExternalLink(swigCPtr);
    }

    public virtual string getAssociatedDirectControlAppID() {
      return sclibPINVOKE.SCISearchable_getAssociatedDirectControlAppID(swigCPtr);
    }

    /// <summary>
    /// Members take default numbering 0, 1 and 2, which is what getPresentationTextForSearch sends.
    /// </summary>
    public enum SearchPresentationTextType {
      TITLE_SEARCH_USER_HINT,
      TITLE_SEARCH_AGGREGATED,
      TITLE_SEARCH_ALL
    }

    /// <summary>
    /// Explicit values 0 and 1 are what getCatalogScope casts from the native int.
    /// </summary>
    public enum SCISearchCatalogScope {
      GLOBAL = 0,
      PERSONAL = 1
    }

  }
}
