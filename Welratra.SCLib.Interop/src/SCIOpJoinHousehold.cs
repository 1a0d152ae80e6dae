namespace Welratra.SCLib.Interop
{
  using System;
  using System.Runtime.InteropServices;

  public class SCIOpJoinHousehold : SCIOp {
    /// <summary>
    /// Pointer to the object in native code
    /// </summary>
    private HandleRef swigCPtr;

    /// <summary>
    /// Passes this type's native delete function to the base class as the destructor.
    /// </summary>
    internal SCIOpJoinHousehold(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, sclibPINVOKE.delete_SCIOpJoinHousehold) {
    }

    internal SCIOpJoinHousehold(IntPtr cPtr, bool cMemoryOwn,
      Utils.NativeObjectManager.DestructorDelegate dtorDelegate) :
      base(sclibPINVOKE.SCIOpJoinHousehold_SWIGUpcast(cPtr),
      cMemoryOwn, dtorDelegate) {
      // Keeps the pointer as given, while the base class gets the upcast pointer; getNativeCPtr
      // returns this one.
      this.swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIOpJoinHousehold obj) {
      // A null object maps to a zero handle, so native calls get a null pointer.
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() { return this.swigCPtr.Handle; }

    /// <summary>
    /// Only marks the object for freeing through MarkObjectToBeFreed.
    /// </summary>
    ~SCIOpJoinHousehold() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed()
    {
      base.MarkObjectToBeFreed();
    }

    /// <summary>
    /// Members number from zero in order, and getStatus casts the native integer to them, so
    /// reordering changes meanings.
    /// </summary>
    public enum Status {
      STATUS_IDLE,
      STATUS_RUNNING,
      STATUS_CANNOT_CONNECT,
      STATUS_BAD_PRODUCT_CERTIFICATE,
      STATUS_PRODUCT_LEFT_REGISTRATION_MODE,
      STATUS_AUTH_ERROR,
      STATUS_DEVICE_DEACTIVATED,
      STATUS_UNKNOWN_ERROR,
      STATUS_CANCELED,
      STATUS_SUCCESS
    }

    public virtual SCIOpJoinHousehold.Status getStatus() {
      return (SCIOpJoinHousehold.Status)sclibPINVOKE.SCIOpJoinHousehold_getStatus(swigCPtr);
    }
  }

}
