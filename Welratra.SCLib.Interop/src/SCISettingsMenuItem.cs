/*
 * Wraps one native settings entry and exposes what a caller needs to render and drive it. That
 * covers text fields, style, presentation and icon enums, an optional linked SCISetting, a submenu
 * or text input, slider range and icons, system-status details, and several optional actions. Each
 * getter forwards swigCPtr to its native counterpart. Object results come back as new owning
 * wrappers, or null when the pointer is zero, except getIcon and the two slider icon getters,
 * which always return a wrapper. Text edits return to native code through onTextFieldChanged, and
 * subscribe attaches an event sink.
 */
namespace Welratra.SCLib.Interop {

using System;
using System.Runtime.InteropServices;
using Welratra.SCLib.Interop.Utils;

public class SCISettingsMenuItem : SCIObj {
  private HandleRef swigCPtr;

  /// <summary>
  /// Uses delete_SCISettingsMenuItem as the default destructor delegate.
  /// </summary>
  internal SCISettingsMenuItem(IntPtr cPtr, bool cMemoryOwn) : this(cPtr, cMemoryOwn, new NativeObjectManager.DestructorDelegate(sclibPINVOKE.delete_SCISettingsMenuItem)) {
  }

  /// <summary>
  /// Passes the upcast pointer to the base and keeps the original for the SCISettingsMenuItem_*
  /// calls.
  /// </summary>
  internal SCISettingsMenuItem(IntPtr cPtr, bool cMemoryOwn, NativeObjectManager.DestructorDelegate dtorDelegate) : base(sclibPINVOKE.SCISettingsMenuItem_SWIGUpcast(cPtr), cMemoryOwn, dtorDelegate) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SCISettingsMenuItem obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  public override IntPtr getNativeCPtr() {
    return swigCPtr.Handle;
  }

  ~SCISettingsMenuItem() {
    MarkObjectToBeFreed();
  }

  protected override void MarkObjectToBeFreed() {
    base.MarkObjectToBeFreed();
  }

  /// <summary>
  /// Values run from STYLE_DEFAULT at 0 to STYLE_SPACER at 14, with STYLE_SWITCH at 3. Reordering
  /// members changes how getStyle decodes native integers.
  /// </summary>
  public enum Style {
    STYLE_DEFAULT,
    STYLE_SINGLE_SELECT,
    STYLE_MULTI_SELECT,
    STYLE_SWITCH,
    STYLE_INVERSE_SWITCH,
    STYLE_TEXT_FIELD,
    STYLE_SLIDER,
    STYLE_DATE,
    STYLE_TIME,
    STYLE_TIME_INTERVAL,
    STYLE_SYSTEM_STATUS,
    STYLE_SECTION_HEADER,
    STYLE_DESCRIPTION,
    STYLE_CARD,
    STYLE_SPACER
  }

  /// <summary>
  /// PRESENTATION_LIST is 0, PRESENTATION_GRID 1 and PRESENTATION_HERO 2, cast unchecked from
  /// native.
  /// </summary>
  public enum Presentation {
    PRESENTATION_LIST,
    PRESENTATION_GRID,
    PRESENTATION_HERO
  }

  /// <summary>
  /// ICON_STYLE_NONE is 0 through ICON_STYLE_FULL_HEIGHT at 5.
  /// </summary>
  public enum IconStyle {
    ICON_STYLE_NONE,
    ICON_STYLE_SMALL,
    ICON_STYLE_MEDIUM,
    ICON_STYLE_LARGE,
    ICON_STYLE_SUBTITLE,
    ICON_STYLE_FULL_HEIGHT
  }

  /// <summary>
  /// SLIDER_TYPE_INTEGER is 0 and SLIDER_TYPE_DOUBLE is 1. The min, max and increment getters
  /// return double for both types.
  /// </summary>
  public enum SliderType {
    SLIDER_TYPE_INTEGER,
    SLIDER_TYPE_DOUBLE
  }

  /// <summary>
  /// Values run 0 to 5, from COMBINED to BLUETOOTH, as decoded by getStatusDisplayMode.
  /// </summary>
  public enum StatusDisplayMode {
    STATUS_DISPLAY_MODE_COMBINED,
    STATUS_DISPLAY_MODE_COMBINED_WITHOUT_WIFI,
    STATUS_DISPLAY_MODE_BATTERY,
    STATUS_DISPLAY_MODE_WIFI_BASIC,
    STATUS_DISPLAY_MODE_WIFI_FULL,
    STATUS_DISPLAY_MODE_BLUETOOTH
  }

  public virtual string getID() {
    return sclibPINVOKE.SCISettingsMenuItem_getID(swigCPtr);
  }

  public virtual string getUUID() {
    return sclibPINVOKE.SCISettingsMenuItem_getUUID(swigCPtr);
  }

  public virtual string getTitle() {
    return sclibPINVOKE.SCISettingsMenuItem_getTitle(swigCPtr);
  }

  public virtual string getAccessibilityTitle() {
    return sclibPINVOKE.SCISettingsMenuItem_getAccessibilityTitle(swigCPtr);
  }

  public virtual string getSubtitle() {
    return sclibPINVOKE.SCISettingsMenuItem_getSubtitle(swigCPtr);
  }

  public virtual SCISettingsMenuItem.Style getStyle() {
    return (SCISettingsMenuItem.Style)sclibPINVOKE.SCISettingsMenuItem_getStyle(swigCPtr);
  }

  public virtual SCISettingsMenuItem.Presentation getPresentation() {
    return (SCISettingsMenuItem.Presentation)sclibPINVOKE.SCISettingsMenuItem_getPresentation(swigCPtr);
  }

  public virtual SCISettingsMenuItem.IconStyle getIconStyle() {
    return (SCISettingsMenuItem.IconStyle)sclibPINVOKE.SCISettingsMenuItem_getIconStyle(swigCPtr);
  }

  public virtual SCImageResource getIcon() {
    // Has no zero-pointer check, so a wrapper is always returned with ownership set.
    return new SCImageResource(sclibPINVOKE.SCISettingsMenuItem_getIcon(swigCPtr), true);
  }

  public virtual SCIBrowseItem getBrowseItem() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getBrowseItem(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIBrowseItem(cPtr, true);
  }

  public virtual bool isEnabled() {
    return sclibPINVOKE.SCISettingsMenuItem_isEnabled(swigCPtr);
  }

  public virtual bool needsAttention() {
    return sclibPINVOKE.SCISettingsMenuItem_needsAttention(swigCPtr);
  }

  public virtual SCISetting getSetting() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getSetting(swigCPtr);
    // Each call returns a wrapper separate from any other SCISetting object. To compare settings,
    // use getKey, getDomain and getDomainID rather than references.
    return (cPtr == IntPtr.Zero) ? null : new SCISetting(cPtr, true);
  }

  public virtual bool isChecked() {
    return sclibPINVOKE.SCISettingsMenuItem_isChecked(swigCPtr);
  }

  public virtual bool hasSubmenu() {
    return sclibPINVOKE.SCISettingsMenuItem_hasSubmenu(swigCPtr);
  }

  public virtual bool isRootItem() {
    return sclibPINVOKE.SCISettingsMenuItem_isRootItem(swigCPtr);
  }

  public virtual bool hasWrenchIcon() {
    return sclibPINVOKE.SCISettingsMenuItem_hasWrenchIcon(swigCPtr);
  }

  public virtual SCISettingsMenu getSubmenu() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getSubmenu(swigCPtr);
    // Returns a full SCISettingsMenu, so nested menus are walked the same way as the root.
    return (cPtr == IntPtr.Zero) ? null : new SCISettingsMenu(cPtr, true);
  }

  public virtual SCIStringInput getStringInput() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getStringInput(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIStringInput(cPtr, true);
  }

  public virtual SCISettingsMenuItem.SliderType getSliderType() {
    return (SCISettingsMenuItem.SliderType)sclibPINVOKE.SCISettingsMenuItem_getSliderType(swigCPtr);
  }

  public virtual double getSliderMinValue() {
    return sclibPINVOKE.SCISettingsMenuItem_getSliderMinValue(swigCPtr);
  }

  public virtual double getSliderMaxValue() {
    return sclibPINVOKE.SCISettingsMenuItem_getSliderMaxValue(swigCPtr);
  }

  public virtual double getSliderAccessibilityIncrement() {
    return sclibPINVOKE.SCISettingsMenuItem_getSliderAccessibilityIncrement(swigCPtr);
  }

  public virtual string getSettingStringValue() {
    return sclibPINVOKE.SCISettingsMenuItem_getSettingStringValue(swigCPtr);
  }

  public virtual SCImageResource getSliderMinIcon() {
    // Like getIcon, this and getSliderMaxIcon always return a wrapper.
    return new SCImageResource(sclibPINVOKE.SCISettingsMenuItem_getSliderMinIcon(swigCPtr), true);
  }

  public virtual SCImageResource getSliderMaxIcon() {
    return new SCImageResource(sclibPINVOKE.SCISettingsMenuItem_getSliderMaxIcon(swigCPtr), true);
  }

  public virtual SCIActionDescriptor getRequestAuthorizationAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getRequestAuthorizationAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIActionDescriptor getSelectAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getSelectAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIActionDescriptor getDismissAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getDismissAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIActionDescriptor getDisabledAction() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getDisabledAction(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIActionDescriptor(cPtr, true);
  }

  public virtual SCIEnumerator getContextMenuActions() {
    // Returns a new owning SCIEnumerator, or null when the native pointer is zero.
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getContextMenuActions(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCIEnumerator(cPtr, true);
  }

  public virtual string getStatusDeviceID() {
    return sclibPINVOKE.SCISettingsMenuItem_getStatusDeviceID(swigCPtr);
  }

  public virtual SCISettingsMenuItem.StatusDisplayMode getStatusDisplayMode() {
    return (SCISettingsMenuItem.StatusDisplayMode)sclibPINVOKE.SCISettingsMenuItem_getStatusDisplayMode(swigCPtr);
  }

  public virtual SCISystemStatus getSystemStatus() {
    IntPtr cPtr = sclibPINVOKE.SCISettingsMenuItem_getSystemStatus(swigCPtr);
    return (cPtr == IntPtr.Zero) ? null : new SCISystemStatus(cPtr, true);
  }

  public virtual void onTextFieldChanged(string text) {
    // Rethrows any exception the native side left pending for the supplied text.
    sclibPINVOKE.SCISettingsMenuItem_onTextFieldChanged(swigCPtr, text);
    if (sclibPINVOKE.SWIGPendingException.Pending) throw sclibPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void subscribe(SCIEventSink pEventSink) {
    // A null sink is passed as a zero handle. unsubscribe does the same.
    sclibPINVOKE.SCISettingsMenuItem_subscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

  public virtual void unsubscribe(SCIEventSink pEventSink) {
    sclibPINVOKE.SCISettingsMenuItem_unsubscribe(swigCPtr, SCIEventSink.getCPtr(pEventSink));
  }

}

}
