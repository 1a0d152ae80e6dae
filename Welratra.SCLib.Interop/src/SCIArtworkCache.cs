/*
 * Wraps a native artwork cache. Artwork is requested either by image resource or by URI and
 * album-art type, the cache can be emptied, and its total size can be read in bytes. Both
 * requestArtwork overloads return a new owning SCIArtworkData wrapper, or null for a zero pointer,
 * and rethrow any exception recorded during the native call.
 */
namespace Welratra.SCLib.Interop {
    using System;
    using System.Runtime.InteropServices;
    
    public class SCIArtworkCache : SCIObj {
    	private HandleRef swigCPtr;

    	internal SCIArtworkCache(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArtworkCache)) {
    	}

    	internal SCIArtworkCache(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArtworkCache_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    		swigCPtr = new HandleRef(this, cPtr);
    	}
    	
    	internal static HandleRef getCPtr(SCIArtworkCache obj) {
    		return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    	}
	  
      public override IntPtr getNativeCPtr() {
        return swigCPtr.Handle;
      }      
      ~SCIArtworkCache() {
        MarkObjectToBeFreed();	  	 
      }
      protected override void MarkObjectToBeFreed() {
    	base.MarkObjectToBeFreed();	  
      }
    	public virtual SCIArtworkData requestArtwork(SCImageResource resUri) {
    		IntPtr cPtr = sclibPINVOKE.SCIArtworkCache_requestArtwork__SWIG_0(swigCPtr, SCImageResource.getCPtr(resUri));
    		// The wrapper is built before the pending-exception check, so if the check throws, the
    		// new wrapper is dropped and its release is left to its finalizer.
    		SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    		return ret;
    	}

    	public virtual void emptyCache() {
    		sclibPINVOKE.SCIArtworkCache_emptyCache(swigCPtr);
    	}

    	/// <summary>
    	/// The size arrives as a uint. emptyCache above takes no arguments and returns nothing.
    	/// </summary>
    	public virtual uint getTotalSizeInBytes() {
    		return sclibPINVOKE.SCIArtworkCache_getTotalSizeInBytes(swigCPtr);
    	}

    	public virtual SCIArtworkData requestArtwork(string sAAUri, SCIBrowseItem.SCAlbumArtType eType) {
    		// eType crosses as its int value, and this overload reaches __SWIG_1 while the
    		// resource overload reaches __SWIG_0.
    		IntPtr cPtr = sclibPINVOKE.SCIArtworkCache_requestArtwork__SWIG_1(swigCPtr, sAAUri, (int)eType);
    		SCIArtworkData ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkData(cPtr, true);
    		if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    		return ret;
    	}

    }
}
