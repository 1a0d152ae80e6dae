/*
 * Wraps a native wizard component builder so managed code can add title, text, button, image,
 * input, list and progress components. Each add call forwards to a native entry point in
 * sclibPINVOKE. It hands back a SCIPropertyBag for the new component, or null when the native side
 * returns a zero pointer. The wrapper keeps two views of one native object: the base SCIObj gets
 * the pointer converted by SCIWizardComponentBuilder_SWIGUpcast, while swigCPtr keeps the
 * unconverted pointer used for every call in this class.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;

public class SCIWizardComponentBuilder : SCIObj {
  /*! Native handle for this object */
  private HandleRef swigCPtr;

  /// <summary>
  /// Supplies delete_SCIWizardComponentBuilder as the destructor delegate and passes cMemoryOwn
  /// unchanged to the base constructor.
  /// </summary>
  internal SCIWizardComponentBuilder(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCIWizardComponentBuilder)) {
  }

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original cPtr, so
  /// getNativeCPtr and every native call below use the derived pointer rather than the base's.
  /// </summary>
  internal SCIWizardComponentBuilder(IntPtr cPtr, bool cMemoryOwn, Welratra.SCLib.Interop.Utils.NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCIWizardComponentBuilder_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    // HandleRef ties the pointer to this wrapper, keeping the wrapper reachable while a native
    // call that receives swigCPtr is running.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCIWizardComponentBuilder obj) {
    // A null wrapper maps to a zero handle instead of throwing, so native entry points receive a
    // null pointer for a missing argument.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /*! Retrieve the raw native object pointer */
  public override IntPtr getNativeCPtr() {
    // Returns the derived pointer stored here, not the upcast one given to the base.
    return swigCPtr.Handle;
  }

  ~SCIWizardComponentBuilder() {
    // The finalizer frees nothing itself; it calls MarkObjectToBeFreed, which here only forwards
    // to the base implementation.
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Pattern shared by the string-taking add methods: the native call runs, a non-zero result is
  /// wrapped with ownership true, and only then is a pending native exception rethrown, in which
  /// case the wrapper just built is not returned.
  /// </summary>
  public virtual SCIPropertyBag addTitleComponent(string inTitleStr) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addTitleComponent(swigCPtr, inTitleStr);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addTextComponent(string inStr) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addTextComponent(swigCPtr, inStr);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addButtonComponent(string inStr, SCIWizard.WizInputSelection inSelection) {
    // The WizInputSelection enum crosses the native boundary as its int value.
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addButtonComponent(swigCPtr, inStr, (int)inSelection);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addButtonEventComponent(string inStr, string inEventName) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addButtonEventComponent(swigCPtr, inStr, inEventName);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addImageComponent(string sURL) {
    // The two addImageComponent overloads map to separate native entry points: _SWIG_0 without an
    // art type, and _SWIG_1 with SCAlbumArtType passed as an int.
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addImageComponent__SWIG_0(swigCPtr, sURL);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addImageComponent(string sURL, SCIBrowseItem.SCAlbumArtType artType) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addImageComponent__SWIG_1(swigCPtr, sURL, (int)artType);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addFadeImageComponent(string sURL1, string sURL2) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addFadeImageComponent(swigCPtr, sURL1, sURL2);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addImageButtonComponent(string inStr, string inArtName, SCIWizard.WizInputSelection inSelection) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addImageButtonComponent(swigCPtr, inStr, inArtName, (int)inSelection);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addAuthorizationComponent(string inStr, SCIWizard.WizInputSelection inSelection) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addAuthorizationComponent(swigCPtr, inStr, (int)inSelection);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addSpinnerComponent() {
    // Unlike the string-taking methods, this one and the other methods without string arguments do
    // not check SWIGPendingException; a zero result simply yields null.
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addSpinnerComponent(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag addTextFieldComponent(string inPlaceholder, SCIWizard.WizInputSelection inSelection) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addTextFieldComponent(swigCPtr, inPlaceholder, (int)inSelection);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addMusicShareListComponent() {
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addMusicShareListComponent(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag addCheckboxComponent(string inStr, SCIWizard.WizInputSelection inSelection) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addCheckboxComponent(swigCPtr, inStr, (int)inSelection);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addListComponent(SCIStringArray inStrArr, SCIWizard.WizInputSelection input) {
    // SCIStringArray.getCPtr turns a null array into a zero pointer, so passing null reaches the
    // native call instead of failing here.
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addListComponent(swigCPtr, SCIStringArray.getCPtr(inStrArr), (int)input);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag addTableComponent(SCIStringArray inTitleStrArr, SCIWizard.WizInputSelection input) {
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addTableComponent(swigCPtr, SCIStringArray.getCPtr(inTitleStrArr), (int)input);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag addProgressComponent(int value) {
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addProgressComponent(swigCPtr, value);
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIPropertyBag addSpeechBubbleComponent(string inStr) {
    IntPtr ret = sclibPINVOKE.SCIWizardComponentBuilder_addSpeechBubbleComponent(swigCPtr, inStr);
    SCIPropertyBag retVal = (ret == IntPtr.Zero) ? null : new SCIPropertyBag(ret, true);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
    return retVal;
  }

  public virtual SCIPropertyBag addImageListComponent(SCIStringArray titles, SCIStringArray subtitles, SCIStringArray images) {
    // The three arrays are passed as separate pointers; nothing on this side checks that their
    // lengths match.
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_addImageListComponent(swigCPtr, SCIStringArray.getCPtr(titles), SCIStringArray.getCPtr(subtitles), SCIStringArray.getCPtr(images));
    return (cPtr == IntPtr.Zero) ? null : new SCIPropertyBag(cPtr, true);
  }

  public virtual SCIEnumerator getEnumerator() {
    IntPtr cPtr = sclibPINVOKE.SCIWizardComponentBuilder_getEnumerator(swigCPtr);
    // The enumerator is wrapped with ownership true, like the property bags, and is null when the
    // native side returns zero.
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }
}

}
