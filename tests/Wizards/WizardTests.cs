using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using Welratra.Controller.Desktop.Debug;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Properties;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.Wizards
{
    /// <summary>
    /// The wizards against the stand-in's household (stubs/sclib-csharp/household.txt). The wizard
    /// view models hold WPF types in their fields (Visibility, FrameworkElement) and do not load
    /// under Mono, so the tests drive each wizard as the view models do, through the event sink the
    /// view model listens to: run, read the page's components, move on, until the wizard is done.
    /// </summary>
    [Collection("sclib-csharp")]
    public class WizardTests : IDisposable
    {
        private SCILibrary library;
        private SCIHousehold household;

        private sealed class QueuedUIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        private static readonly QueuedUIThread uiThread = new QueuedUIThread();

        // The household view model does not load under Mono: the root of the view models is set
        // with the program's ActionFactory alone, as ActionsTests does.
        private static readonly PropertyInfo root = typeof(Listener).GetProperty("Root");

        public WizardTests()
        {
            sclib.SCLibTerm(sclib.SCLibInit(new SCLibParameters()));
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = uiThread;
            this.library = sclib.SCLibInit(parameters);
            this.household = this.library.getHousehold();
        }

        public void Dispose()
        {
            sclib.SCLibTerm(this.library);
        }

        private void Drain()
        {
            this.library.SCLibUIThreadCallback();
        }

        private SCIDevice Room(string name)
        {
            return new Collection<SCIZoneGroup>(this.household.getZoneGroups())
                .SelectMany(g => new Collection<SCIDevice>(g.getDevices()))
                .First(d => d.getTitle() == name);
        }

        /// <summary>
        /// Runs the wizard and moves it on page by page, as the view model's MoveNext does, calling
        /// onPage on each page first. Returns the states the sink reported.
        /// </summary>
        private List<int> Step<TWizard>(WizardEventSink<TWizard> sink, Action<TWizard> onPage) where TWizard : SCIWizard
        {
            // The sink lets go of its wizard when its last handler goes.
            TWizard wizard = sink.Sender;
            var states = new List<int>();
            EventHandler<WizardStateTransitionEventArgs> handler = (sender, e) => states.Add(e.State);
            sink.StateChanged.Event += handler;
            try
            {
                wizard.run();
                this.Drain();
                for (int n = 0; n < 20 && !wizard.completed(); n++)
                {
                    Assert.True(wizard.isPresentationRecommended());
                    if (onPage != null)
                    {
                        onPage(wizard);
                    }

                    // A page of choices with none made takes the first, as its list or button does.
                    if (ComponentTypes(wizard).Contains(WizardComponentType.WIZARD_COMPONENT_TYPE_BUTTON) && !wizard.areInputsValid())
                    {
                        wizard.selectInput(SCIWizard.WizInputSelection.WIZ_INPUT_1, 0);
                    }

                    Assert.True(wizard.isNextStateEnabled());
                    Assert.True(wizard.transitionToNextState());
                    this.Drain();
                }
            }
            finally
            {
                sink.StateChanged.Event -= handler;
            }

            Assert.True(wizard.completed());
            Assert.False(wizard.canceled());
            return states;
        }

        /// <summary>
        /// The types of the components the engine gives for the current page, as
        /// WizardComponentPageItem reads them.
        /// </summary>
        private static List<WizardComponentType> ComponentTypes(SCIWizard wizard)
        {
            var types = new List<WizardComponentType>();
            SCIEnumerator components = wizard.getWizardComponentsForCurrentState();
            components.reset();
            while (components.moveNext())
            {
                SCIPropertyBag bag = components.getCurrent(typeof(SCIPropertyBag).Name).QueryInterface<SCIPropertyBag>();
                types.Add((WizardComponentType)bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_TYPE));
            }
            return types;
        }

        [Fact]
        public void TheGenericComponentWizardStepsFromItsFirstPageToCompletion()
        {
            SCIWizard wizard = this.household.createConfigureWelratraComponentWizard("WR_000E58000004");
            var sink = new AnonymousWizardEventSink(wizard);
            var pages = new List<List<WizardComponentType>>();

            List<int> states = this.Step(sink, w => pages.Add(ComponentTypes(w)));

            Assert.NotEmpty(pages);
            Assert.All(pages, p => Assert.Equal(new[] { WizardComponentType.WIZARD_COMPONENT_TYPE_TITLE, WizardComponentType.WIZARD_COMPONENT_TYPE_TEXT }, p.Take(2).ToArray()));
            Assert.Equal(pages.Count + 1, states.Count);
            Assert.Equal(SCIWizard.STATE_COMPLETE, states.Last());
            Assert.Equal(states.Take(pages.Count).OrderBy(s => s), states.Take(pages.Count));
        }

        [Fact]
        public void TheStereoPairWizardPairsTheRoomChosenOnItsPage()
        {
            SCIDevice kitchen = this.Room("Kitchen");
            var sink = new StereoPairWizardEventSink(kitchen.createStereoPairWizard());
            Func<int> kitchenRooms = () => new Collection<SCIDevice>(new Collection<SCIZoneGroup>(this.household.getZoneGroups())
                .First(g => new Collection<SCIDevice>(g.getDevices()).Any(d => d.getTitle() == "Kitchen")).getDevices()).Count;
            int before = kitchenRooms();
            int transitionsChanged = 0;
            EventHandler<EventArgs> handler = (sender, e) => transitionsChanged++;
            sink.TransitionControlsChanged.Event += handler;

            // The room is chosen on the program's page as StereoPairWizardViewModel builds it;
            // the choice enables Next through the sink.
            this.Step(sink, w =>
            {
                if (w.getState() == (int)SCIStereoPairWizard.StereoPairWizardState.STATE_STEREOPAIR_SELECT_OTHER)
                {
                    var select = new StereoPairSelectOtherPageItem(w);
                    foreach (SCIDevice device in new Collection<SCIDevice>(w.getCandidateDevices()))
                    {
                        select.Devices.Add(new DeviceItem(device));
                    }
                    int changed = transitionsChanged;
                    select.SetCurrentSelectedDevice(w.getSecondDeviceID());
                    Assert.True(transitionsChanged > changed);
                }
            });
            sink.TransitionControlsChanged.Event -= handler;

            Assert.Equal(before + 1, kitchenRooms());
        }

        [Fact]
        public void TheSoundbarWizardSetsUpTheSubWithThePhaseChosen()
        {
            SCISoundbarWizard wizard = this.household.createConfigureSubWizard("WR_000E58000002").QueryInterface<SCISoundbarWizard>();
            var sink = new SoundbarWizardEventSink(wizard);

            // Phase B is the page's second button, taken as the program's button takes it.
            this.Step(sink, w =>
            {
                if (ComponentTypes(w).Contains(WizardComponentType.WIZARD_COMPONENT_TYPE_BUTTON))
                {
                    new WizardButtonComponent(w, SCIWizard.WizInputSelection.WIZ_INPUT_2).Command.Execute(null);
                }
            });

            // SoundbarWizardViewModel completes on the done state only when no page is left.
            Assert.Null(wizard.getWizardComponentsForCurrentState());
            SCIDeviceMusicEqualization eq = this.Room("Living Room").QueryInterface<SCIDeviceMusicEqualization>();
            Assert.True(eq.getSubEnabled());
            Assert.True(eq.getSubPolarity());
        }

        /// <summary>
        /// The music service wizard signs in, gives the link code and takes a nickname on the page
        /// MusicServiceWizardViewModel builds: a blank nickname is refused on the page, a nickname
        /// typed makes it valid.
        /// </summary>
        [Fact]
        public void TheMusicServiceWizardRefusesABlankNicknameOnItsPage()
        {
            SCIMusicServiceWizard wizard = this.household.createMusicServiceAddAccountWizard().QueryInterface<SCIMusicServiceWizard>();
            var sink = new WizardComponentsEventSink<SCIMusicServiceWizard>(wizard);
            bool named = false;

            List<int> states = this.Step(sink, w =>
            {
                if (w.getState() == (int)SCIMusicServiceWizard.MusicServiceWizardState.STATE_MUSICSERVICE_SET_NICKNAME)
                {
                    var page = new MusicServiceWizardSetNicknamePage(w);
                    Assert.False(page.IsValid);
                    Assert.False(w.isNextStateEnabled());
                    page.Nickname = "Home";
                    Assert.True(page.IsValid);
                    named = true;
                }
            });

            Assert.True(named);
            Assert.Contains((int)SCIMusicServiceWizard.MusicServiceWizardState.STATE_MUSICSERVICE_LINK_CODE, states);
        }

        [Fact]
        public void CancelingTheMusicServiceWizardEndsItUndone()
        {
            SCIWizard wizard = this.household.createMusicServiceAddAccountWizard();
            var sink = new AnonymousWizardEventSink(wizard);
            var states = new List<int>();
            EventHandler<WizardStateTransitionEventArgs> handler = (sender, e) => states.Add(e.State);
            sink.StateChanged.Event += handler;
            try
            {
                wizard.run();
                this.Drain();
                Assert.True(wizard.isCancelEnabled());
                Assert.True(wizard.cancel());
                this.Drain();
            }
            finally
            {
                sink.StateChanged.Event -= handler;
            }

            // AbstractWizardViewModel.Complete takes only a completed wizard: a canceled one is.
            Assert.True(wizard.canceled());
            Assert.True(wizard.completed());
            Assert.False(wizard.running());
            Assert.Equal(SCIWizard.STATE_COMPLETE, states.Last());
        }

        [Fact]
        public void TheOnlineUpdateWizardStepsToCompletionAndKeepsItsState()
        {
            var sink = new WizardComponentsEventSink<SCIOnlineUpdateWizard>(this.household.createOnlineUpdateWizard(true));

            List<int> states = this.Step(sink, null);

            Assert.True(states.Count > 1);
            Assert.Equal(SCIWizard.STATE_COMPLETE, states.Last());
        }

        /// <summary>
        /// The music library setup adds a local folder as the sub-wizard does (AddShare through
        /// ShareManagerWrapper): the folder is shared under its net name, ShareTracker keeps it and
        /// the household's library holds the share; taking it out again empties both.
        /// </summary>
        [Fact]
        public void TheMusicLibrarySetupAddsAndRemovesALocalFolder()
        {
            string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "WizardTestsMusic");
            System.IO.Directory.CreateDirectory(folder);
            SCIShareManager shares = this.household.getShareManager();
            string uncPath = ShareManagerWrapper.LocalUncPath("WizardTestsMusic");
            var ended = new List<OperationEndState>();
            try
            {
                new ShareManagerWrapper(shares, null).AddShare(true, folder, null, null, null, (state, result, path) => ended.Add(state));
                this.Drain();

                Assert.Equal(new[] { OperationEndState.CompletedSuccessfully }, ended.ToArray());
                Assert.Contains(uncPath, new Collection<SCIShare>(shares.getShares()).Select(s => s.getPath()));
                Assert.Equal(uncPath, ShareTracker.Singleton.ShareForPath(folder).UncPath);

                new ShareManagerWrapper(shares, null).RemoveShareByPath(folder, (state, result, path) => ended.Add(state));
                this.Drain();

                Assert.Equal(OperationEndState.CompletedSuccessfully, ended.Last());
                Assert.DoesNotContain(uncPath, new Collection<SCIShare>(shares.getShares()).Select(s => s.getPath()));
                Assert.Null(ShareTracker.Singleton.ShareForPath(folder));
            }
            finally
            {
                System.IO.Directory.Delete(folder);
            }
        }

        /// <summary>
        /// A household data file with no rooms, started as App starts: the library answers the
        /// household with no players, so the start shows the setup wizard; a new system set up
        /// there gives the household its first room, and the household is ready.
        /// </summary>
        [Fact]
        public void ANewSystemSetUpWhereThereAreNoRoomsGivesTheHouseholdItsFirstRoom()
        {
            sclib.SCLibTerm(this.library);
            string dataFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "welratra-wizard-" + Guid.NewGuid().ToString("N") + ".txt");
            System.IO.File.WriteAllText(dataFile, "[household]\nid = HH_New\n");
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = uiThread;
            this.library = sclib.SCLibInit(parameters);
            var startup = new Welratra.Controller.Desktop.Main.StartupHouseholdListener();
            Listener.Singleton.RegisterUser(startup);
            try
            {
                Listener.Singleton.Start(this.library);
                Assert.NotNull(this.library.getHousehold());
                Assert.Equal(Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState.NoEstablishedHousehold, startup.HouseholdState);

                // App.ShowSetupWizard's wizard; its welcome page's first choice sets up a new system.
                SCISetupWizard wizard = this.library.QueryInterface<SCISystem>().createLegacyJoinExistingWizard().QueryInterface<SCISetupWizard>();
                this.Step(new WizardComponentsEventSink<SCISetupWizard>(wizard), null);

                Assert.Equal(Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState.ConnectedAndReady, startup.HouseholdState);
                Assert.Single(new Collection<SCIZoneGroup>(this.library.getHousehold().getZoneGroups()));
            }
            finally
            {
                Listener.Singleton.UnregisterUser(startup);
                Listener.Singleton.Stop();
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                System.IO.File.Delete(dataFile);
            }
        }

        [Fact]
        public void TheSetupWizardTheStartRunsStepsThroughRegistrationToCompletion()
        {
            // App.ShowSetupWizard's wizard, as HouseholdViewModel.CreateWizard takes it.
            SCISetupWizard wizard = this.library.QueryInterface<SCISystem>().createLegacyJoinExistingWizard().QueryInterface<SCISetupWizard>();
            var sink = new WizardComponentsEventSink<SCISetupWizard>(wizard);

            List<int> states = this.Step(sink, null);

            Assert.Contains((int)SCISetupWizard.SetupWizardState.STATE_REG_START, states);
            Assert.Equal(SCIWizard.STATE_COMPLETE, states.Last());
        }

        /// <summary>
        /// The library hands the wizard to the program's createDisplayWizardAction; the main window
        /// takes it from the RunWizardAction as HouseholdViewModel.CreateWizard does. The last page
        /// gives the number the report was recorded under. The library is started as App starts
        /// it, with the truncated-strings and console log callbacks, on a data file of its own,
        /// beside which the submitted report is kept.
        /// </summary>
        [Fact]
        public void TheSubmitDiagnosticsWizardRunThroughTheProgramSubmitsItsTruncatedStringsAndLog()
        {
            sclib.SCLibTerm(this.library);
            string dataFile = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "welratra-diagnostics-" + Guid.NewGuid().ToString("N") + ".txt");
            System.IO.File.WriteAllText(dataFile, "[household]\nid = HH_Diags\n");
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            var truncations = new TruncatedStringsCallback { GetHandler = () => Listener.Singleton.Library.GetTruncatedStrings() };
            var log = new DiagnosticConsoleLogCallback
            {
                Handler = () =>
                {
                    var text = new StringBuilder();
                    LogManager.ReadLogForDiagnostics(text);
                    return text.ToString();
                }
            };
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = uiThread;
            parameters.m_pTruncatedStringsCallback = truncations;
            parameters.m_pDiagnosticConsoleLogCallback = log;
            this.library = sclib.SCLibInit(parameters);
            Listener.Singleton.Start(this.library);
            root.SetValue(Listener.Singleton, new RootViewModel { ActionFactory = Listener.Singleton.Library.ActionFactory });
            SCIWizard shown = null;
            Listener.Singleton.Root.Action.RunWizard += (sender, e) => shown = e.Action.Wizard;
            string id = Guid.NewGuid().ToString("N");
            try
            {
                Listener.Singleton.Library.AddTruncatedString(new TextBlockTruncationError { Name = "title", Uid = "u1", Data = "Cut off " + id, Reason = TruncationReason.Clipped });
                LogManager.Logger.LogInformation("Logged before the report " + id);

                this.library.createDisplaySubmitDiagnosticsMessageDescriptor().QueryInterface<SCIActionNoArgDescriptor>().getAction().perform();
                var sink = new SubmitDiagnosticsWizardEventSink(shown.QueryInterface<SCISubmitDiagsWizard>());
                string number = null;
                List<int> states = this.Step(sink, w =>
                {
                    if (w.getState() == (int)SCISubmitDiagsWizard.SubmitDiagsWizardState.STATE_SUBMITDIAGS_DONE)
                    {
                        number = w.getRecommendedPresentationText((int)SCISubmitDiagsWizard.SubmitDiagsWizStringID.SUBMITD_STRID_BODY_1);
                    }
                });

                Assert.Equal(SCIWizard.STATE_COMPLETE, states.Last());
                Assert.Matches(@"^Your confirmation number is \d+\.$", number);
                string report = System.IO.File.ReadAllText(dataFile + ".diagnostics-" + Regex.Match(number, @"\d+").Value + ".txt");
                Assert.Contains("Cut off " + id, report);
                Assert.Contains("Logged before the report " + id, report);
            }
            finally
            {
                Listener.Singleton.UnregisterUser(Listener.Singleton.Root.HouseholdState);
                root.SetValue(Listener.Singleton, null);
                Listener.Singleton.Stop();
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                foreach (string file in System.IO.Directory.GetFiles(System.IO.Path.GetTempPath(), System.IO.Path.GetFileName(dataFile) + "*"))
                {
                    System.IO.File.Delete(file);
                }
                GC.KeepAlive(truncations);
                GC.KeepAlive(log);
            }
        }

        /// <summary>
        /// The language wizard's page chooses through LanguageViewModel (LanguageWizardViewModel
        /// holds WPF types and does not load under Mono); Next saves the choice for the next start.
        /// </summary>
        [Fact]
        public void ALanguageChosenOnTheLanguagePageIsKeptForTheNextStart()
        {
            // Mono runs the tests under the invariant culture, whose empty name LanguageItem
            // cannot take; the program runs under the user's.
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentUICulture;
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("en-US");
            string saved = SafeWelratraSettings.UserSelectedCulture;
            try
            {
                var languages = new LanguageViewModel();
                LanguageItem other = languages.Languages.First(l => !l.Equals(languages.CurrentLanguage));
                languages.CurrentLanguage = other;
                Assert.True(LanguageViewModel.LanguageChanged());

                LanguageViewModel.SaveCurrentLanguage();

                Assert.Equal(other.CultureId, SafeWelratraSettings.UserSelectedCulture);
            }
            finally
            {
                LanguageViewModel.RevertCurrentLanguage();
                System.Threading.Thread.CurrentThread.CurrentUICulture = culture;
                SafeWelratraSettings.UserSelectedCulture = saved;
                SafeWelratraSettings.Save();
            }
        }
    }
}
