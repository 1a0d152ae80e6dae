/*
 * Wraps a native manager that keeps artwork caches keyed by a uint id, plus a separate logo cache.
 * setUpNewArtworkCache creates the cache for an id, getArtworkCache looks it up,
 * tearDownArtworkCache removes it and emptyAllCaches clears them all. Each call that returns a
 * cache wraps the native pointer in a fresh managed object.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {

public class SCIArtworkCacheManager : SCIObj {
  private HandleRef swigCPtr;

  internal SCIArtworkCacheManager(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIArtworkCacheManager)) {
  }

  internal SCIArtworkCacheManager(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIArtworkCacheManager_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIArtworkCacheManager obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCIArtworkCacheManager() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// id is the key later passed to getArtworkCache and tearDownArtworkCache; ulMaxArtworkSize and
  /// ulMaxBytes go to native code unchanged.
  /// </summary>
  public virtual SCIArtworkCache setUpNewArtworkCache(uint id, uint ulMaxArtworkSize, uint ulMaxBytes) {
    IntPtr cPtr = sclibPINVOKE.SCIArtworkCacheManager_setUpNewArtworkCache(swigCPtr, id, ulMaxArtworkSize, ulMaxBytes);
    SCIArtworkCache ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkCache(cPtr, true);
    return ret;
  }

  public virtual void tearDownArtworkCache(uint id) {
    sclibPINVOKE.SCIArtworkCacheManager_tearDownArtworkCache(swigCPtr, id);
  }

  public virtual SCIArtworkCache getArtworkCache(uint id) {
    IntPtr cPtr = sclibPINVOKE.SCIArtworkCacheManager_getArtworkCache(swigCPtr, id);
    // If native code returns a zero pointer for an id, the result is null. Two calls with the same
    // id give two distinct managed wrappers, each constructed with cMemoryOwn true.
    SCIArtworkCache ret = (cPtr == IntPtr.Zero) ? null : new SCIArtworkCache(cPtr, true);
    return ret;
  }

  public virtual SCILogoArtworkCache getLogoArtworkCache() {
    IntPtr cPtr = sclibPINVOKE.SCIArtworkCacheManager_getLogoArtworkCache(swigCPtr);
    SCILogoArtworkCache ret = (cPtr == IntPtr.Zero) ? null : new SCILogoArtworkCache(cPtr, true);
    return ret;
  }

  public virtual void emptyAllCaches() {
    sclibPINVOKE.SCIArtworkCacheManager_emptyAllCaches(swigCPtr);
  }

}

}
