/*
 * Twenty-eight string keys and three integer wizard states are read by platform calls as sclib's
 * static fields initialize, and three more keys are literals set in managed code. Once the type
 * initializer has run, all of them keep their values for the life of the process. The sclibPINVOKE
 * part declares one import per native-read field, matched by entry point name.
 */
using System;
using System.Runtime.InteropServices;

namespace Welratra.SCLib.Interop {
// Wizard names the desktop program uses that neither copy of the interop holds: the generic wizard
// component and page keys, the custom sub-wizard state names, the wizard events, the self update
// states and a run wizard action's device property. They are read from the native library, as the
// other constants are.
public partial class sclib {
  /// <summary>
  /// The fields are static readonly, not const, so their values exist only at run time: code
  /// matching a page key has to compare strings with == or Equals, and cannot use them as constant
  /// case labels or attribute arguments.
  /// </summary>
  public static readonly string WIZARD_PAGE_RIGHT_BUTTON_ENABLED = sclibPINVOKE.WIZARD_PAGE_RIGHT_BUTTON_ENABLED_get();
  public static readonly string WIZARD_PAGE_LEFT_BUTTON_ENABLED = sclibPINVOKE.WIZARD_PAGE_LEFT_BUTTON_ENABLED_get();
  public static readonly string WIZARD_PAGE_RIGHT_BUTTON_LABEL = sclibPINVOKE.WIZARD_PAGE_RIGHT_BUTTON_LABEL_get();
  public static readonly string WIZARD_PAGE_LEFT_BUTTON_LABEL = sclibPINVOKE.WIZARD_PAGE_LEFT_BUTTON_LABEL_get();
  public static readonly string WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT = sclibPINVOKE.WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT_get();
  public static readonly string WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED = sclibPINVOKE.WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED_get();
  public static readonly string WIZARD_PAGE_CANCEL_ENABLED = sclibPINVOKE.WIZARD_PAGE_CANCEL_ENABLED_get();
  /// <summary>
  /// Fields initialize in textual order within this file, one platform call each. A missing library
  /// or export at any of them aborts sclib's single type initializer, and from then on every access
  /// to any sclib static, in any part of the class, throws TypeInitializationException.
  /// </summary>
  public static readonly string WIZARD_COMPONENT_KEY_TYPE = sclibPINVOKE.WIZARD_COMPONENT_KEY_TYPE_get();
  public static readonly string WIZARD_COMPONENT_KEY_VALUE = sclibPINVOKE.WIZARD_COMPONENT_KEY_VALUE_get();
  public static readonly string WIZARD_COMPONENT_KEY_HIDE_NEXT = sclibPINVOKE.WIZARD_COMPONENT_KEY_HIDE_NEXT_get();
  public static readonly string WIZARD_COMPONENT_KEY_HIDE_PREVIOUS = sclibPINVOKE.WIZARD_COMPONENT_KEY_HIDE_PREVIOUS_get();
  public static readonly string WIZARD_COMPONENT_KEY_IS_BUSY = sclibPINVOKE.WIZARD_COMPONENT_KEY_IS_BUSY_get();
  public static readonly string WIZARD_COMPONENT_KEY_PIN_BOTTOM = sclibPINVOKE.WIZARD_COMPONENT_KEY_PIN_BOTTOM_get();
  public static readonly string WIZARD_COMPONENT_KEY_SECONDARY_BUTTON = sclibPINVOKE.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON_get();
  public static readonly string WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON = sclibPINVOKE.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON_get();
  public static readonly string WIZARD_COMPONENT_KEY_INPUT_EVENT = sclibPINVOKE.WIZARD_COMPONENT_KEY_INPUT_EVENT_get();
  public static readonly string CUSTOM_SUB_WIZARD_LIBRARY_SETUP = sclibPINVOKE.CUSTOM_SUB_WIZARD_LIBRARY_SETUP_get();
  public static readonly string CUSTOM_SUB_WIZARD_SELF_UPDATE = sclibPINVOKE.CUSTOM_SUB_WIZARD_SELF_UPDATE_get();
  public static readonly string CUSTOM_SUB_WIZARD_FIREWALL = sclibPINVOKE.CUSTOM_SUB_WIZARD_FIREWALL_get();
  /// <summary>
  /// These event names are strings like the keys. If an export returns a null pointer, the LPWStr
  /// marshaler gives null, and the field holds null: an == comparison still works, but an instance
  /// Equals call on the field would throw.
  /// </summary>
  public static readonly string SCIWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCIWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT = sclibPINVOKE.SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get();
  public static readonly string SCIWIZARD_ONSTATEUPDATE_EVENT = sclibPINVOKE.SCIWIZARD_ONSTATEUPDATE_EVENT_get();
  public static readonly string SCISOUNDBARWIZARD_ONSTATECHANGED_EVENT = sclibPINVOKE.SCISOUNDBARWIZARD_ONSTATECHANGED_EVENT_get();
  public static readonly string SCI_WIFI_SSID = sclibPINVOKE.SCI_WIFI_SSID_get();
  public static readonly string SCI_WIFI_OPEN = sclibPINVOKE.SCI_WIFI_OPEN_get();
  public static readonly string SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST = sclibPINVOKE.SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST_get();
  public static readonly string SAVE_UPDATE_STATE_EVENT = sclibPINVOKE.SAVE_UPDATE_STATE_EVENT_get();
  public static readonly string SCRUNWIZARDITEMPROP_WIZARD_DEVICE_UDN = sclibPINVOKE.SCRUNWIZARDITEMPROP_WIZARD_DEVICE_UDN_get();
  /// <summary>
  /// Unlike the keys, these states are ints copied at type initialization. Being readonly rather
  /// than const, they cannot serve as constant case labels either, so state checks have to use ==
  /// or if-chains.
  /// </summary>
  public static readonly int SC_WIZSTATE_SELF_ONLINE_UPDATE = sclibPINVOKE.SC_WIZSTATE_SELF_ONLINE_UPDATE_get();
  public static readonly int SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED = sclibPINVOKE.SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED_get();
  public static readonly int SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS = sclibPINVOKE.SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS_get();
  // Keys the program itself sets on the setup and online update wizards.
  public static readonly string SETUP_WIZPROP_MusicLibrarySetup = "SETUP_WIZPROP_MusicLibrarySetup";
  /// <summary>
  /// Like SETUP_WIZPROP_MusicLibrarySetup above, this key and WIZARD_COMPONENT_KEY_INPUT below are
  /// literals that are never read from the library, so nothing checks them against it, and their
  /// spelling has to be kept equal to the native side by hand. They still belong to the same type
  /// initializer, so reading one runs every getter call above first.
  /// </summary>
  public static readonly string ONLINEUPDATE_WIZPROP_OnlineUpdateURL = "ONLINEUPDATE_WIZPROP_OnlineUpdateURL";
  // The input a component picks, as the native library keys it in the component's property bag.
  public static readonly string WIZARD_COMPONENT_KEY_INPUT = "WizInput";
}

internal partial class sclibPINVOKE {
  /// <summary>
  /// Each import binds by its EntryPoint string, not by the method name, so renaming the managed
  /// method is harmless, but the CSharp_ export has to exist in sclib-csharp. The name has no
  /// extension, and the runtime adds the platform's library suffix when it loads the library. The
  /// library is loaded and the export is looked up on the first call, which happens in sclib's type
  /// initializer.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_RIGHT_BUTTON_ENABLED_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_RIGHT_BUTTON_ENABLED_get();

  /// <summary>
  /// The LPWStr return makes the marshaler copy the native UTF-16 text into a new managed string
  /// and release the native buffer with CoTaskMemFree. Every string getter here therefore depends
  /// on the library allocating its result that way, and the fields above call each getter once.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_LEFT_BUTTON_ENABLED_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_LEFT_BUTTON_ENABLED_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_RIGHT_BUTTON_LABEL_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_RIGHT_BUTTON_LABEL_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_LEFT_BUTTON_LABEL_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_LEFT_BUTTON_LABEL_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_PAGE_CANCEL_ENABLED_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_PAGE_CANCEL_ENABLED_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_TYPE_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_TYPE_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_VALUE_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_VALUE_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_HIDE_NEXT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_HIDE_NEXT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_HIDE_PREVIOUS_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_HIDE_PREVIOUS_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_IS_BUSY_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_IS_BUSY_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_PIN_BOTTOM_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_PIN_BOTTOM_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_SECONDARY_BUTTON_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_SECONDARY_BUTTON_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_WIZARD_COMPONENT_KEY_INPUT_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string WIZARD_COMPONENT_KEY_INPUT_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_CUSTOM_SUB_WIZARD_LIBRARY_SETUP_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string CUSTOM_SUB_WIZARD_LIBRARY_SETUP_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_CUSTOM_SUB_WIZARD_SELF_UPDATE_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string CUSTOM_SUB_WIZARD_SELF_UPDATE_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_CUSTOM_SUB_WIZARD_FIREWALL_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string CUSTOM_SUB_WIZARD_FIREWALL_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIWIZARD_ONSTATECHANGED_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIWIZARD_ONSTATECHANGED_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIWIZARD_ONSTATETRANSITIONSENABLED_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCIWIZARD_ONSTATEUPDATE_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCIWIZARD_ONSTATEUPDATE_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCISOUNDBARWIZARD_ONSTATECHANGED_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCISOUNDBARWIZARD_ONSTATECHANGED_EVENT_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WIFI_SSID_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WIFI_SSID_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCI_WIFI_OPEN_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCI_WIFI_OPEN_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SCATN_BOOLPROP_PERFORM_ONLY_WHEN_NO_MODALS_EXIST_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SAVE_UPDATE_STATE_EVENT_get")]
  [return: MarshalAs(UnmanagedType.LPWStr)]
  public static extern string SAVE_UPDATE_STATE_EVENT_get();

  /// <summary>
  /// Integer getters need no MarshalAs: an int is blittable and returned by value, so nothing is
  /// freed and the value goes straight into the readonly field.
  /// </summary>
  [DllImport("sclib-csharp", EntryPoint="CSharp_SC_WIZSTATE_SELF_ONLINE_UPDATE_get")]
  public static extern int SC_WIZSTATE_SELF_ONLINE_UPDATE_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED_get")]
  public static extern int SC_WIZSTATE_SELF_ONLINE_UPDATE_FAILED_get();

  [DllImport("sclib-csharp", EntryPoint="CSharp_SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS_get")]
  public static extern int SC_WIZSTATE_SELF_UPDATE_RUNNING_ON_MULTIPLE_USERS_get();
}

}
