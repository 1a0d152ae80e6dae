/*
 * Managed front for a native resource helper that fetches image bytes by url and picks localized
 * strings by index, gender or plural form. The nested enums are passed to native code as their
 * integer positions, so their member order has to match what the native side expects. Both image
 * calls check for a pending native exception before returning; the string lookups do not.
 */
namespace Welratra.SCLib.Interop {
using System;
using System.Runtime.InteropServices;

using Welratra.SCLib.Interop.Utils;

    public class SCIResourceHelper : SCIObj {
    /// <summary>
    /// Derived-class pointer passed to each native call; the base keeps the upcast pointer.
    /// </summary>
    private HandleRef swigCPtr;

    internal SCIResourceHelper(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIResourceHelper)) {
    }

    internal SCIResourceHelper(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIResourceHelper_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef getCPtr(SCIResourceHelper obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    public override IntPtr getNativeCPtr() {
      return swigCPtr.Handle;
    }

    ~SCIResourceHelper() {
      MarkObjectToBeFreed();
    }

    protected override void MarkObjectToBeFreed() {
	  base.MarkObjectToBeFreed();
    }

  /// <summary>
  /// Members carry implicit values from 0 upward: GENDER_UNKNOWN is 0 and GENDER_FEMININE is 2, and
  /// that number is what native code receives.
  /// </summary>
  public enum Gender {
    GENDER_UNKNOWN,
    GENDER_MASCULINE,
    GENDER_FEMININE,
    GENDER_NEUTER,
    GENDER_NOGENDER
  }

  public enum VectorImageType {
    VECTOR_IMAGE_TYPE_SVG,
    VECTOR_IMAGE_TYPE_PDF,
    VECTOR_IMAGE_TYPE_XAML
  }

  public enum ImageScaleFactor {
    /// <summary>
    /// IMAGE_SCALE_1X is 0, IMAGE_SCALE_1_5X is 1 and IMAGE_SCALE_4X is 4; inserting a member would
    /// shift every later value.
    /// </summary>
    IMAGE_SCALE_1X,
    IMAGE_SCALE_1_5X,
    IMAGE_SCALE_2X,
    IMAGE_SCALE_3X,
    IMAGE_SCALE_4X
  }

  /// <summary>
  /// PLURAL_ZERO through PLURAL_NONE map to 0 through 6, so PLURAL_FEW reaches native code as 3.
  /// </summary>
  public enum Plural {
    PLURAL_ZERO,
    PLURAL_ONE,
    PLURAL_TWO,
    PLURAL_FEW,
    PLURAL_MANY,
    PLURAL_OTHER,
    PLURAL_NONE
  }

  public virtual DirectByteBuffer getVectorImageBytes(string url, SCIResourceHelper.VectorImageType vectorType) {
    // The DirectByteBuffer is constructed from the native result before the pending-exception
    // check, so the check cannot prevent that construction.
    DirectByteBuffer ret = new DirectByteBuffer(sclibPINVOKE.SCIResourceHelper_getVectorImageBytes(swigCPtr, url, (int)vectorType), true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual DirectByteBuffer getPNGImageBytes(string url, SCIResourceHelper.ImageScaleFactor scaleFactor) {
    DirectByteBuffer ret = new DirectByteBuffer(sclibPINVOKE.SCIResourceHelper_getPNGImageBytes(swigCPtr, url, (int)scaleFactor), true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// ix is passed through unchanged as the native string index.
  /// </summary>
  public virtual string getHHString(int ix) {
    string ret = sclibPINVOKE.SCIResourceHelper_getHHString(swigCPtr, ix);
    return ret;
  }

  public virtual string getGenderVariantString(int ix, SCIResourceHelper.Gender gender, string noun) {
    string ret = sclibPINVOKE.SCIResourceHelper_getGenderVariantString(swigCPtr, ix, (int)gender, noun);
    return ret;
  }

  public virtual string getPluralVariantString(int stringIndex, int num) {
    // Takes a count and leaves the choice of plural form to native code, while
    // getPluralVariantStringForType names the form itself.
    string ret = sclibPINVOKE.SCIResourceHelper_getPluralVariantString(swigCPtr, stringIndex, num);
    return ret;
  }

  public virtual string getPluralVariantStringForType(int stringIndex, SCIResourceHelper.Plural pluralType) {
    string ret = sclibPINVOKE.SCIResourceHelper_getPluralVariantStringForType(swigCPtr, stringIndex, (int)pluralType);
    return ret;
  }
}
}
