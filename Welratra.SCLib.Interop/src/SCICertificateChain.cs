using System;
using Welratra.SCLib.Interop.Utils;

namespace Welratra.SCLib.Interop
{
  /**
   * This represents a Certificate Chain.
   */
  public class SCICertificateChain : SCIObj {
    /// <summary>
    /// Holds the pointer as a HandleRef tied to this wrapper, so the wrapper is not collected while
    /// a native call using the pointer is still running.
    /// </summary>
    private System.Runtime.InteropServices.HandleRef swigCPtr;

    internal SCICertificateChain(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCICertificateChain)
    {
    }
    
    /// <summary>
    /// The base class gets the upcast pointer, while this class keeps the original pointer for its
    /// own native calls.
    /// </summary>
    internal SCICertificateChain(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCICertificateChain_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static System.Runtime.InteropServices.HandleRef getCPtr(SCICertificateChain obj) {
      // A null chain passes a zero handle to native code instead of throwing.
      return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    /// <summary />
    public override IntPtr getNativeCPtr()
    {
      return swigCPtr.Handle;
    }
    
    ~SCICertificateChain()  {
      // The finalizer only marks the native object; the base class decides whether to free it,
      // based on cMemoryOwn.
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
      base.MarkObjectToBeFreed();
    }

    /**
     * number of certificates in the chain (total)
     */
    public virtual uint length() {
      return sclibPINVOKE.SCICertificateChain_length(swigCPtr);
    }
    
    /**
     * certificate at a certain ix in the chain<br>
     * 	
     * @param ix the index in the chain. 0 == leaf, 1 == 1st level of CA, 2 == 2nd level etc.  Use length() to find the top length() - 1 == the Root CA.
     *
     * @return the certificate at ix
     */
    public virtual SCIData certificateAt(uint ix) {
      IntPtr iPtr = sclibPINVOKE.SCICertificateChain_certificateAt(swigCPtr, ix);
      // The returned wrapper owns the native certificate, so each call yields an object freed on
      // its own, apart from the chain.
      SCIData ret = (iPtr == IntPtr.Zero) ? null : new SCIData(iPtr, true);
      return ret;
    }
    
    /**
     *  Append a certificate to the chain<br>
     * 	
     *  @param cert a certificate to append
     *
     */
    public virtual void append(SCIData cert) {
      sclibPINVOKE.SCICertificateChain_append(swigCPtr, SCIData.getCPtr(cert));
    }
    
    /**
     *  Create a certificate chain
     *     	
     *  @return a certificate chain
     *
     */
    public static SCICertificateChain create() {
      IntPtr cPtr = sclibPINVOKE.SCICertificateChain_create();
      // Returns null when native creation fails; the new chain is owned and freed through
      // delete_SCICertificateChain.
      SCICertificateChain ret = (cPtr == IntPtr.Zero) ? null : new SCICertificateChain(cPtr, true);
      return ret;
    }
  }
}
