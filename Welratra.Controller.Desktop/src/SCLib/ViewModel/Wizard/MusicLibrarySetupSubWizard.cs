/*
 * Runs the music-folder part of a setup wizard, choosing pages, building their contents and adding
 * the chosen folders to the library as shares. The host wizard calls enter first, which stores the
 * parent that nearly every other override reads, then getNextStateID after each page to pick the
 * next one, and getWizardComponents, getWizardPageProperties and getStringInput to draw the page
 * and supply its inputs. onSubWizardStateTransition acts as each state is entered: it refreshes
 * the firewall and sleep permission flags, skips the admin page when nothing needs changing, and
 * starts the add-share operation. That operation finishes in AddShareOperationCompleted, which
 * moves forward on success or shows an error and steps back. State carried between calls includes
 * SharePath (checked on every assignment), ShareTypeToAdd, RequiresInput, DoFakeMoveBack,
 * previousState and the elevation flag; for the My Music choice a second share may be added for
 * the music folder named in a library XML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Diagnostics;
using System.Text.RegularExpressions;
using System.IO;
using System.Xml;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.Controller.Desktop.Wizard;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Utilities;
using WizInputSelection = Welratra.SCLib.Interop.SCIWizard.WizInputSelection;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// Implements the SCICustomSubWizardSwigBase callbacks for one pass through the music-folder
    /// pages; one instance is reachable through CurrentSubWizard while it is entered.
    /// </summary>
    public class MusicLibrarySetupSubWizard: SCICustomSubWizardSwigBase
    {
        /// <summary>
        /// Host wizard, set by enter and cleared by exit; getState, getSelection, the bool
        /// properties and the transitions all go through it, so most members fail with a null
        /// reference outside enter/exit.
        /// </summary>
        private SCIWizard parent;
        private SCIPropertyBag propertyBag;
        /// <summary>
        /// State that getNextStateID handled on its last completed call; the credentials step reads
        /// it to decide whether to go back to the folder-choice page.
        /// </summary>
        private int previousState;
        /// <summary>
        /// Replaced after elevation is granted and again after it is released, so later admin calls
        /// reach whichever instance is current.
        /// </summary>
        private Utilities.WelratraAdminProxy adminProxy;
        /// <summary>
        /// True from a granted elevation in the admin step until the next perform-add step releases
        /// it.
        /// </summary>
        private bool requestedElevation;
        /// <summary>
        /// Copied from the parent's MusicLibrarySetup property in enter; it selects the settings
        /// flow (opening at folder choice or the share list) instead of the first-run prompt.
        /// </summary>
        private bool settingsMode;
        /// <summary>
        /// Full local-path pattern built in the constructor; used by the SharePath setter when the
        /// share-name input rejects the path.
        /// </summary>
        private readonly Regex matcher;
        /// <summary>
        /// Bare drive-root pattern used by the SharePath setter together with a check against the
        /// system drive.
        /// </summary>
        private readonly Regex driveMatcher;
        private readonly char[] invalidPathChars;
        /// <summary>
        /// Relative to the My Music folder; FindMyMusicSharesIncludingITunes combines both this and
        /// the next constant with that folder and uses whichever existing file was written last.
        /// </summary>
        private const string iTunesLibraryXmlPartialPath = @"iTunes\iTunes Library.xml";
        private const string iTunesMusicLibraryXmlPartialPath = @"iTunes\iTunes Music Library.xml";
        /// <summary>
        /// Matches a leading "\\host\" in a path; for example "\\nas\Users\a\Music" becomes
        /// "Users\a\Music" once the match is removed.
        /// </summary>
        private const string uncHostnameRegex = @"\\\\[\w\.-]+\\";
        /// <summary>
        /// Length of a drive prefix such as "C:", used to cut the system root "C:\" down to "C:".
        /// </summary>
        private const int DRIVE_LETTER_PLUS_COLON = 2;
        /// <summary>
        /// Non-null only between StartListeningForIndexing and StopListeningForIndexing.
        /// </summary>
        private IndexManagerEventSink indexManagerEventSink;
        /// <summary>
        /// Each of these inputs is created on first request in getStringInput and then reused on
        /// later visits to its page, so typed values stay in the same object.
        /// </summary>
        private SCIStringInput localPathInput;
        private SCIStringInput networkPathInput;
        private SCIStringInput shareNameInput;
        private SCIStringInput userNameInput;
        private SCIStringInput passwordInput;
        /// <summary>
        /// Result of the last firewall query; getNextStateID turns it into DoSetupFirewall as its
        /// negation, and the UNC branch resets it to false.
        /// </summary>
        private bool serviceFirewallExceptionEnabled;
        /// <summary>
        /// Result of the last sleep-settings query; DoSetupSleep is set to its negation.
        /// </summary>
        private bool sleepAdjustmentsEnabled;
        /// <summary>
        /// When not null, RemoveShare removes this path instead of SharePath.
        /// </summary>
        private string oldSharePath;

        public bool DoSetupLibrary { get; set; }
        public bool DoSetupITunes { get; set; }
        public bool DoSetupOtherMusic { get; set; }
        public bool DoAddShare { get; set; }
        public bool DoSetupFirewall { get; set; }
        public bool DoSetupSleep { get; set; }

        /// <summary>
        /// Set by getNextStateID for the page it returns; on the admin page a false value makes
        /// onSubWizardStateTransition advance past it without showing it.
        /// </summary>
        public bool RequiresInput { get; set; }
        /// <summary>
        /// Cleared before each add starts and read in the perform-add states to decide between
        /// retrying input and moving on.
        /// </summary>
        public bool DidAddingFail { get; set; }
        /// <summary>
        /// When set, the next getNextStateID call sends the wizard to an earlier page instead of
        /// forward; every call that returns normally clears it.
        /// </summary>
        public bool DoFakeMoveBack { get; set; }

        public string ShareNetName { get; set; }
        public string ShareUserName { get; set; }
        public string SharePassword { get; set; }

        /// <summary>
        /// Written only by the SharePath setter, so it reflects the last assigned path.
        /// </summary>
        public bool IsPathValid { get; set; }
        
        public FrameworkElement ResourceFinder { get; set; }

        public ShareListItemType ShareTypeToAdd { get; set; }
        /// <summary>
        /// Set by DetermineInitialFolderSelection to Local when My Music is already in the library
        /// and to MyMusic otherwise.
        /// </summary>
        public ShareListItemType InitialFolderSelection { get; set; }
        public bool ShouldUseInitialFolderSelection { get; set; }
        /// <summary>
        /// Raised by one for each successful add operation reported to AddShareOperationCompleted,
        /// even when that operation added several folders.
        /// </summary>
        public int SharesAddedCount { get; set; }

        public WizardShareListComponent ShareListComponent { get; set; }

        public WizardBrowseTextInputComponent BrowseTextComponent { get; set; }

        /// <summary>
        /// Used both as parent bool property names and as the input-event names of the admin page's
        /// two checkboxes, so getNextStateID reads back what the checkboxes set.
        /// </summary>
        public const string FirewallSetting = "FirewallSetting";
        public const string SleepSetting = "SleepSetting";
        public const string NextStateCausesUACPrompt = "NextStateCausesUACPrompt";
        public const string UseSystemIcon = "UseSystemIcon";
        /// <summary>
        /// Passed as the second argument of addImageButtonComponent on the folder-choice page.
        /// </summary>
        public const string WizShareMusic = "WizShareMusic";
        public const string WizShareLocal = "WizShareLocal";
        public const string WizShareNetwork = "WizShareNetwork";
        /// <summary>
        /// Parent bool property read at the top-level start in settings mode to open directly on
        /// the share list.
        /// </summary>
        public const string WizShareList = "WizShareList";

        /// <summary>
        /// Set in enter and cleared in exit, so it holds the most recently entered instance; a
        /// second enter without exit replaces it.
        /// </summary>
        public static MusicLibrarySetupSubWizard CurrentSubWizard { get; set; }

        /// <summary>
        /// Builds the property bag, forwards the admin string resources to the admin proxy when one
        /// exists and the main window has them, and compiles the two path patterns used by
        /// SharePath.
        /// </summary>
        public MusicLibrarySetupSubWizard(FrameworkElement resourceFinder)
        {
            parent = null;
            ResourceFinder = resourceFinder;

            // Returned unchanged by getPropertyBag for the life of this object.
            propertyBag = sclib.createPropertyBag();
            adminProxy = Utilities.WelratraAdminProxy.getInstance();
            if (adminProxy != null)
            {
                Window window = Application.Current == null ? null : Application.Current.MainWindow;
                if (window != null && window.Resources != null && window.Resources.MergedDictionaries != null)
                {
                    // Only the first merged dictionary whose source ends in
                    // WelratraADMStrings.xaml is copied to the admin proxy. Values that are not
                    // strings are passed as null.
                    foreach (ResourceDictionary dict in window.Resources.MergedDictionaries)
                    {
                        if (dict != null && dict.Source != null && dict.Source.OriginalString != null && dict.Source.OriginalString.EndsWith("WelratraADMStrings.xaml"))
                        {
                            foreach (string key in dict.Keys)
                            {
                                string value = dict[key] as string;

                                // Each key is sent in its own runSafely call, so one failing key
                                // does not stop the others from being offered.
                                adminProxy.runSafely((admin) =>
                                {
                                    admin.NsAddUIString(key, value);
                                });
                            }
                            break;
                        }
                    }
                }
            }

            SharesAddedCount = 0;

            invalidPathChars = Path.GetInvalidPathChars();
            char[] invalidFileNameChars = Path.GetInvalidFileNameChars();
            var invalidFileNameSequence = new StringBuilder("");
            foreach (char charValue in invalidFileNameChars)
            {
                invalidFileNameSequence.Append(charValue);
            }
            string replacementString = invalidFileNameSequence.ToString();
            // The set of invalid file-name characters includes a backslash, which inside a regex
            // character class would escape the next character; doubling it makes it a literal.
            replacementString = replacementString.Replace("\\", "\\\\");

            // Accepts a drive letter, a colon, one or more backslashes and then segments free of
            // invalid file-name characters; "D:\Music\Rock" matches, while "D:Music" (no
            // backslash) and "D:\Mu?sic" (invalid '?') do not.
            string pattern = String.Format("^[A-Za-z]:\\\\+([^{0}]+\\\\+)*[^{0}]*$", replacementString);
            matcher = new Regex(pattern);

            //Does not allow "C:\"
            string driveLetterPattern = @"^[a-zA-Z]:\\*$";
            // Matches only a drive with optional trailing backslashes, such as "E:", "E:\" or
            // "E:\\"; the SharePath setter adds the system-drive exclusion.
            driveMatcher = new Regex(driveLetterPattern);
        }

        /// <summary>
        /// Subscribes Index_Event on a new sink for the household's index manager; pair it with
        /// StopListeningForIndexing, since a second call replaces the sink reference without
        /// removing the handler from the first.
        /// </summary>
        public void StartListeningForIndexing()
        {
            SCIIndexManager indexManager = Listener.Singleton.Library.Library.getHousehold().getIndexManager();
            if (indexManager != null)
            {
                indexManagerEventSink = new IndexManagerEventSink(indexManager);
                indexManagerEventSink.Index.Event += Index_Event;
            }
            else
            {
                indexManagerEventSink = null;
            }
        }

        /// <summary>
        /// Detaches the handler before dropping the sink so the index manager no longer raises into
        /// this instance.
        /// </summary>
        public void StopListeningForIndexing()
        {
            if (indexManagerEventSink != null)
            {
                indexManagerEventSink.Index.Event -= Index_Event;
            }
            indexManagerEventSink = null;
        }

        /// <summary>
        /// Receives index events while listening is on and takes no action on them.
        /// </summary>
        void Index_Event(object sender, EventArgs e)
        {
        }

        void ContractInvariants()
        {
            System.Diagnostics.Debug.Assert(this.parent != null);
        }

        /// <summary>
        /// Stores the parent before anything else because every later callback reads it; returns
        /// the top-level start state, which onSubWizardStateTransition passes straight through.
        /// </summary>
        public override int enter(SCIWizard pParentWizard)
        {
            parent = pParentWizard;
            CurrentSubWizard = this;

            settingsMode = parent.getBoolProp(sclib.SETUP_WIZPROP_MusicLibrarySetup);

            return (int)WizState.WizStateTopLevelStart;
        }
        
        /// <summary>
        /// Clears both references so canClientTransitionToPreviousState returns false and
        /// canClientCancelWizard returns true until the next enter.
        /// </summary>
        public override void exit()
        {
            this.parent = null; 
            CurrentSubWizard = null;
        }

        /// <summary>
        /// Runs as the parent enters a new state; it throws when the library is missing so no state
        /// acts without a household.
        /// </summary>
        public override void onSubWizardStateTransition(int lNewStateID)
        {
            if (Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
            {
                throw new InvalidOperationException("library is null at getNextStateID");
            }

            switch (lNewStateID)
            {
                case (int)WizState.WizStateTopLevelStart:
                    // The start state has no page; advancing immediately makes the parent call
                    // getNextStateID, which picks the first real page.
                    parent.transitionToNextState();
                    break;

                // Get firewall and sleep settings before prompting
                case (int)WizState.WizStateAddLocalFolderSelect:
                case (int)WizState.WizStateAddLocalFolderPath:

                    // The flag is written inside the callback, so it keeps its previous value if
                    // the callback does not run; the folder-choice and local-path pages read it
                    // for their UAC hints.
                    adminProxy.runSafely((admin) =>
                    {
                        // See if we are allowed to make firewall changes
                        serviceFirewallExceptionEnabled = admin.FwIsAppEnabled(ShareManagerWrapper.TALRAVEL);
                    });

                    adminProxy.runSafely((admin) =>
                    {
                        // See if we are allowed to make power settings changes
                        sleepAdjustmentsEnabled = admin.PwIsSleepSettingsEnabled();
                    });

                    break;

                case (int)WizState.WizStatePerformAddShareStart:
                    SCIHousehold household = Listener.Singleton.Library.Library.getHousehold();
                    if (household == null)
                    {
                        throw new InvalidOperationException("Can't get household");
                    }

                    SCIShareManager shareManager = household.getShareManager();
                    if (shareManager == null)
                    {
                        throw new InvalidOperationException("Can't get share manager");
                    }

                    // Starts the add without waiting; AddShareOperationCompleted later moves the
                    // wizard forward or back.
                    AddShare(shareManager, AddShareOperationCompleted);
                    break;

                case (int)WizState.WizStateAddShareAdmin:
                    // RequiresInput was set by getNextStateID as DoSetupFirewall || DoSetupSleep,
                    // so false means both permissions were already granted; the name-collision
                    // page leaves it as the path page set it.
                    if (!RequiresInput)
                    {
                        parent.transitionToNextState();
                    }
                    else
                    {
                        // Both admin checkboxes start checked; the checkbox input events overwrite
                        // these properties, and getNextStateID reads them when leaving the page.
                        parent.setBoolProp(FirewallSetting, true);
                        parent.setBoolProp(SleepSetting, true);
                    }
                    break;
            }

            return;
        }


        /// <summary>
        /// Queried while going back; returning true for the credentials and admin pages makes Back
        /// pass over them instead of reshowing them.
        /// </summary>
        public override bool skipStateOnBacktracking()
        {
            int currentState = parent.getState();

            // Make sure the user doesn't backtrack into the credentials or admin step
            if (currentState == (int)WizState.WizStateAddNasShareUserInput || currentState == (int)WizState.WizStateAddShareAdmin)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Decides the next page from the current state, the user's selection and the flags above,
        /// and sets RequiresInput for that page; it throws on a missing library, household or
        /// parent, and on any state it does not handle.
        /// </summary>
        public override int getNextStateID()
        {
            int nextState;
            if (Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
            {
                throw new InvalidOperationException("library is null at getNextStateID");
            }

            if (Listener.Singleton.Library.Library.getHousehold() == null)
            {
                throw new InvalidOperationException("Household is null at getNextStateID");
            }

            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }

            int state = parent.getState();
            switch (state)
            {
                case (int)WizState.WizStateTopLevelStart:
                    // Set on every pass through the start state, whichever of the three branches
                    // follows.
                    ShouldUseInitialFolderSelection = true;
                    if (settingsMode && parent.getBoolProp(WizShareList))
                    {
                        // A share's row in the settings opens the setup at its share list, where
                        // the share is taken out.
                        nextState = (int)WizState.WizStateCompleteAddShare;
                        // In settings mode the share-list page is the first page, so no prompt or
                        // folder choice is shown.
                        RequiresInput = true;
                    }
                    else if (settingsMode)
                    {
                        DetermineInitialFolderSelection();
                        nextState = (int)WizState.WizStateAddLocalFolderSelect;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = (int)WizState.WizStateAddLocalFolderPrompt;
                        RequiresInput = true;
                    }
                    break;


                // WIZ_INPUT_1 is the "now" button built for the prompt page; any other selection
                // (the "later" button) ends the sub-wizard without adding anything.
                case (int)WizState.WizStateAddLocalFolderPrompt:
                    if (parent.getSelection() == WizInputSelection.WIZ_INPUT_1)
                    {
                        DetermineInitialFolderSelection();
                        nextState = (int)WizState.WizStateAddLocalFolderSelect;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                        RequiresInput = false;
                    }
                    break;

                case (int)WizState.WizStateAddLocalFolderSelect:
                    // A fake move back from folder choice returns to the first-run prompt instead
                    // of reading a selection.
                    if (DoFakeMoveBack)
                    {
                        nextState = (int)WizState.WizStateAddLocalFolderPrompt;
                        RequiresInput = true;
                    }
                    else
                    {
                        // The three selections match the image buttons built for this page;
                        // WIZ_INPUT_1 is only offered while My Music is not yet in the library.
                        switch (parent.getSelection())
                        {
                            case WizInputSelection.WIZ_INPUT_1:
                                // My Music folder
                                ShareTypeToAdd = ShareListItemType.MyMusic;
                                // Assigning SharePath runs the setter's validation, so IsPathValid
                                // is updated for the later AddShare call.
                                SharePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

                                // Get firewall and sleep settings before prompting.  This happens here because myMusic is an inline
                                // option
                                adminProxy.runSafely((admin) =>
                                {
                                    // See if we are allowed to make firewall changes
                                    serviceFirewallExceptionEnabled = admin.FwIsAppEnabled(ShareManagerWrapper.TALRAVEL);
                                });

                                adminProxy.runSafely((admin) =>
                                {
                                    // See if we are allowed to make power settings changes
                                    sleepAdjustmentsEnabled = admin.PwIsSleepSettingsEnabled();
                                });

                                // For example, firewall query true and sleep query false give
                                // DoSetupFirewall false, DoSetupSleep true and RequiresInput true,
                                // so the admin page is shown; two true results give RequiresInput
                                // false and the page is skipped.
                                DoSetupFirewall = !serviceFirewallExceptionEnabled;
                                DoSetupSleep = !sleepAdjustmentsEnabled;
                                RequiresInput = DoSetupFirewall || DoSetupSleep;

                                // My Music goes straight to the admin step without a path page or
                                // a share-name collision check.
                                nextState = (int)WizState.WizStateAddShareAdmin;

                                break;

                            case WizInputSelection.WIZ_INPUT_2:
                                // Local folder
                                ShareTypeToAdd = ShareListItemType.Local;
                                // A local folder choice continues to a path page with a browse
                                // button; the network choice goes to the network path page.
                                nextState = (int)WizState.WizStateAddLocalFolderPath;
                                RequiresInput = true;
                                break;

                            case WizInputSelection.WIZ_INPUT_3:
                                ShareTypeToAdd = ShareListItemType.Remote;
                                nextState = (int)WizState.WizStateAddNetworkFolderSelect;
                                RequiresInput = true;
                                break;


                            default:
                                throw new InvalidOperationException("shouldn't be able to hit the default case when coming from a radio button page");
                        }
                    }
                    break;

                case (int)WizState.WizStateAddLocalFolderPath:
                case (int)WizState.WizStateAddNetworkFolderSelect:
                    // Update SharePath with whatever is in the workspace if we came from the network folder select state
                    if (state == (int)WizState.WizStateAddNetworkFolderSelect && networkPathInput != null)
                    {
                        // Takes the typed network path from the cached input; on the local-path
                        // page SharePath is not read here, so it holds whatever was last assigned
                        // to it.
                        SharePath = networkPathInput.getString();
                    }

                    if (DoFakeMoveBack)
                    {
                        DetermineInitialFolderSelection();
                        nextState = (int)WizState.WizStateAddLocalFolderSelect;
                        RequiresInput = true;
                    }
                    else
                    {
                        // Cleared first so the UNC branch, which does not query the firewall,
                        // leaves no stale permission flag for the page properties.
                        serviceFirewallExceptionEnabled = false;
                        if (ShareRecord.IsUncPath(SharePath))
                        {
                            //We have to moniker it to get net username and password
                            nextState = (int)WizState.WizStateAddNasShareUserInput;
                            // A UNC path goes to the credentials page without the firewall or
                            // sleep query and without a name-collision check.
                            RequiresInput = false;
                        }
                        else
                        {
                            // Get firewall and sleep settings before prompting
                            adminProxy.runSafely((admin) =>
                            {
                                // See if we are allowed to make firewall changes
                                serviceFirewallExceptionEnabled = admin.FwIsAppEnabled(ShareManagerWrapper.TALRAVEL);
                            });

                            // Both queries run again here because the typed path can lead to the
                            // admin page, whose visibility depends on them.
                            adminProxy.runSafely((admin) =>
                            {
                                // See if we are allowed to make power settings changes
                                sleepAdjustmentsEnabled = admin.PwIsSleepSettingsEnabled();
                            });

                            DoSetupFirewall = !serviceFirewallExceptionEnabled;
                            DoSetupSleep = !sleepAdjustmentsEnabled;
                            RequiresInput = DoSetupFirewall || DoSetupSleep;

                            // Derives the share name from the last folder: "D:\Music\Rock\" gives
                            // GetDirectoryName "D:\Music\Rock" and then "Rock"; "D:\Music\Rock"
                            // gives "Rock" directly.
                            if (SharePath.EndsWith(@"\"))
                            {
                                ShareNetName = Path.GetFileName(Path.GetDirectoryName(SharePath));
                            }
                            else
                            {
                                ShareNetName = Path.GetFileName(SharePath);
                            }
                            // A drive root yields no folder name; for "E:\" GetDirectoryName
                            // returns null, GetFileName gives null, and the name falls back to the
                            // first character, "E".
                            if (string.IsNullOrEmpty(ShareNetName) && SharePath.Length > 0)
                            {
                                ShareNetName = SharePath[0].ToString();
                            }

                            // A name already used by a library share sends the user to the rename
                            // page; otherwise the flow goes on to the admin step.
                            if (IsShareNetNameCollision(ShareNetName))
                            {
                                nextState = (int)WizState.WizStateAddSharePromptName;
                            }
                            else
                            {
                                nextState = (int)WizState.WizStateAddShareAdmin;
                            }
                        }
                    }
                    break;

                // After renaming, the flow always continues to the admin step; RequiresInput still
                // holds the value from the path page.
                case (int)WizState.WizStateAddSharePromptName:
                    nextState = (int)WizState.WizStateAddShareAdmin;
                    break;

                case (int)WizState.WizStateAddNasShareUserInput:
                    // When the folder-choice page was the last state handled, the credentials step
                    // returns there; otherwise it starts the add with the entered credentials.
                    if (previousState == (int)WizState.WizStateAddLocalFolderSelect)
                    {
                        DetermineInitialFolderSelection();
                        nextState = (int)WizState.WizStateAddLocalFolderSelect;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = (int)WizState.WizStatePerformAddShareStart;
                        DidAddingFail = false;
                        RequiresInput = false;
                    }
                    break;

                // DoAddShare is set by AddMusicFolderExecuted; it is consumed here so that only
                // one extra loop back to folder choice follows each click.
                case (int)WizState.WizStateCompleteAddShare:
                    if (DoAddShare)
                    {
                        DoAddShare = false;
                        DetermineInitialFolderSelection();
                        nextState = (int)WizState.WizStateAddLocalFolderSelect;
                        RequiresInput = true;
                    }
                    else
                    {
                        nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                        RequiresInput = false;
                    }
                    break;

                case (int)WizState.WizStateAddShareAdmin:
                    // Requests an elevated admin instance; the result also decides whether the
                    // perform-add step must release elevation later.
                    requestedElevation = Utilities.WelratraAdminProxy.createElevatedInstance();
                    if (!requestedElevation)
                    {
                        // This means the user did not elevate us, so go back.  Still want to remember enable/disable values
                        nextState = 0;
                        // Refused elevation moves the wizard back immediately and returns 0 as the
                        // state id; the firewall and sleep flags keep their values for the next
                        // attempt.
                        parent.transitionToPreviousState();
                        RequiresInput = true;
                    }
                    else
                    {
                        // Fetched again so the firewall and sleep calls below go to the elevated
                        // instance.
                        adminProxy = Utilities.WelratraAdminProxy.getInstance();

                        // The parent properties hold the checkbox choices, preset to true on
                        // entering the admin page.
                        DoSetupFirewall = parent.getBoolProp(FirewallSetting);
                        DoSetupSleep = parent.getBoolProp(SleepSetting);

                        // Both changes run inside one runSafely callback, firewall first and then
                        // sleep, each only if its checkbox was left checked.
                        adminProxy.runSafely((admin) =>
                        {
                            if (DoSetupFirewall)
                            {
                                admin.FwEnableService(App.WelratraServicePath, ShareManagerWrapper.TALRAVEL);
                            }

                            if (DoSetupSleep)
                            {
                                admin.PwAdjustSleepSettings("Welratra", "");
                            }
                        });

                        nextState = (int)WizState.WizStatePerformAddShareStart;
                        DidAddingFail = false;
                        RequiresInput = false;
                    }
                    break;

                // Elevation is released as soon as the add steps are reached, so the share
                // operation and later pages run without it.
                case (int)WizState.WizStatePerformAddShareStart:
                case (int)WizState.WizStatePerformAddShareSetup:
                    if (requestedElevation)
                    {
                        Utilities.WelratraAdminProxy.releaseElevation();
                        requestedElevation = false;
                        adminProxy = Utilities.WelratraAdminProxy.getInstance();
                    }

                    if (DidAddingFail)
                    {
                        // A failed add returns to the page where the path was entered: the network
                        // path page for Remote, the local path page for Local, and folder choice
                        // for My Music.
                        switch (ShareTypeToAdd)
                        {
                            case ShareListItemType.Remote:
                                nextState = (int)WizState.WizStateAddNetworkFolderSelect;
                                break;

                            case ShareListItemType.Local:
                                nextState = (int)WizState.WizStateAddLocalFolderPath;
                                break;

                            default:
                                DetermineInitialFolderSelection();
                                nextState = (int)WizState.WizStateAddLocalFolderSelect;
                                break;
                        }
                        RequiresInput = true;
                    }
                    else
                    {
                        // On success, settings mode ends on the confirmation page, while first-run
                        // setup shows the share list where more folders can be added.
                        if (settingsMode)
                        {
                            nextState = (int)WizState.WizStateSettingsMusicSharesList;
                            RequiresInput = false;
                        }
                        else
                        {
                            nextState = (int)WizState.WizStateCompleteAddShare;
                            RequiresInput = true;
                        }
                    }
                    break;

                case (int)WizState.WizStateSettingsMusicSharesList:
                    nextState = sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
                    RequiresInput = false;
                    break;

                default:
                    throw new InvalidOperationException("invalid state for subwizard");
            }

            // Cleared and recorded only when a state is returned; the exceptions above leave both
            // untouched.
            DoFakeMoveBack = false;
            previousState = state;

            LogManager.Logger.LogDebug((m) =>
            {
                m("MusicLibrarySetupSubWizard.getNextStateID() is returning {0}", nextState);
            });

            return nextState;

        }

        /// <summary>
        /// Next is never refused here; getWizardPageProperties disables the right button for the
        /// pages where a choice must come first.
        /// </summary>
        public override bool canClientTransitionToNextState()
        {
            return true;
        }

        /// <summary>
        /// No Back from the first-run prompt, the share list or the settings confirmation, and none
        /// from folder choice in settings mode, where that page is the first one shown.
        /// </summary>
        public override bool canClientTransitionToPreviousState()
        {
            if (this.parent == null)
            {
                return false;
            }

            switch (this.parent.getState())
            {
                case (int)WizState.WizStateAddLocalFolderPrompt:
                case (int)WizState.WizStateCompleteAddShare:
                case (int)WizState.WizStateSettingsMusicSharesList:
                    return false;


                // back button is disable when in edit mode
                case (int)WizState.WizStateAddLocalFolderSelect:
                    if (settingsMode)
                    {
                        return false;
                    }
                    return true;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Cancel is blocked only while the share is being set up, and on the confirmation page
        /// only in settings mode.
        /// </summary>
        public override bool canClientCancelWizard()
        {
            if (parent == null)
            {
                return true;
            }
            switch (parent.getState())
            {
                case (int)WizState.WizStatePerformAddShareSetup:
                    return false;

                case (int)WizState.WizStateSettingsMusicSharesList:
                    return !settingsMode;

                default:
                    return true;
            }
        }

        /// <summary>
        /// Only the settings confirmation page counts as done, which switches the right button's
        /// label to the Done text.
        /// </summary>
        public override bool isStateDone()
        {
            if (parent != null)
            {
                int state = parent.getState();
                if (settingsMode && state == (int)WizState.WizStateSettingsMusicSharesList)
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
        /// Builds the labels and button flags for the current page; states without a case below
        /// return null, dropping the bag built so far.
        /// </summary>
        public override SCIPropertyBag getWizardPageProperties()
        {
            SCIPropertyBag bag = sclib.createPropertyBag();

            Utilities.PresentationStringHelper helper = new Utilities.PresentationStringHelper(ResourceFinder);
            System.Diagnostics.Debug.Assert(this.parent != null);

            // fetch the Right Button Label
            string nextButtonLabel = this.isStateDone() 
                                  ? helper["NormalWizardDoneButtonLabel"]
                                  : helper["NormalWizardNextButtonLabel"];
            // The right button reads Done only when isStateDone is true; otherwise it reads Next.
            bag.setStrProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_LABEL, nextButtonLabel);

            // fetch the Left Button Label
            string backButtonLabel = helper["NormalWizardBackButtonLabel"];
            bag.setStrProp(sclib.WIZARD_PAGE_LEFT_BUTTON_LABEL, backButtonLabel);

            // These defaults come from the can-transition checks; the switch below overrides the
            // right and left button flags for specific pages.
            bag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, this.canClientTransitionToNextState());
            bag.setBoolProp(sclib.WIZARD_PAGE_LEFT_BUTTON_ENABLED, this.canClientTransitionToPreviousState());
            bag.setBoolProp(sclib.WIZARD_PAGE_CANCEL_ENABLED, this.canClientCancelWizard());
            bag.setBoolProp(sclib.WIZARD_PAGE_IS_PRESENTATION_RECOMMENDED, true);

            switch (parent.getState())
            {
                case (int)WizState.WizStateAddLocalFolderPrompt:
                    bag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, false);  // can't go next until they've checked a radio
                    break;

                case (int)WizState.WizStateAddLocalFolderSelect:
                    bag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, false);  // can't go next until they've checked a radio
                    break;

                case (int)WizState.WizStateAddLocalFolderPath:
                    // The UAC hint is added only when the last firewall query returned true.
                    if (serviceFirewallExceptionEnabled)
                    {
                        bag.setBoolProp(sclib.WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT, true);
                    }
                    break;


                case (int)WizState.WizStatePerformAddShareSetup:
                    bag.setBoolProp(sclib.WIZARD_PAGE_RIGHT_BUTTON_ENABLED, false);   // user shouldn't be able to press Done while we're performing the share
                    bag.setBoolProp(sclib.WIZARD_PAGE_LEFT_BUTTON_ENABLED, false);    // user shouldn't be able to back out while we're performing the share
                    break;

                // Leaving the admin page always starts elevation in getNextStateID, so the Next
                // button is marked as causing a UAC prompt.
                case (int)WizState.WizStateAddShareAdmin:
                    bag.setBoolProp(sclib.WIZARD_PAGE_NEXT_CAUSES_UAC_PROMPT, true);
                    break;

                // Pages such as the credentials, rename, spinner and share-list pages take this
                // branch and get no page properties.
                default:
                    // no page properties for this state
                    return null;
            }

            return bag;
        }

        /// <summary>
        /// Builds the components for the current page from localized resources; TryFindResource
        /// gives null for a missing key, and the "as string" cast gives null for a value that is
        /// not a string.
        /// </summary>
        public override SCIEnumerator getWizardComponents()
        {
            int state = parent.getState();

            switch (state)
            {
                case (int)WizState.WizStateAddLocalFolderPrompt:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        // The prompt page offers WIZ_INPUT_1 to set up now and WIZ_INPUT_2, shown
                        // as a secondary button, to do it later; getNextStateID reads the same
                        // selections.
                        string localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupText1") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupText2") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupNowLabel") as string;
                        builder.addButtonComponent(localizedString, WizInputSelection.WIZ_INPUT_1);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupLaterLabel") as string;
                        builder.addButtonComponent(localizedString, WizInputSelection.WIZ_INPUT_2).setBoolProp(sclib.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON, true);

                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStateAddLocalFolderSelect:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectText") as string;
                        builder.addTextComponent(localizedString);

                        // The My Music button is left out once that folder is in the library, so
                        // the page then offers only the local and network buttons.
                        if (!IsMainMusicFolderShared())
                        {
                            // Shows only the folder's own name; for "C:\Users\a\Music" the label
                            // gets "Music".
                            string myMusicFolder = Path.GetFileName(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
                            // The format resource must exist, because string.Format throws
                            // ArgumentNullException on a null format.
                            localizedString = string.Format(ResourceFinder.TryFindResource("MusicLibrarySelectMusicFolderLabel") as string, myMusicFolder);
                            SCIPropertyBag bag;
                            bag = builder.addImageButtonComponent(localizedString, WizShareMusic, WizInputSelection.WIZ_INPUT_1);
                            bag.setBoolProp(UseSystemIcon, true);
                            bool firewallDenied = serviceFirewallExceptionEnabled;
                            bool sleepAdjustmentDenied = sleepAdjustmentsEnabled;
                            // The UAC hint is set only when both permission flags are true.
                            if (firewallDenied && sleepAdjustmentDenied)
                            {
                                //The button should cause a uac elevation
                                bag.setBoolProp(NextStateCausesUACPrompt, true);
                            }
                        }

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectLocalFolderLabel") as string;
                        {
                            SCIPropertyBag bag;
                            bag = builder.addImageButtonComponent(localizedString, WizShareLocal, WizInputSelection.WIZ_INPUT_2);
                            bag.setBoolProp(UseSystemIcon, true);
                        }

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkFolderLabel") as string;
                        {
                            SCIPropertyBag bag;
                            bag = builder.addImageButtonComponent(localizedString, WizShareNetwork, WizInputSelection.WIZ_INPUT_3);
                            bag.setBoolProp(UseSystemIcon, true);
                        }

                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStateAddLocalFolderPath:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectLocalPathTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectLocalPathText") as string;
                        builder.addTextComponent(localizedString);

                        // The path field starts empty each time the page is built; the browse flag
                        // lets the user fill it through BrowseForShareExecuted.
                        localizedString = "";

                        builder.addTextFieldComponent(localizedString, WizInputSelection.WIZ_INPUT_1)
                               .setBoolProp(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON, true);

                        return builder.getEnumerator();
                    }

                // Same field layout as the local path page, followed by example text for network
                // paths; the typed value comes from the cached networkPathInput.
                case (int)WizState.WizStateAddNetworkFolderSelect:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();

                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathText") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = "";

                        builder.addTextFieldComponent(localizedString, WizInputSelection.WIZ_INPUT_1)
                               .setBoolProp(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON, true);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleTitle") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleText1") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySelectNetworkPathExampleText2") as string;
                        builder.addTextComponent(localizedString);

                        return builder.getEnumerator();
                    }
                
                case (int)WizState.WizStateAddSharePromptName:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibrarySetupNameCollisionTitle") as string;
                        builder.addTitleComponent(localizedString);

                        // The rename page names the colliding share, taken from ShareNetName as
                        // derived in getNextStateID.
                        localizedString = string.Format(ResourceFinder.TryFindResource("MusicLibrarySetupNameCollisionText") as string, ShareNetName);
                        builder.addTextComponent(localizedString);

                        localizedString = "";

                        builder.addTextFieldComponent(localizedString, WizInputSelection.WIZ_INPUT_1);

                        return builder.getEnumerator();
                    }

                // The credentials page offers two fields, WIZ_INPUT_1 for the user name and
                // WIZ_INPUT_2 for the password, matching the inputs served by getStringInput.
                case (int)WizState.WizStateAddNasShareUserInput:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = string.Format(ResourceFinder.TryFindResource("MusicLibraryNasCredentialsText") as string, ShareNetName);
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsUserNameLabel") as string;
                        builder.addTextFieldComponent(localizedString, WizInputSelection.WIZ_INPUT_1);

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryNasCredentialsPasswordLabel") as string;
                        builder.addTextFieldComponent(localizedString, WizInputSelection.WIZ_INPUT_2);

                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStatePerformAddShareStart:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("LibraryAddingShareTitle") as string;
                        builder.addTitleComponent(localizedString);

                        // Shown while the add runs; the page has no inputs and is left when
                        // AddShareOperationCompleted moves the wizard.
                        builder.addSpinnerComponent();
                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStateCompleteAddShare:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        // The share list component handles listing and removing shares; the add
                        // and remove commands below act on it.
                        builder.addMusicShareListComponent();

                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStateAddShareAdmin:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryAdminTitle") as string;
                        builder.addTitleComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryAdminText") as string;
                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryAdminFirewallText") as string;

                        SCIPropertyBag firewallPropertyBag = builder.addCheckboxComponent(localizedString, WizInputSelection.WIZ_INPUT_1);
                        // The input-event names equal the FirewallSetting and SleepSetting
                        // constants, so ticking a box writes the parent property that
                        // getNextStateID reads.
                        firewallPropertyBag.setStrProp(sclib.WIZARD_COMPONENT_KEY_INPUT_EVENT, "FirewallSetting");                        

                        localizedString = ResourceFinder.TryFindResource("MusicLibraryAdminSleepText") as string;
                        
                        SCIPropertyBag sleepPropertyBag = builder.addCheckboxComponent(localizedString, WizInputSelection.WIZ_INPUT_2);
                        sleepPropertyBag.setStrProp(sclib.WIZARD_COMPONENT_KEY_INPUT_EVENT, "SleepSetting"); 

                        return builder.getEnumerator();
                    }

                case (int)WizState.WizStateSettingsMusicSharesList:
                    {
                        SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
                        string localizedString = null;

                        localizedString = ResourceFinder.TryFindResource("MusicFolderLibrarySetupCompleteTitle") as string;
                        builder.addTitleComponent(localizedString);

                        // Stays empty when no path is set, so the format below then receives an
                        // empty folder name.
                        string folderName = string.Empty;
                        string sharePath = SharePath;
                        if (!string.IsNullOrEmpty(sharePath))
                        {
                            //If the share isn't in the library yet, we are coming back from a fake move back, and SharePath will contain the local path
                            folderName = (new DirectoryInfo(sharePath)).Name;

                            //If the share is already in the library, we are coming back to the share-added page that was created during a setup wizard
                            if (ShareTracker.Singleton.IsLocallyManaged(sharePath))
                            {
                                // For a tracked share the folder name comes from its local path,
                                // which can differ from SharePath when SharePath is the share's
                                // path.
                                ShareRecord share = ShareTracker.Singleton.ShareForPath(sharePath);
                                if (share != null)
                                {
                                    folderName = (new DirectoryInfo(share.LocalPath)).Name;
                                }
                            }
                        }
                        // For SharePath "D:\Music\Rock", DirectoryInfo.Name gives "Rock", which is
                        // inserted into the completion text.
                        localizedString = String.Format(ResourceFinder.TryFindResource("FolderIsSetupText") as string, folderName);

                        builder.addTextComponent(localizedString);

                        localizedString = ResourceFinder.TryFindResource("MusicBeingAddedText") as string;
                        builder.addTextComponent(localizedString);

                        return builder.getEnumerator();
                    }
    

                default:
                    break;
            }
            // States without a page, such as the start state, return no components.
            return null;
        }

        /// <summary>
        /// Wizard events are accepted and ignored; the checkbox events reach the parent's
        /// properties instead.
        /// </summary>
        public override void raiseEvent(string eventName)
        {
            return;
        }


        //----------------------------------------------------------------------
        // Input helpers
        //----------------------------------------------------------------------
        public override SCIStringInput getStringInput(WizInputSelection input)
        {
            // Serves the text inputs of the current page, creating each one on first request and
            // returning the same object later; any other state or input number gets null.
            switch (parent.getState())
            {
                case (int)WizState.WizStateAddLocalFolderPath:
                    if (input == WizInputSelection.WIZ_INPUT_1)
                    {
                        if (localPathInput == null)
                        {
                            localPathInput = new LocalPathInput(this);
                        }
                        return localPathInput;
                    }
                    break;

                case (int)WizState.WizStateAddNetworkFolderSelect:
                    if (input == WizInputSelection.WIZ_INPUT_1)
                    {
                        if (networkPathInput == null)
                        {
                            networkPathInput = sclib.createShareNameInput();
                        }
                        return networkPathInput;
                    }
                    break;

                case (int)WizState.WizStateAddSharePromptName:
                    if (input == WizInputSelection.WIZ_INPUT_1)
                    {
                        if (shareNameInput == null)
                        {
                            shareNameInput = new ShareNameInput(this);
                        }
                        return shareNameInput;
                    }
                    break;
                case (int)WizState.WizStateAddNasShareUserInput:
                    if (input == WizInputSelection.WIZ_INPUT_1)
                    {
                        if (userNameInput == null)
                        {
                            userNameInput = new ShareUserNameInput(this);
                        }
                        return userNameInput;
                    }
                    if (input == WizInputSelection.WIZ_INPUT_2)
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

        //----------------------------------------------------------------------
        // Event handlers for actions in WizStatePerformAddShare* states
        //----------------------------------------------------------------------

        
        public void AddShare(SCIShareManager shareManager, ShareManagerWrapper.OnOperationCompleted onOperationCompleted)
        {
            // Called when the perform-add state is entered; the callback is invoked when the share
            // manager reports the outcome.
            LogManager.Logger.LogDebug("MusicLibrarySetupSubWizard.AddShare()");

            ShareManagerWrapper manager = new ShareManagerWrapper( shareManager, this.ResourceFinder);

            // Empty strings replace missing credentials, as local folders and credential-free
            // shares have none.
            if (ShareUserName == null)
            {
                ShareUserName = "";
            }

            if (SharePassword == null)
            {
                SharePassword = "";
            }

            // A share counts as local only if the path passed validation and is not UNC; for
            // example "D:\Music" that exists is local, while "\\nas\music" is not.
            bool isLocalShare = IsPathValid && !ShareRecord.IsUncPath(SharePath);

            LogManager.Logger.LogDebug((m) =>
            {
                m("isLocalShare: {0}\r\nSharePath: {1}\r\nShareNetName: {2}",
                                    isLocalShare, SharePath, ShareNetName);
            });

            // My Music may add two folders at once; FindMyMusicSharesIncludingITunes also resets
            // SharePath to the My Music folder before the single-share call below uses it.
            if (ShareTypeToAdd == ShareListItemType.MyMusic)
            {
                //We should add user's iTunes music data
                List<ShareRecord> sharesToAdd =  FindMyMusicSharesIncludingITunes();
                LogManager.Logger.LogDebug((m) =>
                {
                    m("ShareTypeToAdd is MyMusic, {0} shares to add", sharesToAdd);
                });

                // More than one record means a second music folder was found outside My Music, so
                // both are added in one operation.
                if (sharesToAdd.Count > 1)
                {
                    manager.AddLocalShares(sharesToAdd, onOperationCompleted);
                }
                else
                {
                    manager.AddShare(isLocalShare, SharePath, ShareNetName, ShareUserName, SharePassword, onOperationCompleted);
                }
            }
            else
            {                
                manager.AddShare(isLocalShare, SharePath, ShareNetName, ShareUserName, SharePassword, onOperationCompleted);
            }
        }

        /// <summary>
        /// Receives the outcome of an add; sharePath may be null, and every use of it below is
        /// guarded.
        /// </summary>
        private void AddShareOperationCompleted(OperationEndState endState, string resultString, string sharePath)
        {
            if (endState == OperationEndState.CompletedSuccessfully)
            {
                SharesAddedCount++;
                // On success the count is raised first, then the wizard advances from
                // WizStatePerformAddShareStart, where getNextStateID decides the next page.
                parent.transitionToNextState();
            }
            else
            {
                LogManager.Logger.LogError((m) =>
                {
                    m("AddShareOperationCompleted {0}", resultString);
                });
                bool forceWorkgroupError = false;
                // A share that is locally managed is removed from tracking after a failure, and
                // the network details text is then left out of the message.
                if (sharePath!= null && ShareTracker.Singleton.IsLocallyManaged(sharePath))
                {
                    ShareTracker.Singleton.RemoveShare(sharePath);
                    forceWorkgroupError = true;
                }

                if (sharePath != null)
                {
                    try
                    {
                        Uri uri = new Uri(sharePath);
                    }
                    catch (UriFormatException)
                    {
                    }
                }
                    // show error dialog
                Utilities.PresentationStringHelper helper = 
                                new Utilities.PresentationStringHelper(WizardWindow.OpenWizardWindow);

                // Missing resources make these strings null; a null errorDetails skips the detail
                // composition below and leaves the message empty.
                string errorTitle = helper["ErrorAddingShareTitle"];
                string errorHeading = helper["ErrorAddingShareMessage"];
                string errorDetails = helper["ErrorAddingShareMessageNetworkDetails"];

                if (forceWorkgroupError)
                {
                    errorDetails = "";
                }

                // Falls back first to the localized unknown-error text and then to an empty
                // string, so resultString is never null below.
                if (resultString == null)
                {
                    resultString = helper["ErrorAddingShareUnknownError"];
                }

                if (resultString == null)
                {
                    resultString = "";
                }

                // For example, errorDetails "Check the network." with additionalDetails "Details:
                // {0}" and resultString "Access denied" gives "Check the network.", a blank line
                // and "Details: Access denied".
                if (errorDetails != null && resultString.Length > 0)
                {
                    string additionalDetails = helper["ErrorAddingShareMessageAdditionalDetails"];

                    if (string.IsNullOrEmpty(additionalDetails))
                    {
                        if (string.IsNullOrEmpty(errorDetails))
                        {
                            errorDetails = resultString;
                        }
                        else
                        {
                            errorDetails = errorDetails + Environment.NewLine + Environment.NewLine + resultString;
                        }
                    }
                    else
                    {
                        additionalDetails = string.Format(additionalDetails, resultString);

                        if (string.IsNullOrEmpty(errorDetails))
                        {
                            errorDetails = additionalDetails;
                        }
                        else
                        {
                            errorDetails = errorDetails + Environment.NewLine + Environment.NewLine + additionalDetails;
                        }
                    }
                }

                // The error window is owned by the open wizard window and centered on it.
                Utilities.MessageWindow w = new Utilities.MessageWindow
                {
                    Owner = WizardWindow.OpenWizardWindow,
                    Title = errorTitle,
                    Heading = errorHeading,
                    Message = errorDetails,
                    ImageIcon = MessageBoxImage.Error,
                    Button = MessageBoxButton.OK,
                    WindowStartupLocation = WindowStartupLocation.CenterOwner,
                };

                WizardWindow.OpenWizardWindow.SetOwnedWindow(w);

                // ShowDialog blocks until the user closes the window, so the wizard steps back
                // only after the error is dismissed.
                w.ShowDialog();

                parent.transitionToPreviousState();
            }
        }

        /// <summary>
        /// Returns My Music as the first record and, when found and not already covered, the music
        /// folder named in a library XML as the second.
        /// </summary>
        private List<ShareRecord> FindMyMusicSharesIncludingITunes()
        {
            List<ShareRecord> ret = new List<ShareRecord>();

            // Assigning SharePath here also revalidates it, which AddShare relies on for the
            // single-share case.
            SharePath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
            string iTunesPath1 = Path.Combine(SharePath, iTunesLibraryXmlPartialPath);
            string iTunesPath2 = Path.Combine(SharePath, iTunesMusicLibraryXmlPartialPath);

            ret.Add(new ShareRecord(SharePath, "", ""));

            string itunesXmlPath = null;
            // Keeps only the candidate XML files that exist, paired with their last write time in
            // UTC.
            var pathsAndDatesThatExist = new string[] { iTunesPath1, iTunesPath2 }
                .Cast<string>()
                .Where(path => File.Exists(path))
                .Select(path => new { Path = path, Time = File.GetLastWriteTimeUtc(path) });

            // The most recently written file wins; with neither file present itunesXmlPath stays
            // null and the parse returns null.
            var newestPath = pathsAndDatesThatExist.OrderByDescending(pathObj => pathObj.Time).FirstOrDefault();
            if (newestPath != null)
            {
                itunesXmlPath = newestPath.Path;
            }
            string musicPath = ITunesFolderPathFromXml(itunesXmlPath);

            if (musicPath != null)
            {

                //Add the music path if the user doesn't already have it in their library
                //If it's in their library under another name, we still want to add

                bool shouldAddFolder = true;
                
                // Skips a folder inside My Music; with My Music "C:\Users\a\Music", a music folder
                // "C:\Users\a\Music\Media" is covered, while "D:\Media" is not.
                shouldAddFolder = ret.Cast<ShareRecord>().Where(rec => rec != null && IsSubdirOf(rec.LocalPath, musicPath)).Count() == 0;
                if (shouldAddFolder)
                {
                    // A tracked share that contains the folder but is not in the library also
                    // stops the folder from being added.
                    shouldAddFolder = ShareTracker.Singleton.Shares.Cast<ShareRecord>().Where(rec => rec != null && IsSubdirOf(rec.LocalPath, musicPath) && !ShareManagerWrapper.IsInLibrary(rec.UncPath)).Count() == 0;
                }

                if (shouldAddFolder)
                {
                    //Be sure iTunes isn't going to collide as a name
                    string ituneMusicName = ShareNameForITunesPath(musicPath);
                    // A null name means no free name was found, so the extra folder is left out.
                    if (ituneMusicName != null)
                    {
                        ret.Add(new ShareRecord(musicPath, ituneMusicName, ""));
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns the existing directory named by the first "Music Folder" key in the XML, or null
        /// when the file is missing, the value cannot be read or the directory does not exist.
        /// </summary>
        private string ITunesFolderPathFromXml(string xmlPath)
        {
            if (string.IsNullOrWhiteSpace(xmlPath) || !File.Exists(xmlPath))
            {
                return null;
            }
            string ret = null;

            // If a legit iTunes library xml exists, find the "Music Folder"
            // key and grab the value under it (e.g. "C:\Users
            // \<user>\Music/iTunes/iTunes%20Music/"), convert
            // it to a legit path (C:\Users\<user>\Music\iTunes\iTunes
            // Music) (see http://msdn.microsoft.com/en-us/library/
            // system.directory.exists.aspx)

            try
            {
                XmlReaderSettings xmlSettings = new XmlReaderSettings();
                // The library file may carry a DOCTYPE; ignoring DTDs lets the reader parse it
                // without processing the DTD.
                xmlSettings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader xmlReader = XmlReader.Create(xmlPath, xmlSettings))
                {
                    if (xmlReader != null)
                    {
                        while (xmlReader.Read())
                        {
                            // ReadElementContentAsString reads the key's text and moves past the
                            // element; the following "string" element must come next, or
                            // ReadStartElement throws an XmlException that the catch below
                            // handles.
                            if (xmlReader.IsStartElement("key"))
                            {
                                string value = xmlReader.ReadElementContentAsString();
                                if (value == "Music Folder")
                                {
                                    xmlReader.ReadStartElement("string");
                                    value = xmlReader.ReadString();
                                    if (value != null)
                                    {
                                        //iTunes sometimes gives us various things:
                                        //  5.3
                                        //      "file://localhost/C:/Users/<user>/Music/iTunes/iTunes%20Music/"
                                        //  7.1.1 
                                        //      "file://<host>/Documents/<folder>/Music/iTunes/iTunes%20Music/"
                                        //  8.1
                                        //      "file://<host>/Users/<user>/Music/iTunes/iTunes%20Music/"
                                        // We need to make sure things are good for redirected folders
                                        // and domain shares where people have changed to a
                                        // UNC path in iTunes

                                        try
                                        {
                                            //Create a URI object so we can get the local path
                                            Uri uri = new Uri(value);
                                            string possibleMusicFolder = uri.LocalPath;

                                            //Remove hostname if in UNC format
                                            //  \\<host>\Users\<user>\Music\iTunes\iTunes Music\
                                            possibleMusicFolder = 
                                            Regex.Replace(possibleMusicFolder, uncHostnameRegex, "");

                                            // After the host is removed, a path such as
                                            // "Users\a\Music" is relative, so Directory.Exists
                                            // resolves it against the process's current directory.
                                            if (Directory.Exists(possibleMusicFolder))
                                            {
                                                ret = possibleMusicFolder;
                                            }
                                            else
                                            {
                                                ret = null;
                                            }
                                        }
                                        catch (UriFormatException)
                                        {
                                            ret = null;
                                        }

                                        // Only the first "Music Folder" key is used; the loop
                                        // stops there whatever the result.
                                        break;
                                    }
                                    else
                                    {
                                        ret = null;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (IOException e)
            {
                // Only I/O and XML errors are logged and turned into a null result; other
                // exceptions reach the caller.
                LogManager.Logger.LogWarning(e, "Could not load iTunes folder path from XML.");
            }
            catch (XmlException e)
            {
                LogManager.Logger.LogWarning(e, "Could not load iTunes folder path from XML.");
            }

            return ret;
        }

        /// <summary>
        /// True when childPath equals parentPath or lies below it; both directories must exist,
        /// otherwise the result is false.
        /// </summary>
        private bool IsSubdirOf(string parentPath, string childPath)
        {
            bool ret = false;
            if (!Directory.Exists(parentPath) || !Directory.Exists(childPath))
            {
                ret = false;
            }
            else
            {

                // Calls to Path.GetFullPath strip a trailing
                // \ if one is present
                string parentFullPath = Path.GetFullPath(parentPath);
                // Trailing separators are trimmed so "C:\Music\" and "C:\Music" compare equal
                // below.
                if (parentFullPath.EndsWith(@"\") || parentFullPath.EndsWith("/"))
                {
                    parentFullPath = parentFullPath.Substring(0, parentFullPath.Length - 1);
                }

                string childFullPath = Path.GetFullPath(childPath);
                if (childFullPath.EndsWith(@"\") || childFullPath.EndsWith("/"))
                {
                    childFullPath = childFullPath.Substring(0, childFullPath.Length - 1);
                }

                // Equality ignores case under the current culture.
                if (parentFullPath.Equals(childFullPath, StringComparison.CurrentCultureIgnoreCase))
                {
                    ret = true;
                }
                else
                {
                    DirectoryInfo parentDir = new DirectoryInfo(parentFullPath);
                    // Walks up from the child; for parent "C:\Music" and child
                    // "C:\Music\Lib\Media", Media's parent "Lib" fails and Lib's parent "C:\Music"
                    // matches, giving true.
                    for (DirectoryInfo dir = new DirectoryInfo(childFullPath); dir.Parent != null; dir = dir.Parent)
                    {
                        // This comparison uses ordinary string equality, so case must match at
                        // this step.
                        if (dir.Parent.FullName == parentDir.FullName)
                        {
                            ret = true;
                            break;
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// Picks a share name for the extra music folder that no tracked share already uses;
        /// returns null after too many attempts.
        /// </summary>
        private string ShareNameForITunesPath(string localPath)
        {
            string netname = null;
            const int maximumITunesAppendNumber = 50;
            int appendNum = 1;
            // A path containing the word "iTunes" uses its last folder name, "D:\iTunes\Media\"
            // giving "Media"; any other path uses the literal "iTunes".
            if (localPath.Contains("iTunes"))
            {
                if (localPath.EndsWith(@"\"))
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

            // On the first check a same-named share that already contains this folder does not
            // count as a collision.
            IEnumerable<ShareRecord> collidingProspects =
                ShareTracker.Singleton.Shares.Cast<ShareRecord>().Where(rec => rec.NetName.Equals(netname, StringComparison.CurrentCultureIgnoreCase) && !IsSubdirOf(rec.LocalPath, localPath));
            while (collidingProspects.Count() > 0 && appendNum < maximumITunesAppendNumber)
            {
                // Each round appends the counter to the current name, so "iTunes" becomes
                // "iTunes1" and then "iTunes12".
                netname = string.Format("{0}{1}", netname, appendNum);

                // Later checks count every same-named share, including one that contains the
                // folder.
                collidingProspects = ShareTracker.Singleton.Shares.Cast<ShareRecord>().Where(rec => rec.NetName.Equals(netname, StringComparison.CurrentCultureIgnoreCase));

                appendNum++;
            }

            // appendNum counts attempts. Once it reaches maximumITunesAppendNumber the loop stops
            // and the method returns null. The caller then leaves the iTunes folder out.
            if (appendNum >= maximumITunesAppendNumber)
            {
                // iTunes captured its folder some name that always seems to be taken
                netname = null; // a null share name will make us skip the share addition
            }
            return netname;
        }

        private string sharePath;
        /// <summary>
        /// Every assignment revalidates the path and updates IsPathValid; null, empty and
        /// whitespace paths are invalid.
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
                }
                else
                {
                    // A path that the share-name input accepts is valid without the local checks.
                    SCIStringInput checkInput = sclib.createShareNameInput();
                    if (checkInput.isValid(sharePath))
                    {
                        IsPathValid = true;
                    }
                    else
                    {
                        // A bare drive root that exists is valid unless it is the system drive;
                        // with system folder "C:\Windows\system32" the root "C:\" is cut to "C:",
                        // so "D:\" is valid and "c:\" is not.
                        if (driveMatcher.IsMatch(sharePath) && Directory.Exists(sharePath))
                        {                            
                            string systemDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
                            string driveLetter = Path.GetPathRoot(systemDir);
                            if (driveLetter.Length > DRIVE_LETTER_PLUS_COLON)
                            {
                                driveLetter = driveLetter.Substring(0, DRIVE_LETTER_PLUS_COLON);
                            }
                            if (!sharePath.StartsWith(driveLetter, StringComparison.OrdinalIgnoreCase))
                            {
                                IsPathValid = true;
                            }
                            else
                            {
                                IsPathValid = false;
                            }
                        }
                        else if (matcher.IsMatch(sharePath) && Directory.Exists(sharePath))
                        {                            
                            // Any other path must match the full local-path pattern and exist as a
                            // directory.
                            IsPathValid = true;
                        }
                        else
                        {
                            IsPathValid = false;
                        }

                    }
                }
            }
        }
        //----------------------------------------------------------------------
        // Event handlers for actions in WizStateRemoveShare states
        //----------------------------------------------------------------------
        public void RemoveShare(SCIShareManager shareManager, ShareManagerWrapper.OnOperationCompleted onOperationCompleted)
        {
            // Removal is handed to a ShareManagerWrapper, and the callback receives its result.
            ShareManagerWrapper manager = new ShareManagerWrapper(shareManager, this.ResourceFinder);

            if (oldSharePath != null)
            {
                manager.RemoveShareByPath(oldSharePath, onOperationCompleted);
            }
            else
            {
                manager.RemoveShareByPath(this.SharePath, onOperationCompleted);
            }
        }

        /// <summary>
        /// True only when My Music is tracked locally and its share's UNC path is in the library.
        /// </summary>
        public bool IsMainMusicFolderShared()
        {
            // Get path to my music folder
            string myMusicPath = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);

            // Check if folder is tracked
            if (!ShareTracker.Singleton.IsLocallyManaged(myMusicPath))
            {
                return false;
            }

            // Check if folder is in library
            ShareRecord libraryShare = ShareTracker.Singleton.ShareForPath(myMusicPath);
            // Relies on ShareForPath returning the record for a folder that IsLocallyManaged
            // reported as tracked.
            if (ShareManagerWrapper.IsInLibrary(libraryShare.UncPath))
            {
                // Folder is in library
                return true;
            }

            return false;
        }

        private void DetermineInitialFolderSelection()
        {
            Path.GetFileName(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic));
            // Preselects the local option when My Music is already shared, since the My Music
            // button is not built then.
            if (IsMainMusicFolderShared())
                InitialFolderSelection = ShareListItemType.Local;
            else
                InitialFolderSelection = ShareListItemType.MyMusic;
        }

        /// <summary>
        /// Converts the name with ShareNameFromPathName before both checks, so the check uses the
        /// name the share would get, not the raw folder name.
        /// </summary>
        public bool IsShareNetNameCollision(string netname)
        {
            // Ensure it's not taken by a preset
            if (ShareTracker.Singleton.Shares.Cast<ShareRecord>().Where(
                share => share.NetName == ShareManagerWrapper.ShareNameFromPathName(netname) && ShareManagerWrapper.IsInLibrary(share.UncPath)).Count() > 0)
            {
                // Only shares both tracked and in the library count as taken.
                return true;
            }

            // Ensure it's not taken by whatever's already in the library
            if (ShareManagerWrapper.IsInLibrary(string.Format(@"\\{0}\{1}", Environment.MachineName, ShareManagerWrapper.ShareNameFromPathName(netname))))
            {
                // Also checks this machine's UNC path for the name; on machine "DESK" the name
                // "Rock" is checked as "\\DESK\Rock".
                return true;
            }

            return false;
        }

        /// <summary>
        /// Browsing is offered only on the local and network path pages.
        /// </summary>
        public bool BrowseForShareCanExecute()
        {
            int state = parent.getState();
            return (state == (int)WizState.WizStateAddLocalFolderPath || state == (int)WizState.WizStateAddNetworkFolderSelect);
        }

        public void BrowseForShareExecuted()
        {
            System.Windows.Forms.FolderBrowserDialog folderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            folderBrowser.ShowNewFolderButton = false;
            folderBrowser.RootFolder = Environment.SpecialFolder.Desktop;
            // The dialog starts in Documents for a local folder and in network shortcuts for a
            // network folder; any other type keeps the dialog's default.
            if (ShareTypeToAdd == ShareListItemType.Local)
            {
                folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
            else if (ShareTypeToAdd == ShareListItemType.Remote)
            {
                folderBrowser.SelectedPath = Environment.GetFolderPath(Environment.SpecialFolder.NetworkShortcuts);
            }
            // Only OK writes the chosen folder into the path field; cancelling leaves the typed
            // text unchanged.
            if (folderBrowser.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (BrowseTextComponent != null)
                {
                    BrowseTextComponent.InputText = folderBrowser.SelectedPath;
                }
            }
        }

        /// <summary>
        /// Adding another folder is offered only on the share list page.
        /// </summary>
        public bool AddMusicFolderCanExecute()
        {
            return (parent.getState() == (int)WizState.WizStateCompleteAddShare);
        }

        public void AddMusicFolderExecuted()
        {
            DoAddShare = true;
            // Clearing SharePath also sets IsPathValid to false, so no stale path carries into the
            // next add.
            SharePath = "";
            // getNextStateID sees DoAddShare on the share list page, resets it and returns to
            // folder choice.
            parent.transitionToNextState();
        }

        /// <summary>
        /// Removal needs a selected share and a list that is not busy with another operation.
        /// </summary>
        public bool RemoveMusicFolderCanExecute()
        {
            return (parent.getState() == (int)WizState.WizStateCompleteAddShare && ShareListComponent != null && ShareListComponent.SharesListSelectedItem != null && !ShareListComponent.IsBusy);
        }

        public void RemoveMusicFolderExecuted()
        {
            Utilities.PresentationStringHelper helper =
                                new Utilities.PresentationStringHelper(WizardWindow.OpenWizardWindow);

            string dialogTitle = helper["ConfirmRemoveShareTitle"];
            string dialogMessage = helper["ConfirmRemoveShareMessage"];

            // Yes is marked as causing a UAC prompt when the selected share is not a UNC path;
            // with no list component it is not marked.
            Utilities.MessageWindow w = new Utilities.MessageWindow
            {
                Owner = WizardWindow.OpenWizardWindow,
                Title = dialogTitle,
                Message = dialogMessage,
                ImageIcon = MessageBoxImage.Exclamation,
                Button = MessageBoxButton.YesNo,
                ButtonCausesUACPrompt = ShareListComponent != null ? !ShareListComponent.IsSelectedShareUncPath() : false,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
            };

            WizardWindow.OpenWizardWindow.SetOwnedWindow(w);

            bool? result = w.ShowDialog();

            // Only an explicit Yes removes the share; No or closing the window, which give false
            // or null, does nothing.
            if (result == true)
            {
                if (ShareListComponent != null)
                {
                    ShareListComponent.RemoveSelectedShare();
                }
            }
        }
    }
}
