/*
 * Wraps a native object that describes groups of browse results, one entry per group index. Each
 * getter passes the stored native pointer and its arguments to a matching sclibPINVOKE entry point
 * and returns the result. The base class gets the pointer returned by SWIGUpcast, while this class
 * keeps the pointer it was given for its own calls. Freeing is deferred: the finalizer only marks
 * the object, and the destructor delegate decides how the native object is deleted.
 */
namespace Welratra.SCLib.Interop {
    using Welratra.SCLib.Interop.Utils;
    using System;
    using System.Runtime.InteropServices;

    public class SCIBrowseGroupsInfo : SCIObj {
        /// <summary>
        /// Pointer for this type's own native calls, distinct from the upcast pointer held by the
        /// base; HandleRef keeps this wrapper reachable for the duration of each call.
        /// </summary>
        private HandleRef swigCPtr;

        /// <summary>
        /// Uses the native delete for this type as the destructor when the caller supplies none.
        /// </summary>
        internal SCIBrowseGroupsInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIBrowseGroupsInfo)) {
        }

        internal SCIBrowseGroupsInfo(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIBrowseGroupsInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
            this.swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// A null wrapper yields a HandleRef around IntPtr.Zero, so native callers receive a null
        /// pointer rather than a NullReferenceException being thrown here.
        /// </summary>
        internal static HandleRef getCPtr(SCIBrowseGroupsInfo obj) {
            return obj != null ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
        }

        /// <summary>
        /// Returns this type's pointer, not the upcast one passed to the base constructor.
        /// </summary>
        public override IntPtr getNativeCPtr() {
            return this.swigCPtr.Handle;
        }

        /// <summary>
        /// Does not delete directly; it only marks the object, and the base class handles the
        /// release.
        /// </summary>
        ~SCIBrowseGroupsInfo() {
            this.MarkObjectToBeFreed();
        }

        protected override void MarkObjectToBeFreed() {
            base.MarkObjectToBeFreed();
        }

        /// <summary>
        /// None of the per-group getters below check groupIndex against this count; the index is
        /// passed to native code unchanged.
        /// </summary>
        public virtual uint getNumGroups() {
            uint numGroups = sclibPINVOKE.SCIBrowseGroupsInfo_getNumGroups(this.swigCPtr);
            return numGroups;
        }

        public virtual uint getIndentLevelForGroup(uint groupIndex) {
            uint indentLevelForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getIndentLevelForGroup(this.swigCPtr, groupIndex);
            return indentLevelForGroup;
        }

        public virtual string getTitleForGroup(uint groupIndex) {
            string titleForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getTitleForGroup(this.swigCPtr, groupIndex);
            return titleForGroup;
        }

        public virtual string getDescriptionForGroup(uint groupIndex) {
            string descriptionForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getDescriptionForGroup(this.swigCPtr, groupIndex);
            return descriptionForGroup;
        }

        public virtual bool isDescriptionAccessibilityEnabledForGroup(uint groupIndex) {
            bool flag = sclibPINVOKE.SCIBrowseGroupsInfo_isDescriptionAccessibilityEnabledForGroup(this.swigCPtr, groupIndex);
            return flag;
        }

        public virtual bool shouldDisplayHeaderForGroup(uint groupIndex) {
            bool flag = sclibPINVOKE.SCIBrowseGroupsInfo_shouldDisplayHeaderForGroup(this.swigCPtr, groupIndex);
            return flag;
        }

        public virtual SCImageResource getArtForGroup(uint groupIndex, uint ulImageSize) {
            // Ownership is set to true, so each call creates a new wrapper that is responsible for
            // the returned native resource.
            SCImageResource resource = new SCImageResource(sclibPINVOKE.SCIBrowseGroupsInfo_getArtForGroup(this.swigCPtr, groupIndex, ulImageSize), true);
            return resource;
        }

        public virtual string getArtURLForGroup(uint groupIndex) {
            string artURLForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getArtURLForGroup__SWIG_0(this.swigCPtr, groupIndex);
            return artURLForGroup;
        }

        /// <summary>
        /// Both overloads call separate native entry points; this one also passes the requested
        /// image size.
        /// </summary>
        public virtual string getArtURLForGroup(uint groupIndex, uint ulImageSize) {
            string artURLForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getArtURLForGroup__SWIG_1(this.swigCPtr, groupIndex, ulImageSize);
            return artURLForGroup;
        }

        public virtual SCIBrowseItem.SCAlbumArtType getArtTypeForGroup(uint groupIndex) {
            // The raw native value is cast straight to the enum, and a C# enum cast does not
            // reject values without a named member.
            SCIBrowseItem.SCAlbumArtType sCAlbumArtType = (SCIBrowseItem.SCAlbumArtType) sclibPINVOKE.SCIBrowseGroupsInfo_getArtTypeForGroup(this.swigCPtr, groupIndex);
            return sCAlbumArtType;
        }

        public virtual uint getStartIndexForGroup(uint groupIndex) {
            uint startIndexForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getStartIndexForGroup(this.swigCPtr, groupIndex);
            return startIndexForGroup;
        }

        public virtual string getBrowseableSCUriForGroup(uint groupIndex) {
            string browseableSCUriForGroup = sclibPINVOKE.SCIBrowseGroupsInfo_getBrowseableSCUriForGroup(this.swigCPtr, groupIndex);
            return browseableSCUriForGroup;
        }
    }
}
