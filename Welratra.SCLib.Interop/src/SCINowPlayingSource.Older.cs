/*
 * Reads what a now-playing source reports: its type and base codes, properties looked up by
 * numeric ID along with their labels, metadata set out as one, two or three lines, properties of
 * the next track, album-art details and an info-view action. Methods that return SCRet cast the
 * native status integer to that type and hand text back through out parameters. Callers should
 * read the status together with those strings. Every instance method passes the stored handle to a
 * matching native function.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

public class SCINowPlayingSource : SCIObj {
  private HandleRef swigCPtr;

  internal SCINowPlayingSource(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCINowPlayingSource)) {}
  internal SCINowPlayingSource(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCINowPlayingSource_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCINowPlayingSource obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
	 return swigCPtr.Handle;
  }

  ~SCINowPlayingSource() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
	 base.MarkObjectToBeFreed();
  }

  public virtual int getType() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getType(swigCPtr);
    return ret;
  }

  public virtual int getBase() {
    int ret = sclibPINVOKE.SCINowPlayingSource_getBase(swigCPtr);
    return ret;
  }

  /// <summary>
  /// lId is passed to native code unchanged. getPropertyLabelID, getPropertyLabel and
  /// getNextTrackProperty take an ID with the same name and type.
  /// </summary>
  public virtual SCRet getProperty(int lId, out string psValue) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getProperty(swigCPtr, lId, out psValue);
    return ret;
  }

  public virtual int getPropertyLabelID(int lId) {
    int ret = sclibPINVOKE.SCINowPlayingSource_getPropertyLabelID(swigCPtr, lId);
    return ret;
  }

  public virtual string getPropertyLabel(int lId) {
    string ret = sclibPINVOKE.SCINowPlayingSource_getPropertyLabel(swigCPtr, lId);
    return ret;
  }

  /// <summary>
  /// The one-, two- and three-line variants differ only in how many out strings the native call
  /// fills. The out parameters are assigned on return, so callers need not set them first.
  /// </summary>
  public virtual SCRet getOneLineMetadata(out string psLine1) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getOneLineMetadata(swigCPtr, out psLine1);
    return ret;
  }

  public virtual SCRet getTwoLineMetadata(out string psLine1, out string psLine2) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getTwoLineMetadata(swigCPtr, out psLine1, out psLine2);
    return ret;
  }

  public virtual SCRet getThreeLineMetadata(out string psLine1, out string psLine2, out string psLine3) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getThreeLineMetadata(swigCPtr, out psLine1, out psLine2, out psLine3);
    return ret;
  }

  public virtual SCRet getNextTrackProperty(int lId, out string psValue) {
    SCRet ret = (SCRet)sclibPINVOKE.SCINowPlayingSource_getNextTrackProperty(swigCPtr, lId, out psValue);
    return ret;
  }

  public virtual SCNPAlbumArtIconID getPlaceholderAlbumArtIconID() {
    // The native integer is cast to SCNPAlbumArtIconID without any range check.
    SCNPAlbumArtIconID ret = (SCNPAlbumArtIconID)sclibPINVOKE.SCINowPlayingSource_getPlaceholderAlbumArtIconID(swigCPtr);
    return ret;
  }

  public virtual string getAlbumArtURL() {
    string ret = sclibPINVOKE.SCINowPlayingSource_getAlbumArtURL(swigCPtr);
    return ret;
  }

  public virtual SCIActionDescriptor getInfoViewActionDescriptor() {
    IntPtr cPtr = sclibPINVOKE.SCINowPlayingSource_getInfoViewActionDescriptor(swigCPtr);
    // The descriptor wrapper takes ownership of the native object, and a zero pointer gives null.
    SCIActionDescriptor ret = (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
    return ret;
  }

  public virtual bool isPlayNextAvailable() {
    bool ret = sclibPINVOKE.SCINowPlayingSource_isPlayNextAvailable(swigCPtr);
    return ret;
  }

}

}
