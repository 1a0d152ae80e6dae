using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using System.Xml;

using Microsoft.Win32;

using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;

using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Wizard;
using Welratra.SCLib.Interop;

using WelratraAdmWrapper;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Implements the sub-wizard callbacks of SCICustomSubWizardSwigBase; an instance keeps the
    /// choices of the current pass and can loop back from the success page to add further folders.
    /// </summary>
    public class MusicLibrarySetupSubWizard : SCICustomSubWizardSwigBase
    {
        /// <summary>
        /// enter sets this to the running instance and exit clears it.
        /// </summary>
        public static MusicLibrarySetupSubWizard CurrentSubWizard { get; set; }

        public bool DoSetupLibrary { get; set; }

        public bool DoSetupITunes { get; set; }

        public bool DoSetupOtherMusic { get; set; }

        public bool DoAddShare { get; set; }

        /// <summary>
        /// Preset to true when file and printer sharing is off; on the confirm step both are
        /// replaced by the checkbox values read back from the parent's FirewallSetting and
        /// SleepSetting properties.
        /// </summary>
        public bool DoSetupFirewall { get; set; }

        public bool DoSetupSleep { get; set; }

        /// <summary>
        /// Recomputed by getNextStateID for the state it returns; on the confirmation state, false
        /// makes onSubWizardStateTransition skip the page straight into the elevation step.
        /// </summary>
        public bool RequiresInput { get; set; }

        /// <summary>
        /// Reset to false before the adding state is entered; when true, leaving that state returns
        /// to the path page matching ShareTypeToAdd.
        /// </summary>
        public bool DidAddingFail { get; set; }

        /// <summary>
        /// When set, the next getNextStateID call sends the wizard back from the folder-type or
        /// path pages instead of advancing; that call clears it whatever the state.
        /// </summary>
        public bool DoFakeMoveBack { get; set; }

        /// <summary>
        /// Proposed share name for a local folder, taken from the last segment of SharePath; also
        /// inserted into the rename and credentials page texts.
        /// </summary>
        public string ShareNetName { get; set; }

        public string ShareUserName { get; set; }

        public string SharePassword { get; set; }

        /// <summary>
        /// Recomputed by every assignment to SharePath; AddShare treats the share as local only
        /// when this is true and the path is not UNC.
        /// </summary>
        public bool IsPathValid { get; set; }

        public FrameworkElement ResourceFinder { get; set; }

        /// <summary>
        /// Set from the folder-type page choice; it selects the My Music branch in AddShare, the
        /// retry page after a failed addition and the browse dialog's start folder.
        /// </summary>
        public ShareListItemType ShareTypeToAdd { get; set; }

        /// <summary>
        /// Set by DetermineInitialFolderSelection each time the folder-type page is about to be
        /// shown.
        /// </summary>
        public ShareListItemType InitialFolderSelection { get; set; }

        public bool ShouldUseInitialFolderSelection { get; set; }

        /// <summary>
        /// Incremented once per successful addition reported to AddShareOperationCompleted.
        /// </summary>
        public int SharesAddedCount { get; set; }

        /// <summary>
        /// Read by the remove commands; while null, removal is disabled.
        /// </summary>
        public WizardShareListComponent ShareListComponent { get; set; }

        /// <summary>
        /// Receives the folder chosen in the browse dialog; while null, the choice is dropped.
        /// </summary>
        public WizardBrowseTextInputComponent BrowseTextComponent { get; set; }


        /// <summary>
        /// Used both as parent bool property names and as the input events of the confirmation
        /// page's checkboxes; onSubWizardStateTransition presets them to true and the confirm step
        /// reads them back.
        /// </summary>
        public const String FirewallSetting = "FirewallSetting";
        public const String SleepSetting = "SleepSetting";
        /// <summary>
        /// Marks a page or button whose Next leads into a step that requests elevation.
        /// </summary>
        public const String NextStateCausesUACPrompt = "NextStateCausesUACPrompt";
        public const String UseSystemIcon = "UseSystemIcon";

        /// <summary>
        /// Image keys for the three buttons on the folder-type page.
        /// </summary>
        public const String WizShareMusic = "WizShareMusic";
        public const String WizShareLocal = "WizShareLocal";
        public const String WizShareNetwork = "WizShareNetwork";

        /// <summary>
        /// Locations of the two iTunes library XML files relative to the My Music folder; of those
        /// that exist, the most recently written one is read.
        /// </summary>
        private const String iTunesLibraryXmlPartialPath = "iTunes\\iTunes Library.xml";
        private const String iTunesMusicLibraryXmlPartialPath = "iTunes\\iTunes Music Library.xml";

        /// <summary>
        /// Matches a UNC host prefix such as \\localhost\ so it can be stripped from a file URI's
        /// local path.
        /// </summary>
        private const String uncHostnameRegex = @"\\\\[\w\.-]+\\";

        /// <summary>
        /// NoStateId is returned when the confirm step goes back instead of advancing.
        /// </summary>
        private const int NoStateId = 0;
        /// <summary>
        /// The initial state has no page of its own; it is left at once when entered.
        /// </summary>
        private const int SubWizardInitialStateId = 4096;
        private const int MyMusicSelectionChoicesStateId = 4097;
        private const int WizardPageStateId = 4098;
        private const int LocalPathStateId = 4099;
        private const int NetworkPathStateId = 4100;
        private const int ShareNameStateId = 4101;
        private const int ShareUserNameStateId = 4102;
        private const int AddingShareStateId = 4103;
        private const int WizardPageSuccessStateId = 4104;
        private const int ConfirmAdditionStateId = 4105;
        private const int SettingsSuccessStateId = 4106;

        /// <summary>
        /// Set by enter and cleared by exit; most callbacks read the current state through it, so
        /// they depend on running between those two calls.
        /// </summary>
        private SCIWizard parent;
        private SCIPropertyBag propertyBag;
        /// <summary>
        /// State that was current at the previous getNextStateID call; the credentials step uses it
        /// to tell where it was reached from.
        /// </summary>
        private int previousState;
        /// <summary>
        /// Re-fetched after elevation is granted and again after it is released, so later admin
        /// calls go through the instance current at that point.
        /// </summary>
        private WelratraAdminProxy adminProxy;
        /// <summary>
        /// True from a successful elevation request on the confirm step until the adding state is
        /// left.
        /// </summary>
        private bool requestedElevation;
        /// <summary>
        /// True when the parent is in SETTINGS_ADD_SHARE mode or is not a setup wizard; the pass
        /// then starts at the folder-type page and ends on SettingsSuccessStateId.
        /// </summary>
        private bool settingsMode;
        /// <summary>
        /// Full local path: drive letter, colon, backslashes, then segments free of invalid
        /// file-name characters.
        /// </summary>
        private readonly Regex matcher;
        /// <summary>
        /// Bare drive root such as E: or E:\.
        /// </summary>
        private readonly Regex driveMatcher;
        private readonly char[] invalidPathChars;
        /// <summary>
        /// Holds the index manager subscription between StartListeningForIndexing and
        /// StopListeningForIndexing.
        /// </summary>
        private IndexManagerEventSink indexManagerEventSink;
        /// <summary>
        /// Each input object is created by getStringInput on first request and reused on later
        /// visits to the same page.
        /// </summary>
        private SCIStringInput localPathInput;
        private SCIStringInput networkPathInput;
        private SCIStringInput shareNameInput;
        private SCIStringInput userNameInput;
        private SCIStringInput passwordInput;
        /// <summary>
        /// Last answer from the admin helper on whether file and printer sharing is enabled;
        /// refreshed on entering the folder-type or local path page and when leaving path pages.
        /// </summary>
        private bool sharingEnabled;
        /// <summary>
        /// When non-null, RemoveShare removes this path instead of SharePath.
        /// </summary>
        private string oldSharePath;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors",
            Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public MusicLibrarySetupSubWizard(FrameworkElement resourceFinder)
        {
            parent = null;
            ResourceFinder = resourceFinder;
            // One bag per instance, returned as is by getPropertyBag.
            propertyBag = sclib.createPropertyBag();

            // register app strings with WelratraAdmin
            adminProxy = WelratraAdminProxy.getInstance();
            // Without an admin helper instance the strings are not registered and construction
            // goes on.
            if (adminProxy != null)
            {
                // Application.Current is null outside a WPF application, so each link is checked
                // before the merged dictionaries are reached.
                Window mainWindow = System.Windows.Application.Current != null ? System.Windows.Application.Current.MainWindow : null;

                if (mainWindow != null && mainWindow.Resources != null && mainWindow.Resources.MergedDictionaries != null)
                {
                    foreach (System.Windows.ResourceDictionary rd in mainWindow.Resources.MergedDictionaries)
                    {
                        if (rd != null && rd.Source != null &&
                            rd.Source.OriginalString != null && rd.Source.OriginalString.EndsWith("WelratraADMStrings.xaml"))
                        {
                            foreach (string key in rd.Keys)
                            {
                                // A resource that is not a string becomes a null value here and is
                                // passed on as null.
                                string value = rd[key] as string;

                                // key and value are declared inside the loop, so each lambda
                                // captures its own pair.
                                System.Action<WelratraAdmWrapper.WelratraAdminGlue> addAdm = admin =>
                                {
                                    admin.NsAddUIString(key, value);
                                };

                                adminProxy.runSafely(addAdm);
                            }
                            // Only the first dictionary whose source ends in
                            // WelratraADMStrings.xaml is registered.
                            break;
                        }
                    }
                }
            }

            SharesAddedCount = 0;

            invalidPathChars = Path.GetInvalidPathChars();
            // Builds a regex character class from the invalid file-name characters; the backslash
            // is doubled so it stays a literal inside the class.
            char[] invalidChars = Path.GetInvalidFileNameChars();
            StringBuilder sb = new StringBuilder("");

            foreach (char c in invalidChars)
            {
                sb.Append(c);
            }

            String invalidCharStr = sb.ToString();
            invalidCharStr = invalidCharStr.Replace(@"\", @"\\");

            // Example: D:\Music\Rock matches as D:, a backslash, segment Music, a backslash,
            // segment Rock; E:\ also matches with an empty last segment, and a name holding * or ?
            // fails because those characters are excluded.
            String regex = String.Format("^[A-Za-z]:\\\\+([^{0}]+\\\\+)*[^{0}]*$", invalidCharStr);
            matcher = new Regex(regex);

            // Drive letter and colon followed by any number of backslashes, for example E: or E:\.
            String driveLetterRegex = @"^[a-zA-Z]:\\*$";
            driveMatcher = new Regex(driveLetterRegex);
        }


        /// <summary>
        /// Subscribes Index_Event to the household index manager's events; when the household has
        /// no index manager the sink is cleared instead.
        /// </summary>
        public void StartListeningForIndexing()
        {
            SCIHousehold hhold = Listener.Singleton.Library.Library.getHousehold();
            SCIIndexManager indexManager = hhold.getIndexManager();

            if (indexManager != null)
            {
                indexManagerEventSink = new IndexManagerEventSink(indexManager);
                indexManagerEventSink.Index.Event += new EventHandler<EventArgs>(Index_Event);
            }
            else
            {
                indexManagerEventSink = null;
            }
        }

        /// <summary>
        /// A new delegate with the same target and method removes the earlier subscription; without
        /// a prior start this only clears the field.
        /// </summary>
        public void StopListeningForIndexing()
        {
            if (indexManagerEventSink != null)
            {
                indexManagerEventSink.Index.Event -= new EventHandler<EventArgs>(Index_Event);
            }

            indexManagerEventSink = null;
        }

        private void Index_Event(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the parent, publishes this instance in CurrentSubWizard and picks settings mode;
        /// the returned initial state is passed straight through by onSubWizardStateTransition.
        /// </summary>
        public override int enter(SCIWizard pParentWizard)
        {
            parent = pParentWizard;
            CurrentSubWizard = this;

            // Default used when the parent is not an SCISetupWizard, which puts the pass in
            // settings mode.
            SCISetupWizard.SetupWizardMode wizardMode = SCISetupWizard.SetupWizardMode.SETTINGS_ADD_SHARE;

            SCISetupWizard setupWizard = pParentWizard.QueryInterface<SCISetupWizard>();
            if (setupWizard != null)
            {
                wizardMode = setupWizard.getMode();
            }

            settingsMode = (wizardMode == SCISetupWizard.SetupWizardMode.SETTINGS_ADD_SHARE);

            return SubWizardInitialStateId;
        }

        /// <summary>
        /// After this, callbacks that read parent.getState() would fail, so none of them may run
        /// until the next enter.
        /// </summary>
        public override void exit()
        {
            parent = null;
            CurrentSubWizard = null;
        }

        /// <summary>
        /// Performs the side effects of entering a state, as opposed to getNextStateID, which
        /// chooses the state.
        /// </summary>
        public override void onSubWizardStateTransition(int lNewStateID)
        {
            if (Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
            {
                throw new InvalidOperationException("library is null at getNextStateID");
            }

            switch (lNewStateID)
            {
                // Entering the adding state starts the asynchronous addition;
                // AddShareOperationCompleted later moves the wizard forward or back.
                case AddingShareStateId:
                    SCIHousehold hhold = Listener.Singleton.Library.Library.getHousehold();
                    if (hhold == null)
                    {
                        throw new InvalidOperationException("Can't get household");
                    }
                    SCIShareManager shareManager = hhold.getShareManager();
                    if (shareManager == null)
                    {
                        throw new InvalidOperationException("Can't get share manager");
                    }

                    AddShare(shareManager, AddShareOperationCompleted);
                    break;

                case ConfirmAdditionStateId:
                    // RequiresInput false means sharing is already enabled, so there is nothing to
                    // confirm and the page is left at once into the elevation step; otherwise both
                    // checkboxes start ticked.
                    if (!RequiresInput)
                    {
                        parent.transitionToNextState();
                    }
                    else
                    {
                        parent.setBoolProp(FirewallSetting, true);
                        parent.setBoolProp(SleepSetting, true);
                    }
                    break;

                // Leaving at once lets getNextStateID pick the first real page for the current
                // mode.
                case SubWizardInitialStateId:
                    parent.transitionToNextState();
                    break;

                // Refreshes sharingEnabled, which getWizardComponents reads to flag the UAC prompt
                // on these two pages.
                case WizardPageStateId:
                case LocalPathStateId:
                    WelratraAdminProxy proxy = adminProxy;

                    proxy.runSafely(admin =>
                    {
                        sharingEnabled = admin.FwIsFileAndPrintSharingEnabled();
                    });

                    break;
            }
        }

        /// <summary>
        /// Reports true for the confirmation and credentials states, so moving back passes over
        /// them instead of stopping.
        /// </summary>
        public override bool skipStateOnBacktracking()
        {
            int currentState = parent.getState();

            switch (currentState)
            {
                // don't stop on "we're ready to add" screen
                case ConfirmAdditionStateId:
                case ShareUserNameStateId:
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Chooses the state after the current one from the user's selection and the stored fields,
        /// and sets RequiresInput for it; a few branches also request elevation, change firewall
        /// and sleep settings or ask the parent to go back.
        /// </summary>
        public override int getNextStateID()
        {
            if (Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
            {
                throw new InvalidOperationException("library is null at getNextStateID");
            }

            SCIHousehold hhold = Listener.Singleton.Library.Library.getHousehold();
            if (hhold == null)
            {
                throw new InvalidOperationException("Household is null at getNextStateID");
            }

            if (parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }

            int currentState = parent.getState();
            int nextState;

            switch (currentState)
            {
                case SubWizardInitialStateId:
                    ShouldUseInitialFolderSelection = true;

                    // Settings mode skips the now-or-later question and opens on the folder-type
                    // page.
                    if (settingsMode)
                    {
                        DetermineInitialFolderSelection();
                        nextState = WizardPageStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = MyMusicSelectionChoicesStateId;
                        RequiresInput = true;
                    }
                    break;

                case MyMusicSelectionChoicesStateId: // set up now / later
                    // the first selection is set up now, the second is later
                    if (parent.getSelection() == SCIWizard.WizInputSelection.WIZ_INPUT_1)
                    {
                        DetermineInitialFolderSelection();
                        nextState = WizardPageStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                        RequiresInput = false;
                    }
                    break;

                case WizardPageStateId: // the page where you select local, network, or Music
                    // DoFakeMoveBack turns this Next into a return to the now-or-later page.
                    if (DoFakeMoveBack)
                    {
                        nextState = MyMusicSelectionChoicesStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        switch (parent.getSelection())
                        {
                            case SCIWizard.WizInputSelection.WIZ_INPUT_1:
                                ShareTypeToAdd = ShareListItemType.MyMusic;
                                // Assigning SharePath also recomputes IsPathValid.
                                SharePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

                                WelratraAdminProxy proxy = adminProxy;

                                proxy.runSafely(admin =>
                                {
                                    sharingEnabled = admin.FwIsFileAndPrintSharingEnabled();
                                });

                                // With sharing already enabled, RequiresInput false makes the
                                // confirmation page skip itself on entry.
                                DoSetupFirewall = DoSetupSleep = RequiresInput = !sharingEnabled;

                                nextState = ConfirmAdditionStateId;
                                break;
                            case SCIWizard.WizInputSelection.WIZ_INPUT_2:
                                ShareTypeToAdd = ShareListItemType.Local;
                                nextState = LocalPathStateId;
                                RequiresInput = true;
                                break;
                            case SCIWizard.WizInputSelection.WIZ_INPUT_3:
                                ShareTypeToAdd = ShareListItemType.Remote;
                                nextState = NetworkPathStateId;
                                RequiresInput = true;
                                break;
                            default:
                                throw new InvalidOperationException("shouldn't be able to hit the default case when coming from a radio button page");
                        }
                    }
                    break;

                case LocalPathStateId:
                case NetworkPathStateId:
                    // Only the network page's text is copied into SharePath here; the local path
                    // branch uses SharePath as it already stands.
                    if (currentState == NetworkPathStateId && networkPathInput != null)
                    {
                        SharePath = networkPathInput.getString();
                    }
         
                    // DoFakeMoveBack returns to the folder-type page with its preselection
                    // recomputed.
                    if (DoFakeMoveBack)
                    {
                        DetermineInitialFolderSelection();
                        nextState = WizardPageStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        // Reset so that a UNC path, which skips the query below, does not reuse an
                        // earlier answer.
                        sharingEnabled = false;

                        // A UNC path goes to the credentials page; any other path is treated as a
                        // local folder needing a share name.
                        bool isUncPath = ShareRecord.IsUncPath(SharePath);
                        if (isUncPath)
                        {
                            nextState = ShareUserNameStateId;
                            RequiresInput = true;
                        }
                        else
                        {
                            WelratraAdminProxy proxy = adminProxy;

                            proxy.runSafely(admin =>
                            {
                                sharingEnabled = admin.FwIsFileAndPrintSharingEnabled();
                            });

                            DoSetupFirewall = DoSetupSleep = RequiresInput = !sharingEnabled;
                            // The share name is the last path segment: D:\Music\Rock\ gives Rock
                            // through GetDirectoryName then GetFileName, and D:\Music gives Music.
                            if (SharePath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                            {
                                ShareNetName = Path.GetFileName(Path.GetDirectoryName(SharePath));
                            }
                            else
                            {
                                ShareNetName = Path.GetFileName(SharePath);
                            }

                            // A drive root has no segment: for E:\ both steps give null, so the
                            // name falls back to the first character, E.
                            if (String.IsNullOrEmpty(ShareNetName) && SharePath.Length > 0)
                            {
                                ShareNetName = SharePath[0].ToString();
                            }

                            // A name already in use sends the user to the rename page; otherwise
                            // the flow goes straight to confirmation.
                            if (IsShareNetNameCollision(ShareNetName))
                            {
                                nextState = ShareNameStateId;
                            }
                            else
                            {
                                nextState = ConfirmAdditionStateId;
                            }
                        }
                    }
                    break;

                case ShareNameStateId:
                    nextState = ConfirmAdditionStateId;
                    break;

                case ShareUserNameStateId:
                    // If the state current at the previous call was the folder-type page, this
                    // Next returns there; otherwise the share is added without the confirmation or
                    // elevation step.
                    if (previousState == WizardPageStateId)
                    {
                        DetermineInitialFolderSelection();
                        nextState = WizardPageStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = AddingShareStateId;
                        DidAddingFail = false;
                        RequiresInput = false;
                    }
                    break;

                case WizardPageSuccessStateId:
                    // Set by AddMusicFolderExecuted to loop back for another folder; otherwise the
                    // sub-wizard completes.
                    if (DoAddShare)
                    {
                        DoAddShare = false;
                        DetermineInitialFolderSelection();

                        nextState = WizardPageStateId;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                        RequiresInput = false;
                    }
                    break;

                case ConfirmAdditionStateId:
                    // Administrator rights are requested here, held for the firewall and sleep
                    // changes and the addition, and released when the adding state is left.
                    requestedElevation = WelratraAdminProxy.createElevatedInstance();
                    if (!requestedElevation)
                    {
                        // On refusal no state is returned and the parent is asked to go back
                        // instead.
                        nextState = NoStateId;
                        parent.transitionToPreviousState();
                        RequiresInput = true;
                    }
                    else
                    {
                        // Re-fetched so the calls below use the instance current after elevation.
                        adminProxy = WelratraAdminProxy.getInstance();

                        // The checkbox choices replace the defaults set when the path was chosen.
                        DoSetupFirewall = parent.getBoolProp(FirewallSetting);
                        DoSetupSleep = parent.getBoolProp(SleepSetting);

                        WelratraAdminProxy proxy = adminProxy;

                        proxy.runSafely(admin =>
                        {
                            if (DoSetupFirewall)
                            {
                                admin.FwEnableFileAndPrintSharing();
                            }
                            if (DoSetupSleep)
                            {
                                admin.PwAdjustSleepSettings("Welratra", "");
                            }
                        });

                        nextState = AddingShareStateId;
                        DidAddingFail = false;
                        RequiresInput = false;
                    }
                    break;

                // AddingShareStateId is the intermediate state while we 
                // add a share after confirmation and before displaying the 
                // success or failure state
                case AddingShareStateId:
                    // Released here whether the addition succeeded or failed.
                    if (requestedElevation)
                    {
                        WelratraAdminProxy.releaseElevation();
                        requestedElevation = false;
                        adminProxy = WelratraAdminProxy.getInstance();
                    }

                    // A failed addition returns to the page matching the share type so the path
                    // can be corrected; a My Music failure goes back to the folder-type page.
                    if (DidAddingFail)
                    {
                        if (ShareTypeToAdd == ShareListItemType.Remote)
                        {
                            nextState = NetworkPathStateId;
                        }
                        else if (ShareTypeToAdd == ShareListItemType.Local)
                        {
                            nextState = LocalPathStateId;
                        }
                        else
                        {
                            DetermineInitialFolderSelection();
                            nextState = WizardPageStateId;
                        }
                        RequiresInput = true;
                    }
                    else if (settingsMode)
                    {
                        nextState = SettingsSuccessStateId;
                        RequiresInput = false;
                    }
                    else
                    {
                        nextState = WizardPageSuccessStateId;
                        RequiresInput = true;
                    }
                    break;

                case SettingsSuccessStateId:
                    nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                    RequiresInput = false;
                    break;

                default:
                    throw new InvalidOperationException("invalid state for subwizard");
            }

            // Cleared after each computed transition, so a move-back request affects one call
            // only.
            DoFakeMoveBack = false;

            // Recorded for the credentials step's check on the next call.
            previousState = currentState;
            LogManager.Logger.LogDebug(m => m("MusicLibrarySetupSubWizard.getNextStateID() is returning {0}", nextState));
            return nextState;
        }


        public override bool canClientTransitionToNextState()
        {
            return true;
        }


        /// <summary>
        /// Back is refused without a parent, on the now-or-later page, on both success pages, and
        /// in settings mode on the folder-type page, where that mode starts.
        /// </summary>
        public override bool canClientTransitionToPreviousState()
        {
            if (parent == null)
            {
                return false;
            }

            int currentState = parent.getState();
            switch (currentState)
            {
                case MyMusicSelectionChoicesStateId:
                case SettingsSuccessStateId:
                case WizardPageSuccessStateId:
                    return false;
                case WizardPageStateId:
                    if (settingsMode)
                    {
                        return false;
                    }
                    // if not in settings mode, WizardPageStateId falls through to default in switch statement
                    break;
            }

            return true;
        }


        /// <summary>
        /// Cancel is blocked while a share is being added, and on the settings success page only in
        /// settings mode; without a parent it is allowed.
        /// </summary>
        public override bool canClientCancelWizard()
        {
            if (parent == null)
            {
                return true;
            }

            int currentState = parent.getState();
            switch (currentState)
            {
                case AddingShareStateId:
                    return false;
                case SettingsSuccessStateId:
                    return !settingsMode;
            }

            return true;
        }


        /// <summary>
        /// Only the settings success page in settings mode counts as done; the setup flow's success
        /// page instead offers adding or removing folders.
        /// </summary>
        public override bool isStateDone()
        {
            if (parent != null)
            {
                int currentState = parent.getState();
                if (settingsMode && currentState == SettingsSuccessStateId)
                {
                    return true;
                }
            }
            return false;
        }


        public override SCIPropertyBag getPropertyBag()
        {
            return propertyBag;
        }


        /// <summary>
        /// Builds the component list for the current state's page; states without a page, such as
        /// the initial state, give null.
        /// </summary>
        public override SCIEnumerator getWizardComponents()
        {
            int currentState = parent.getState();

            switch (currentState)
            {
                case MyMusicSelectionChoicesStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("MusicLibrarySetupTitle") as string;
                        SCIPropertyBag pageBag = builder.addPageComponent(page);

                        // Next is hidden because the two buttons choose the branch themselves,
                        // through WIZ_INPUT_1 and WIZ_INPUT_2, which getNextStateID reads as the
                        // selection.
                        pageBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_NEXT, true);

                        string text1 = ResourceFinder.TryFindResource("MusicLibrarySetupText1") as string;
                        builder.addTextComponent(text1);

                        string text2 = ResourceFinder.TryFindResource("MusicLibrarySetupText2") as string;
                        builder.addTextComponent(text2);

                        string nowLabel = ResourceFinder.TryFindResource("MusicLibrarySetupNowLabel") as string;
                        builder.addButtonComponent(nowLabel, SCIWizard.WizInputSelection.WIZ_INPUT_1);

                        string laterLabel = ResourceFinder.TryFindResource("MusicLibrarySetupLaterLabel") as string;
                        SCIPropertyBag laterBag = builder.addButtonComponent(laterLabel, SCIWizard.WizInputSelection.WIZ_INPUT_2);
                        laterBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON, true);

                        return builder.getEnumerator();
                    }
                case WizardPageStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string singlePage = ResourceFinder.TryFindResource("MusicLibrarySelectTitle") as string;
                        SCIPropertyBag pageBag = builder.addPageComponent(singlePage);

                        pageBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_NEXT, true);

                        string overview = ResourceFinder.TryFindResource("MusicLibrarySelectText") as string;
                        builder.addTextComponent(overview);

                        // The My Music button appears only while My Music is not in the library;
                        // its WIZ_INPUT_1 is the selection getNextStateID maps to
                        // ShareListItemType.MyMusic.
                        if (!IsMainMusicFolderShared())
                        {
                            string musicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
                            // The label shows only the folder's own name, for example Music for a
                            // path ending in \Music.
                            string displayPath = Path.GetFileName(musicPath);

                            string textFormat = ResourceFinder.TryFindResource("MusicLibrarySelectMusicFolderLabel") as string;
                            string fileTypeButtonText = string.Format(textFormat, displayPath);

                            SCIPropertyBag bag = builder.addImageButtonComponent(fileTypeButtonText, WizShareMusic, SCIWizard.WizInputSelection.WIZ_INPUT_1);
                            bag.setBoolProp(UseSystemIcon, true);
                            // With sharing enabled, choosing My Music passes through the
                            // self-skipping confirmation page straight into elevation, so the
                            // button is flagged for the UAC prompt.
                            if (sharingEnabled)
                            {
                                bag.setBoolProp(NextStateCausesUACPrompt, true);
                            }
                        }

                        string localFolderButtonText = ResourceFinder.TryFindResource("MusicLibrarySelectLocalFolderLabel") as string;
                        SCIPropertyBag bag2 = builder.addImageButtonComponent(localFolderButtonText, WizShareLocal, SCIWizard.WizInputSelection.WIZ_INPUT_2);
                        bag2.setBoolProp(UseSystemIcon, true);

                        string networkFolderButtonText = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkFolderLabel") as string;
                        SCIPropertyBag bag3 = builder.addImageButtonComponent(networkFolderButtonText, WizShareNetwork, SCIWizard.WizInputSelection.WIZ_INPUT_3);
                        bag3.setBoolProp(UseSystemIcon, true);
                        return builder.getEnumerator();
                    }
                case LocalPathStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string singlePage = ResourceFinder.TryFindResource("MusicLibrarySelectLocalPathTitle") as string;
                        SCIPropertyBag pageBag = builder.addPageComponent(singlePage);
                        // Same reasoning as the My Music button: with sharing enabled the
                        // confirmation page skips itself and Next leads directly to elevation.
                        if (sharingEnabled)
                        {
                            pageBag.setBoolProp(NextStateCausesUACPrompt, true);
                        }
                        
                        string overview = ResourceFinder.TryFindResource("MusicLibrarySelectLocalPathText") as string;
                        builder.addTextComponent(overview);

                        string def = "";
                        // Starts empty and shows a browse button next to the field.
                        SCIPropertyBag bag = builder.addTextFieldComponent(def, SCIWizard.WizInputSelection.WIZ_INPUT_1);
                        bag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON, true);

                        return builder.getEnumerator();
                    }
                case NetworkPathStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string singlePage = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathTitle") as string;
                        builder.addPageComponent(singlePage);

                        string overview = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathText") as string;
                        builder.addTextComponent(overview);

                        string def = "";
                        SCIPropertyBag bag = builder.addTextFieldComponent(def, SCIWizard.WizInputSelection.WIZ_INPUT_1);
                        bag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON, true);

                        string exampleTitle = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleTitle") as string;
                        builder.addTextComponent(exampleTitle);

                        string exampleText1 = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleText1") as string;
                        builder.addTextComponent(exampleText1);

                        string exampleText2 = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleText2") as string;
                        builder.addTextComponent(exampleText2);

                        return builder.getEnumerator();           
                    }
                case ShareNameStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("MusicLibrarySetupNameCollisionTitle") as string;
                        builder.addPageComponent(page);

                        string overview = ResourceFinder.TryFindResource("MusicLibrarySetupNameCollisionText") as string;
                        // {0} in the text is replaced by the share name already in use.
                        string overviewFormatted = String.Format(overview, ShareNetName);
                        builder.addTextComponent(overviewFormatted);

                        string def = "";
                        builder.addTextFieldComponent(def, SCIWizard.WizInputSelection.WIZ_INPUT_1);

                        return builder.getEnumerator();
                    }
                case ShareUserNameStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsTitle") as string;
                        builder.addPageComponent(page);

                        string overview = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsText") as string;
                        string overviewFormatted = String.Format(overview, ShareNetName);
                        builder.addTextComponent(overviewFormatted);

                        string userTitle = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsUserNameLabel") as string;
                        // WIZ_INPUT_1 and WIZ_INPUT_2 match the user-name and password inputs
                        // returned by getStringInput for this state.
                        builder.addTextFieldComponent(userTitle, SCIWizard.WizInputSelection.WIZ_INPUT_1);

                        string passwordTitle = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsPasswordLabel") as string;
                        builder.addTextFieldComponent(passwordTitle, SCIWizard.WizInputSelection.WIZ_INPUT_2);

                        return builder.getEnumerator();
                    }
                case AddingShareStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("LibraryAddingShareTitle") as string;
                        SCIPropertyBag pageBag = builder.addPageComponent(page);

                        // Both navigation buttons are hidden and canClientCancelWizard blocks
                        // cancel, so the completion callback is what moves the wizard on.
                        pageBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_NEXT, true);
                        pageBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_PREVIOUS, true);

                        builder.addSpinnerComponent();

                        return builder.getEnumerator();
                    }
                case WizardPageSuccessStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        // The success page is only the share list pinned to the bottom; adding and
                        // removing folders go through the command methods below.
                        SCIPropertyBag listBag = builder.addMusicShareListComponent();
                        listBag.setBoolProp(sclib.WIZARD_COMPONENT_KEY_PIN_BOTTOM, true);

                        return builder.getEnumerator();
                    }
                case ConfirmAdditionStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("MusicLibraryAdminTitle") as string;
                        SCIPropertyBag pageBag = builder.addPageComponent(page);
                        // Next from this page requests elevation in getNextStateID, hence the UAC
                        // flag.
                        pageBag.setBoolProp(NextStateCausesUACPrompt, true);

                        string overview = ResourceFinder.TryFindResource("MusicLibraryAdminText") as string;
                        builder.addTextComponent(overview);

                        string overview2 = ResourceFinder.TryFindResource("MusicLibraryAdminFirewallText") as string;
                        SCIPropertyBag checkBag = builder.addCheckboxComponent(overview2, SCIWizard.WizInputSelection.WIZ_INPUT_1);
                        // Each checkbox is tagged with the property name that the confirm step
                        // reads back from the parent.
                        checkBag.setStrProp(sclib.WIZARD_COMPONENT_KEY_INPUT_EVENT, FirewallSetting);

                        string overview3 = ResourceFinder.TryFindResource("MusicLibraryAdminSleepText") as string;
                        SCIPropertyBag checkBag2 = builder.addCheckboxComponent(overview3, SCIWizard.WizInputSelection.WIZ_INPUT_2);
                        checkBag2.setStrProp(sclib.WIZARD_COMPONENT_KEY_INPUT_EVENT, SleepSetting);

                        return builder.getEnumerator();
                    }
                case SettingsSuccessStateId:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string page = ResourceFinder.TryFindResource("MusicFolderLibrarySetupCompleteTitle") as string;
                        builder.addPageComponent(page);

                        // Shows the folder's own name, for example Rock for D:\Music\Rock; when
                        // SharePath is locally managed, the tracked record's LocalPath supplies
                        // the name instead.
                        string musicFolderName = string.Empty;
                        string folderPath = SharePath;
                        if (!string.IsNullOrEmpty(folderPath))
                        {
                            musicFolderName = new DirectoryInfo(folderPath).Name;
                            if (ShareTracker.Singleton.IsLocallyManaged(folderPath))
                            {
                                ShareRecord record = ShareTracker.Singleton.ShareForPath(folderPath);
                                if (record != null)
                                {
                                    musicFolderName = new DirectoryInfo(record.LocalPath).Name;
                                }
                            }
                        }

                        string overview = ResourceFinder.TryFindResource("FolderIsSetupText") as string;
                        string overviewFormatted = string.Format(overview, musicFolderName);
                        builder.addTextComponent(overviewFormatted);

                        string status = ResourceFinder.TryFindResource("MusicBeingAddedText") as string;
                        builder.addTextComponent(status);

                        return builder.getEnumerator();
                    }
                default:
                    break;
            }
            return null;
        }


        public override void raiseEvent(string eventName)
        {

        }


        /// <summary>
        /// Returns the input object for a text field on the current page, creating it on first
        /// request and reusing it on later visits; any other state or field gives null.
        /// </summary>
        public override SCIStringInput getStringInput(SCIWizard.WizInputSelection input)
        {
            int currentState = parent.getState();

            switch (currentState)
            {
                case LocalPathStateId:
                    if (input == SCIWizard.WizInputSelection.WIZ_INPUT_1)
                    {
                        if (localPathInput == null)
                        {
                            localPathInput = new LocalPathInput(this);
                        }
                        return localPathInput;
                    }
                    break;
                case NetworkPathStateId:
                    if (input == SCIWizard.WizInputSelection.WIZ_INPUT_1)
                    {
                        if (networkPathInput == null)
                        {
                            // The network field uses the library's share-name input, which
                            // getNextStateID reads back with getString.
                            networkPathInput = sclib.createShareNameInput();
                        }
                        return networkPathInput;
                    }
                    break;
                case ShareNameStateId:
                    if (input == SCIWizard.WizInputSelection.WIZ_INPUT_1)
                    {
                        if (shareNameInput == null)
                        {
                            shareNameInput = new ShareNameInput(this);
                        }
                        return shareNameInput;
                    }
                    break;
                case ShareUserNameStateId:
                    if (input == SCIWizard.WizInputSelection.WIZ_INPUT_1)
                    {
                        if (userNameInput == null)
                        {
                            userNameInput = new ShareUserNameInput(this);
                        }
                        return userNameInput;
                    }
                    else if (input == SCIWizard.WizInputSelection.WIZ_INPUT_2)
                    {
                        if (passwordInput == null)
                        {
                            passwordInput = new SharePasswordInput(this);
                        }
                        return passwordInput;
                    }
                    break;
            }
            return null;
        }

        /// <summary>
        /// Starts one share addition, or a batch for My Music plus iTunes, through a new
        /// ShareManagerWrapper; the outcome arrives through onOperationCompleted.
        /// </summary>
        public void AddShare(SCIShareManager shareManager, ShareManagerWrapper.OnOperationCompleted onOperationCompleted)
        {
            LogManager.Logger.LogDebug("MusicLibrarySetupSubWizard.AddShare()");

            ShareManagerWrapper smw = new ShareManagerWrapper(shareManager, ResourceFinder);

            // Null credentials are turned into empty strings before being passed on.
            if (ShareUserName == null)
            {
                ShareUserName = "";
            }
            if (SharePassword == null)
            {
                SharePassword = "";
            }
            // Computed before FindMyMusicSharesIncludingITunes reassigns SharePath.
            bool isLocalShare = IsPathValid && !ShareRecord.IsUncPath(SharePath);
            LogManager.Logger.LogDebug(m => m("isLocalShare: {0}\r\nSharePath: {1}\r\nShareNetName: {2}", isLocalShare, SharePath, ShareNetName));

            if (ShareTypeToAdd == ShareListItemType.MyMusic)
            {
                List<ShareRecord> sharesToAdd = FindMyMusicSharesIncludingITunes();

                LogManager.Logger.LogDebug(m => m("ShareTypeToAdd is MyMusic, {0} shares to add", sharesToAdd));
                // More than one record means the iTunes folder was added next to My Music; a
                // single record is added as an ordinary share with the current SharePath.
                if (sharesToAdd.Count > 1)
                {
                    smw.AddLocalShares(sharesToAdd, onOperationCompleted);
                }
                else
                {
                    smw.AddShare(isLocalShare, SharePath, ShareNetName, ShareUserName, SharePassword, onOperationCompleted);
                }
            }
            else
            {
                smw.AddShare(isLocalShare, SharePath, ShareNetName, ShareUserName, SharePassword, onOperationCompleted);
            }
        }

        /// <summary>
        /// Completion callback for AddShare: success counts the share and advances; failure drops a
        /// locally managed share record, shows a modal error and goes back.
        /// </summary>
        private void AddShareOperationCompleted(OperationEndState endState, string resultString, string sharePath)
        {
            if (endState == OperationEndState.OperationEnded_OK)
            {
                ++SharesAddedCount;
                parent.transitionToNextState();
            }
            else
            {
                LogManager.Logger.LogError(m => m("AddShareOperationCompleted {0}", resultString));

                // When the record is removed, the generic network details are cleared, leaving
                // resultString as the main detail.
                bool removedShareName = false;
                if (sharePath != null && ShareTracker.Singleton.IsLocallyManaged(sharePath))
                {
                    ShareTracker.Singleton.RemoveShare(sharePath);
                    removedShareName = true;
                }

                PresentationStringHelper strHelp = new PresentationStringHelper(WizardWindow.OpenWizardWindow);

                string errAddingTitle = strHelp["ErrorAddingShareTitle"];
                string errAddingMessage = strHelp["ErrorAddingShareMessage"];
                string errAddingMessageNetworkDetails = strHelp["ErrorAddingShareMessageNetworkDetails"];

                if (removedShareName)
                {
                    errAddingMessageNetworkDetails = "";
                }

                // Falls back to the unknown-error text and then to an empty string, so
                // resultString is non-null below.
                if (resultString == null)
                {
                    resultString = strHelp["ErrorAddingShareUnknownError"];
                }
                if (resultString == null)
                {
                    resultString = "";
                }

                // Example: details "Check the network.", resultString "Access denied" and template
                // "Reason: {0}" give "Check the network.", a blank line, then "Reason: Access
                // denied"; with an empty template the raw resultString is appended the same way,
                // or used alone when the details are empty.
                if (errAddingMessageNetworkDetails != null && resultString.Length > 0)
                {
                    string errAddingMessageAdditionalDetails = strHelp["ErrorAddingShareMessageAdditionalDetails"];
                    if (string.IsNullOrEmpty(errAddingMessageAdditionalDetails))
                    {
                        // if errAddingMessageAdditionalDetails is blank, we will append result string to end of
                        // details with two new lines following details
                        if (string.IsNullOrEmpty(errAddingMessageNetworkDetails))
                        {
                            errAddingMessageNetworkDetails = resultString;
                        }
                        else
                        {
                            errAddingMessageNetworkDetails = errAddingMessageNetworkDetails + Environment.NewLine + Environment.NewLine + resultString;
                        }
                    }
                    else
                    {
                        errAddingMessageAdditionalDetails = String.Format(errAddingMessageAdditionalDetails, resultString);

                        // additionally, if errAddingMessageNetworkDetails is blank,
                        // we will put errAddingMessageAdditionalDetails into it instead of resultString,
                        // otherwise we will put it after errAddingMessageNetworkDetails, 
                        // again with two new lines in between.
                        if (string.IsNullOrEmpty(errAddingMessageNetworkDetails))
                        {
                            errAddingMessageNetworkDetails = errAddingMessageAdditionalDetails;
                        }
                        else
                        {
                            errAddingMessageNetworkDetails = errAddingMessageNetworkDetails + Environment.NewLine +
                                Environment.NewLine + errAddingMessageAdditionalDetails;
                        }
                    }
                }

                MessageWindow msgWindow = new MessageWindow()
                {
                    Owner = WizardWindow.OpenWizardWindow,
                    Title = errAddingTitle,
                    Heading = errAddingMessage,
                    Message = errAddingMessageNetworkDetails,
                    ImageIcon = MessageBoxImage.Hand,
                    Button = MessageBoxButton.OK,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner
                };
                // ShowDialog blocks until the dialog closes, and only then is the wizard sent
                // back.
                WindowExtensions.SetOwnedWindow(WizardWindow.OpenWizardWindow, msgWindow);
                msgWindow.ShowDialog();
                parent.transitionToPreviousState();
            }
        }

        /// <summary>
        /// Returns My Music as the first record and, when its folder is found and not yet covered,
        /// the iTunes music folder as a second one.
        /// </summary>
        private List<ShareRecord> FindMyMusicSharesIncludingITunes()
        {
            List<ShareRecord> sharesToAdd = new List<ShareRecord>();

            // Also resets SharePath, and through its setter IsPathValid, to the My Music folder.
            SharePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

            string iTunesLibraryXmlPath = Path.Combine(SharePath, iTunesLibraryXmlPartialPath);
            string iTunesMusicLibraryXmlPath = Path.Combine(SharePath, iTunesMusicLibraryXmlPartialPath);

            sharesToAdd.Add(new ShareRecord(SharePath, "", ""));

            string musicFolderPath = null;
            string[] iTunesXmlPaths = { iTunesLibraryXmlPath, iTunesMusicLibraryXmlPath };
            // Keeps whichever of the two XML files exist and takes the most recently written;
            // musicFolderPath stays null when neither exists.
            IEnumerable<string> xmls = from path in iTunesXmlPaths.Cast<string>()
                                       where File.Exists(path)
                                       select path;

            var fileData = from path in xmls
                           select new {
                               Path = path,
                               Time = File.GetLastWriteTimeUtc(path)
                           };


            var sortedPath = fileData.OrderByDescending(pathObj => pathObj.Time).FirstOrDefault();
            if (sortedPath != null)
            {
                musicFolderPath = sortedPath.Path;
            }
            // A null result, for a missing file, key or folder, skips the iTunes share.
            string musicPath = ITunesFolderPathFromXml(musicFolderPath);
            if (musicPath != null)
            {
                bool shouldAddITunesShare = true;
                // don't add if a share to add already covers the iTunes folder
                IEnumerable<ShareRecord> subdirShares = from rec in sharesToAdd.Cast<ShareRecord>()
                                                     where rec != null && IsSubdirOf(rec.LocalPath, musicPath)
                                                     select rec;
                shouldAddITunesShare = subdirShares.Count() == 0;

                // nor if we already have iTunes as a share, even if the name has been recently changed
                if (shouldAddITunesShare)
                {
                    // Checks tracked shares whose folder contains the iTunes folder and whose UNC
                    // path is not in the library.
                    subdirShares = from rec in ShareTracker.Singleton.Shares.Cast<ShareRecord>()
                                   where rec != null && IsSubdirOf(rec.LocalPath, musicPath) && !ShareManagerWrapper.IsInLibrary(rec.UncPath)
                                   select rec;
                    shouldAddITunesShare = subdirShares.Count() == 0;
                }

                if (shouldAddITunesShare)
                {
                    // A null name, when no free name is found, also skips the share.
                    string shareName = ShareNameForITunesPath(musicPath);
                    if (shareName != null)
                    {
                        sharesToAdd.Add(new ShareRecord(musicPath, shareName, ""));
                    }
                }
            }

            return sharesToAdd;
        }

        /// <summary>
        /// Reads the iTunes library XML and returns the local folder named under its Music Folder
        /// key, or null when the file, key, URI or folder is missing.
        /// </summary>
        private string ITunesFolderPathFromXml(string xmlPath)
        {
            if (string.IsNullOrWhiteSpace(xmlPath) || !File.Exists(xmlPath))
            {
                return null;
            }

            string itunesFolderPath = null;
            try
            {
                var settings = new XmlReaderSettings();
                // The default settings throw on a DOCTYPE; Ignore lets the reader skip it.
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(xmlPath, settings))
                {
                    while (reader.Read())
                    {
                        // Keys and their values are sibling elements, so the value is read as the
                        // string element right after the matching key.
                        if (reader.IsStartElement("key"))
                        {
                            string keyVal = reader.ReadElementContentAsString();
                            
                            if (keyVal == "Music Folder")
                            {
                                reader.ReadStartElement("string");
                                string path = reader.ReadString();
                                if (path == null)
                                {
                                    itunesFolderPath = null;
                                    break;
                                }

                                try
                                {
                                    Uri pathAsURI = new Uri(path);
                                    string localMusicPath = pathAsURI.LocalPath;
                                    localMusicPath = Regex.Replace(localMusicPath, uncHostnameRegex, "");
                                    if (Directory.Exists(localMusicPath))
                                    {
                                        itunesFolderPath = localMusicPath;
                                    }
                                    else
                                    {
                                        itunesFolderPath = null;
                                    }
                                    // The first Music Folder key ends the scan whatever its
                                    // outcome.
                                    break;
                                }
                                catch (UriFormatException)
                                {
                                    itunesFolderPath = null;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException ioe)
            {
                // Read and parse errors are logged, and the method returns the path found so far,
                // null if none.
                LogManager.Logger.LogWarning(ioe, "Could not load iTunes folder path from XML.");
            }
            catch (XmlException xmle)
            {
                LogManager.Logger.LogWarning(xmle, "Could not load iTunes folder path from XML.");
            }

            return itunesFolderPath;
        }

        /// <summary>
        /// True when childPath equals parentPath or lies below it; false when either folder does
        /// not exist.
        /// </summary>
        private bool IsSubdirOf(string parentPath, string childPath)
        {
            bool retVal = false;
            if (!Directory.Exists(parentPath) || !Directory.Exists(childPath))
            {
                retVal = false;
            }
            else
            {
                // Full paths with one trailing separator removed, so C:\Music\ and C:\Music
                // compare equal.
                parentPath = Path.GetFullPath(parentPath);
                if (parentPath.EndsWith("\\") || parentPath.EndsWith("/"))
                {
                    parentPath = parentPath.Substring(0, parentPath.Length - 1);
                }
                childPath = Path.GetFullPath(childPath);
                if (childPath.EndsWith("\\") || childPath.EndsWith("/"))
                {
                    childPath = childPath.Substring(0, childPath.Length - 1);
                }

                if (parentPath.Equals(childPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    retVal = true;
                }
                else
                {
                    // Walks up from the child: for parent C:\Music and child
                    // C:\Music\iTunes\Media, Media's parent is iTunes, then iTunes's parent is
                    // C:\Music, which matches; this comparison is case-sensitive, unlike the
                    // equality check above.
                    DirectoryInfo dirInfoParent = new DirectoryInfo(parentPath);
                    for (DirectoryInfo info = new DirectoryInfo(childPath); info.Parent != null; info = info.Parent)
                    {
                        if (info.Parent.FullName == dirInfoParent.FullName)
                        {
                            retVal = true;
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Picks a name for the iTunes share that no tracked share uses, or null after the retry
        /// limit.
        /// </summary>
        private string ShareNameForITunesPath(string localPath)
        {
            const int maximumITunesAppendNumber = 50;

            string netname = null;
            int appendNum = 1;

            // A path containing iTunes is named after its last segment, so C:\Music\iTunes\ gives
            // iTunes; any other path is named iTunes.
            if (localPath.Contains("iTunes"))
            {
                if (localPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                {
                    netname = Path.GetFileName(Path.GetDirectoryName(localPath));
                }
                else
                {
                    netname = Path.GetFileName(localPath);
                }
            }
            else
            {
                netname = "iTunes";
            }

            // The first check ignores same-named shares that already cover localPath; checks after
            // a rename compare names only, ignoring case. Each rename appends appendNum to the
            // current name, so a first clash turns iTunes into iTunes1.
            for (var possibleNameCollision = from rec in ShareTracker.Singleton.Shares.Cast<ShareRecord>()
                                             where rec.NetName.Equals(netname, StringComparison.CurrentCultureIgnoreCase) &&
                                             !IsSubdirOf(rec.LocalPath, localPath)
                                             select rec;
                Enumerable.Count(possibleNameCollision) > 0 && appendNum < maximumITunesAppendNumber;
                ++appendNum, possibleNameCollision = from rec in ShareTracker.Singleton.Shares.Cast<ShareRecord>()
                                                     where rec.NetName.Equals(netname, StringComparison.CurrentCultureIgnoreCase)
                                                     select rec)
            {
                netname = String.Format("{0}{1}", netname, appendNum);
            }

            // Reaching the limit gives null, which makes the caller skip the iTunes share.
            if (appendNum >= maximumITunesAppendNumber)
            {
                netname = null;
            }

            return netname;
        }

        private String sharePath;
        /// <summary>
        /// Each assignment validates the value into IsPathValid, checking in order: blank is
        /// invalid, a value the library's share-name input accepts is valid, then an existing drive
        /// root off the system drive, then an existing full local path.
        /// </summary>
        public string SharePath
        {
            get
            {
                return sharePath;
            }
            set
            {
                sharePath = value;

                if (string.IsNullOrWhiteSpace(sharePath))
                {
                    IsPathValid = false;
                    return;
                }

                SCIStringInput stringInput = sclib.createShareNameInput();
                if (stringInput.isValid(sharePath))
                {
                    IsPathValid = true;
                    return;
                }

                if (driveMatcher.IsMatch(sharePath) && Directory.Exists(sharePath))
                {
                    // If it's a local path consisting of only a drive letter with
                    // a backslash, allow it. But make sure it's not the system drive
                    string driveLetter = Path.GetPathRoot(Environment.GetFolderPath(Environment.SpecialFolder.System));
                    // Example: a system folder on C: has root C:\, cut to C:, so C:\ is rejected
                    // and E:\ accepted.
                    if (driveLetter.Length > 2)
                    {
                        driveLetter = driveLetter.Substring(0, 2);
                    }

                    IsPathValid = !sharePath.StartsWith(driveLetter, StringComparison.OrdinalIgnoreCase);
                    return;
                }


                // Directory.Exists keeps well-formed paths to missing folders invalid.
                if (matcher.IsMatch(sharePath) && Directory.Exists(sharePath))
                {
                    IsPathValid = true;
                    return;
                }

                IsPathValid = false;
            }
        }

        /// <summary>
        /// Removes by path through a new ShareManagerWrapper, preferring oldSharePath when it is
        /// set; the outcome arrives through onOperationCompleted.
        /// </summary>
        public void RemoveShare(SCIShareManager shareManager, ShareManagerWrapper.OnOperationCompleted onOperationCompleted)
        {
            ShareManagerWrapper smw = new ShareManagerWrapper(shareManager, ResourceFinder);

            if (oldSharePath != null)
            {
                smw.RemoveShareByPath(oldSharePath, onOperationCompleted);
            }
            else
            {
                smw.RemoveShareByPath(SharePath, onOperationCompleted);
            }
        }

        /// <summary>
        /// Decides both whether the folder-type page offers the My Music button and which entry it
        /// preselects.
        /// </summary>
        public bool IsMainMusicFolderShared()
        {
            // first see if the managed shares contain "My Music". If ShareTracker is tracking it, 
            // even if it's not shared, don't try to add it again
            string pathToMusicFolder = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

            if (!ShareTracker.Singleton.IsLocallyManaged(pathToMusicFolder))
            {
                return false;
            }

            ShareRecord record = ShareTracker.Singleton.ShareForPath(pathToMusicFolder);
            string uncPath = record.UncPath;

            // then double-check libraryshares against UNC path
            if (ShareManagerWrapper.IsInLibrary(uncPath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Local is preselected once My Music is in the library, since its button is then hidden;
        /// otherwise MyMusic is preselected.
        /// </summary>
        private void DetermineInitialFolderSelection()
        {
            bool isSharedAlready = IsMainMusicFolderShared();
            if (isSharedAlready)
            {
                InitialFolderSelection = ShareListItemType.Local;
                return;
            }

            InitialFolderSelection = ShareListItemType.MyMusic;
        }

        /// <summary>
        /// A name clashes when a tracked share with exactly that name, compared case-sensitively,
        /// is in the library, or when the UNC path built from this machine's name and the name is;
        /// on a machine named DESK, Rock is checked as \\DESK\Rock.
        /// </summary>
        public bool IsShareNetNameCollision(String netname)
        {
            var matchingIndexedShares = from share in ShareTracker.Singleton.Shares.Cast<ShareRecord>()
                                        where share.NetName == netname && ShareManagerWrapper.IsInLibrary(share.UncPath)
                                        select share;

            if (matchingIndexedShares.Count() > 0)
            {
                return true;
            }

            var standardPath = string.Format(@"\\{0}\{1}", Environment.MachineName, netname);
            if (ShareManagerWrapper.IsInLibrary(standardPath))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Browsing is enabled only on the local and network path pages.
        /// </summary>
        public bool BrowseForShareCanExecute()
        {
            var state = parent.getState();
            if (state == LocalPathStateId || state == NetworkPathStateId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Opens a folder picker rooted at the desktop, starting in Documents for local folders and
        /// in the network shortcuts folder for remote ones, and copies the chosen path into
        /// BrowseTextComponent on OK.
        /// </summary>
        public void BrowseForShareExecuted()
        {
            FolderBrowserDialog dlg = new FolderBrowserDialog();
            dlg.ShowNewFolderButton = false;
            dlg.RootFolder = Environment.SpecialFolder.Desktop;
            if (ShareTypeToAdd == ShareListItemType.Local)
            {
                dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else if (ShareTypeToAdd == ShareListItemType.Remote)
            {
                dlg.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.NetworkShortcuts);
            }

            var result = dlg.ShowDialog();

            if (result == System.Windows.Forms.DialogResult.OK &&
                BrowseTextComponent != null)
            {
                BrowseTextComponent.InputText = dlg.SelectedPath;
            }
        }

        /// <summary>
        /// Enabled only on the setup flow's success page.
        /// </summary>
        public bool AddMusicFolderCanExecute()
        {
            if (parent.getState() == WizardPageSuccessStateId)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Flags a loop back, clears SharePath so IsPathValid becomes false, and advances;
        /// getNextStateID then returns the folder-type page.
        /// </summary>
        public void AddMusicFolderExecuted()
        {
            DoAddShare = true;
            SharePath = "";
            parent.transitionToNextState();
        }

        /// <summary>
        /// Requires the success page, a selected share and a share list that is not busy.
        /// </summary>
        public bool RemoveMusicFolderCanExecute()
        {
            return parent.getState() == WizardPageSuccessStateId &&
                ShareListComponent != null &&
                ShareListComponent.SharesListSelectedItem != null &&
                !ShareListComponent.IsBusy;
        }


        /// <summary>
        /// Asks for confirmation and removes the selected share on Yes; the Yes button is marked
        /// for a UAC prompt unless the selected share is a UNC path.
        /// </summary>
        public void RemoveMusicFolderExecuted()
        {
            PresentationStringHelper textHelper = new PresentationStringHelper(WizardWindow.OpenWizardWindow);

            string confirmRemoveShareTitle = textHelper["ConfirmRemoveShareTitle"];
            string confirmRemoveShareMessage = textHelper["ConfirmRemoveShareMessage"];

            MessageWindow messageWindow = new MessageWindow()
            {
                Owner = WizardWindow.OpenWizardWindow,
                Title = confirmRemoveShareTitle,
                Message = confirmRemoveShareMessage,
                ImageIcon = MessageBoxImage.Exclamation,
                Button = MessageBoxButton.YesNo,
                ButtonCausesUACPrompt = (ShareListComponent != null && !ShareListComponent.IsSelectedShareUncPath()),
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            WindowExtensions.SetOwnedWindow(WizardWindow.OpenWizardWindow, messageWindow);

            var result = messageWindow.ShowDialog();

            // ShowDialog returns a nullable bool, and only an explicit true counts as Yes.
            if (result == true && ShareListComponent != null)
            {
                ShareListComponent.RemoveSelectedShare();
            }
        }
    }
}
