/*
 * Wraps a native browse item and extends SCITrackInfo with art URI, type and MIME type,
 * playability and container flags, item type, display strings, MIME type, track number and a
 * time-to-byte-offset lookup. Every getter is one native call on swigCPtr, and integer results are
 * cast to the nested enums.
 */
namespace Welratra.SCLib.Interop
{

using System;
using System.Runtime.InteropServices;

public class SCILocalMusicBrowseItemInfo : SCITrackInfo {
  private HandleRef swigCPtr;

  internal SCILocalMusicBrowseItemInfo(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCILocalMusicBrowseItemInfo)) {
  }

  /// <summary>
  /// The base class gets the upcast pointer; swigCPtr keeps the unconverted one that every getter
  /// here passes.
  /// </summary>
  internal SCILocalMusicBrowseItemInfo(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCILocalMusicBrowseItemInfo_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCILocalMusicBrowseItemInfo obj) {
    if (obj != null) {
        return obj.swigCPtr;
    }
    else {
        return new HandleRef(null, IntPtr.Zero);
    }
  }

  public override IntPtr getNativeCPtr() {
    return this.swigCPtr.Handle;
  }

  ~SCILocalMusicBrowseItemInfo() 
  {
        MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed(){
    base.MarkObjectToBeFreed();
  }

  public virtual string getArtUri() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getArtUri(swigCPtr);
  }

  public virtual SCIBrowseItem.SCAlbumArtType getArtType() {
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCILocalMusicBrowseItemInfo_getArtType(swigCPtr);
  }

  public virtual string getArtMimeType() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getArtMimeType(swigCPtr);
  }

  public virtual bool isPlayable() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_isPlayable(swigCPtr);
  }

  public virtual bool isContainer() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_isContainer(swigCPtr);
  }

  /// <summary>
  /// No values are written, so ALBUM through PODCAST are 0 to 3 in order; a native integer outside
  /// that range casts to an unnamed value.
  /// </summary>
  public enum ItemType {
    ALBUM,
    ARTIST,
    TRACK,
    PODCAST
  }

  public virtual ItemType getItemType() {
    return (ItemType)sclibPINVOKE.SCILocalMusicBrowseItemInfo_getItemType(swigCPtr);
  }

  public enum DisplayStringId {
    LMBI_DISPLAY_STRING_MAIN = 0,
    LMBI_DISPLAY_STRING_LINE_2 = 1
  }

  /// <summary>
  /// The enum is sent as its integer, so LMBI_DISPLAY_STRING_LINE_2 passes 1 to native code.
  /// </summary>
  public virtual string getDisplayString(DisplayStringId position) {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getDisplayString(swigCPtr, (int)position);
  }

  public virtual string getMimeType() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getMimeType(swigCPtr);
  }

  public virtual int getTrackNumber() {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getTrackNumber(swigCPtr);
  }

  /// <summary>
  /// The time is given in whole seconds as an unsigned value, and the offset comes back as a signed
  /// int.
  /// </summary>
  public virtual int getByteOffsetForTime(uint nTimeInSeconds) {
    return sclibPINVOKE.SCILocalMusicBrowseItemInfo_getByteOffsetForTime(swigCPtr, nTimeInSeconds);
  }

}

}
