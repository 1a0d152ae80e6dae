using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  /**
   * A Chirp Delegate controls Chirp receiving and notifies registered listeners.
   *
   */
  public class SCIChirpDelegate : SCIObj {
    /// <summary>
    /// Holds the pointer as a HandleRef tied to this wrapper, so the wrapper stays reachable during
    /// native calls.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCIChirpDelegate(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIChirpDelegate)
    {
    }
    
    /// <summary>
    /// The base class gets the upcast pointer, while this class keeps the original pointer for its
    /// own native calls.
    /// </summary>
    internal SCIChirpDelegate(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIChirpDelegate_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(SCIChirpDelegate obj) {
      // A null delegate maps to a zero handle rather than an exception.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    /// <summary />
    public override IntPtr getNativeCPtr()
    {
      return swigCPtr.Handle;
    }

    ~SCIChirpDelegate()  {
      // The finalizer only marks the native object for freeing; it calls nothing on the delegate,
      // not even shutdown.
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /**
     *  Start Chirp Receiving, using this profile: SCChirpSDKProfile<br>
     *
     *  @param profile the profile to use for startup
     *  @return the chirp SDK return code (see SCChirpSDKRC)
     */
    public virtual int startChirpReceiving(SCChirpSDKProfile profile) {
      // The enum goes to native code as its integer value, so its numbering must match the native
      // profile values.
      int ret = sclibPINVOKE.SCIChirpDelegate_startChirpReceiving(swigCPtr, (int)profile);
      return ret;
    }

    /**
     *  Stop Chirp Receiving
     *
     *  @return the chirp SDK return code (see SCChirpSDKRC)
     */
    public virtual int stopChirpReceiving() {
      int ret = sclibPINVOKE.SCIChirpDelegate_stopChirpReceiving(swigCPtr);
      return ret;
    }

    /**
     *  Register a listener with this Chirp Delegate
     *
     *  @param pListener SCIChirpListener 
     *  @return true if successfully, false if not
     *
     */
    public virtual bool registerListener(SCIChirpListener pListener) {
      // Only the listener's native pointer is passed, so the caller must keep the managed listener
      // alive while it stays registered.
      return sclibPINVOKE.SCIChirpDelegate_registerListener(swigCPtr, SCIChirpListener.getCPtr(pListener));
    }

    /**
     *  Unregister a listener with this Chirp Delegate
     *
     *  @param pListener the listener to unregister
     *  @return true if found, false if not
     */
    public virtual bool unregisterListener(SCIChirpListener pListener) {
      // A null listener is passed as a zero handle.
      return sclibPINVOKE.SCIChirpDelegate_unregisterListener(swigCPtr, SCIChirpListener.getCPtr(pListener));
    }

    /**
     *  Shuts down this Chirp Delegate.
     * 
     */
    public virtual void shutdown() {
      sclibPINVOKE.SCIChirpDelegate_shutdown(swigCPtr);
    }
  }
}
