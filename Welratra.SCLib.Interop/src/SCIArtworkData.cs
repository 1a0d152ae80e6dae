/*
 * Wraps a native artwork object so managed code can poll its load state, subscribe an event sink,
 * read its size, dimensions, URL and type, and copy its bytes. Each method forwards to one
 * sclibPINVOKE entry point and passes swigCPtr as the target. The base class gets the upcast
 * pointer and the destructor delegate, and the finalizer hands release to it through
 * MarkObjectToBeFreed. Callers can check isReady, hasFailed and isStillWorking before reading
 * data, or use subscribe and unsubscribe with the same sink.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIArtworkData : SCIObj {
    /// <summary>
    /// Pointer typed as this class, which can differ from the upcast pointer held by the base
    /// class. Wrapping it in a HandleRef keeps this wrapper reachable for the whole length of each
    /// native call.
    /// </summary>
    private HandleRef swigCPtr;

    internal SCIArtworkData(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIArtworkData ) ) {}

    /// <summary>
    /// The base receives the result of SCIArtworkData_SWIGUpcast, not cPtr, so each level of the
    /// hierarchy sees the pointer adjusted for its own type.
    /// </summary>
    internal SCIArtworkData(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIArtworkData_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIArtworkData obj ) {
      // A null wrapper becomes a zero handle, so a native call receives a null pointer instead of
      // a NullReferenceException being thrown here.
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIArtworkData() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    public enum ArtworkDataFormat {
      ART_DATA_RASTER,
      ART_DATA_VECTOR,
      ART_DATA_UNKNOWN
    }

  public virtual bool isReady() {
    return sclibPINVOKE.SCIArtworkData_isReady( swigCPtr );
  }

  public virtual bool hasFailed() {
    return sclibPINVOKE.SCIArtworkData_hasFailed( swigCPtr );
  }

  public virtual bool isStillWorking() {
    return sclibPINVOKE.SCIArtworkData_isStillWorking( swigCPtr );
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIArtworkData_subscribe( swigCPtr, SCIEventSink.getCPtr(pEventSink) );
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCIArtworkData_unsubscribe( swigCPtr, SCIEventSink.getCPtr(pEventSink) );
  }

  public virtual int getFailureCode() {
    return sclibPINVOKE.SCIArtworkData_getFailureCode( swigCPtr );
  }

  public virtual int getHTTPResultCode() {
    return sclibPINVOKE.SCIArtworkData_getHTTPResultCode( swigCPtr );
  }

  public virtual uint getSizeInBytes() {
    return sclibPINVOKE.SCIArtworkData_getSizeInBytes( swigCPtr );
  }

  public virtual uint getSizeInPixels() {
    return sclibPINVOKE.SCIArtworkData_getSizeInPixels( swigCPtr );
  }

  public virtual uint getXPixels() {
    return sclibPINVOKE.SCIArtworkData_getXPixels( swigCPtr );
  }

  public virtual uint getYPixels() {
    return sclibPINVOKE.SCIArtworkData_getYPixels( swigCPtr );
  }

  public virtual SCImageResource getImageResource() {
    // The ownership flag is true, so each call returns a separate wrapper marked as owning the
    // native image it got back.
    return new SCImageResource(sclibPINVOKE.SCIArtworkData_getImageResource( swigCPtr ), true);
  }

  /// <summary>
  /// The length is passed apart from the array and is not checked against rgcData.Length here, so
  /// the caller must keep the two in agreement.
  /// </summary>
  public virtual void getData(byte[] rgcData, uint ulBufSize) {
    sclibPINVOKE.SCIArtworkData_getData( swigCPtr, rgcData, ulBufSize );
  }

  public virtual void clearFileData() {
    sclibPINVOKE.SCIArtworkData_clearFileData( swigCPtr );
  }

  public virtual SCIArtworkData.ArtworkDataFormat getDataFormat() {
    // The int is cast with no range check. 0, 1 and 2 map to ART_DATA_RASTER, ART_DATA_VECTOR and
    // ART_DATA_UNKNOWN by their order in the enum, and any other value becomes an unnamed
    // ArtworkDataFormat.
    return (SCIArtworkData.ArtworkDataFormat)sclibPINVOKE.SCIArtworkData_getDataFormat( swigCPtr );
  }

  public virtual string getURL() {
    return sclibPINVOKE.SCIArtworkData_getURL( swigCPtr );
  }

  public virtual SCIBrowseItem.SCAlbumArtType getType() {
    return (SCIBrowseItem.SCAlbumArtType)sclibPINVOKE.SCIArtworkData_getType( swigCPtr );
  }

}

}
