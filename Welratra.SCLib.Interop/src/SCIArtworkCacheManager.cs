/*
 * Wraps a native artwork cache manager for managed callers. Each method passes the stored native
 * handle and its arguments to a P/Invoke entry point. Any non-zero pointer that comes back is
 * wrapped in a new managed cache object marked as owning its memory; a zero pointer gives null.
 * The constructors hand an upcast pointer and a destructor delegate to the base class, and the
 * finalizer only asks the base class to mark the object for freeing.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop
{
	public class SCIArtworkCacheManager : SCIObj
	{
		/// <summary>
		/// The pointer as passed in, before the upcast, paired with this wrapper so the wrapper
		/// stays reachable during each native call.
		/// </summary>
		private HandleRef swigCPtr;

		/// <summary>
		/// Uses the native delete function as the destructor when no other one is supplied.
		/// </summary>
		internal SCIArtworkCacheManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArtworkCacheManager))
		{
		}

		internal SCIArtworkCacheManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArtworkCacheManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate)
		{
			this.swigCPtr = new HandleRef(this, cPtr);
		}

		internal static HandleRef getCPtr(SCIArtworkCacheManager obj)
		{
			// A null wrapper becomes a zero handle, so native code receives a null pointer instead
			// of the call throwing.
			return (obj != null) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
		}

		public override IntPtr getNativeCPtr()
		{
			return this.swigCPtr.Handle;
		}

		~SCIArtworkCacheManager()
		{
			this.MarkObjectToBeFreed();
		}

		protected override void MarkObjectToBeFreed()
		{
			base.MarkObjectToBeFreed();
		}

		public virtual SCIArtworkCache setUpNewArtworkCache(uint id, uint ulMaxArtworkSize, uint ulMaxBytes)
		{
			IntPtr intPtr = sclibPINVOKE.SCIArtworkCacheManager_setUpNewArtworkCache(this.swigCPtr, id, ulMaxArtworkSize, ulMaxBytes);
			if (!(intPtr == IntPtr.Zero))
			{
				// Passing true marks the new wrapper as owner of the returned native cache.
				return new SCIArtworkCache(intPtr, true);
			}
			return null;
		}

		public virtual SCIArtworkCache setUpNewCompressedArtworkCache(uint id, uint ulMaxArtworkSize, uint ulMaxBytes)
		{
			IntPtr intPtr = sclibPINVOKE.SCIArtworkCacheManager_setUpNewCompressedArtworkCache(this.swigCPtr, id, ulMaxArtworkSize, ulMaxBytes);
			if (!(intPtr == IntPtr.Zero))
			{
				return new SCIArtworkCache(intPtr, true);
			}
			return null;
		}

		public virtual void tearDownArtworkCache(uint id)
		{
			sclibPINVOKE.SCIArtworkCacheManager_tearDownArtworkCache(this.swigCPtr, id);
		}

		public virtual SCIArtworkCache getArtworkCache(uint id)
		{
			IntPtr intPtr = sclibPINVOKE.SCIArtworkCacheManager_getArtworkCache(this.swigCPtr, id);
			if (!(intPtr == IntPtr.Zero))
			{
				return new SCIArtworkCache(intPtr, true);
			}
			return null;
		}

		public virtual SCILogoArtworkCache getLogoArtworkCacheWithFormat(SCIArtworkCacheManager.LogoArtworkFormat format)
		{
			// The enum is sent as its int value, 0 for circular and 1 for square.
			IntPtr intPtr = sclibPINVOKE.SCIArtworkCacheManager_getLogoArtworkCacheWithFormat(this.swigCPtr, (int)format);
			if (!(intPtr == IntPtr.Zero))
			{
				return new SCILogoArtworkCache(intPtr, true);
			}
			return null;
		}

		public virtual SCILogoArtworkCache getLogoArtworkCache()
		{
			IntPtr intPtr = sclibPINVOKE.SCIArtworkCacheManager_getLogoArtworkCache(this.swigCPtr);
			if (!(intPtr == IntPtr.Zero))
			{
				return new SCILogoArtworkCache(intPtr, true);
			}
			return null;
		}

		public virtual void emptyAllCaches()
		{
			sclibPINVOKE.SCIArtworkCacheManager_emptyAllCaches(this.swigCPtr);
		}

		public enum LogoArtworkFormat
		{
			LOGO_FORMAT_CIRCULAR,
			LOGO_FORMAT_SQUARE
		}
	}
}
