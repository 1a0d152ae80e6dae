/*
 * Wraps a native delegate that takes scan, connect and disconnect requests, a packet queue with
 * length, send and clear operations, a transfer test packet and burst, listener registration and
 * shutdown. Each method forwards to sclibPINVOKE with swigCPtr. Only the three calls that take a
 * string or DirectByteBuffer check for a pending native exception afterwards and rethrow it in
 * managed code.
 */
namespace Welratra.SCLib.Interop {

    using System;
    using System.Runtime.InteropServices;
    
public class SCIBleDelegate : SCIObj {
    private HandleRef swigCPtr;

    internal SCIBleDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate( sclibPINVOKE.delete_SCIBleDelegate ) ) {}

    internal SCIBleDelegate(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate ) : base( sclibPINVOKE.SCIBleDelegate_SWIGUpcast( cPtr ), cMemoryOwn, dtorDelegate ) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr( SCIBleDelegate obj ) {
      return  ( obj != null ) ? obj.swigCPtr : new HandleRef(null, IntPtr.Zero);
    }

    public override System.IntPtr getNativeCPtr()
    {
        return swigCPtr.Handle;
    }

    ~SCIBleDelegate() {
       MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

  public virtual void tryStartScan(bool bShouldActiveScan) {
    sclibPINVOKE.SCIBleDelegate_tryStartScan( swigCPtr, bShouldActiveScan );
  }

  public virtual void tryStopScan() {
    sclibPINVOKE.SCIBleDelegate_tryStopScan( swigCPtr );
  }

  /// <summary>
  /// The UUID string is marshalled to native code. Any exception the native side records during the
  /// call is thrown here once the call returns.
  /// </summary>
  public virtual void tryConnect(string sDeviceUUID) {
    sclibPINVOKE.SCIBleDelegate_tryConnect( swigCPtr, sDeviceUUID );
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void tryDisconnect() {
    sclibPINVOKE.SCIBleDelegate_tryDisconnect( swigCPtr );
  }

  /// <summary>
  /// A null packet is sent as a zero handle through DirectByteBuffer.getCPtr. Any error raised
  /// natively shows up as the exception thrown on the next line.
  /// </summary>
  public virtual void queuePacketForSend(DirectByteBuffer packet) {
    sclibPINVOKE.SCIBleDelegate_queuePacketForSend( swigCPtr, DirectByteBuffer.getCPtr( packet ) );
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual int getPacketQueueLength() {
    return sclibPINVOKE.SCIBleDelegate_getPacketQueueLength( swigCPtr );
  }

  public virtual void sendQueuedPackets() {
    sclibPINVOKE.SCIBleDelegate_sendQueuedPackets( swigCPtr );
  }

  public virtual void setTransferTestPacket(DirectByteBuffer testPacket) {
    sclibPINVOKE.SCIBleDelegate_setTransferTestPacket( swigCPtr, DirectByteBuffer.getCPtr( testPacket ) );
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The packet count goes through unchanged, and a zero or negative value is not checked here.
  /// </summary>
  public virtual void tryFlushTransferTestBurst(int iNumPackets) {
    sclibPINVOKE.SCIBleDelegate_tryFlushTransferTestBurst( swigCPtr, iNumPackets );
  }

  public virtual void clearPacketQueue() {
    sclibPINVOKE.SCIBleDelegate_clearPacketQueue( swigCPtr );
  }

  /// <summary>
  /// The listener's native pointer is passed, and the bool comes back from native code as is. Use
  /// the same listener instance with unregisterListener.
  /// </summary>
  public virtual bool registerListener(SCIBleListener pListener) {
    return sclibPINVOKE.SCIBleDelegate_registerListener( swigCPtr, SCIBleListener.getCPtr(pListener) );
  }

  public virtual bool unregisterListener(SCIBleListener pListener) {
    return sclibPINVOKE.SCIBleDelegate_unregisterListener( swigCPtr, SCIBleListener.getCPtr(pListener) );
  }

  public virtual void shutdown() {
    sclibPINVOKE.SCIBleDelegate_shutdown( swigCPtr );
  }

}

}
