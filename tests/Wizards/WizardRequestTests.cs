using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.Wizards
{
    /// <summary>
    /// Wizards the library asks the program for by type, through the program's ActionFactory
    /// (createRunWizardAction) and the RunWizardAction it hands on. HouseholdViewModel, whose
    /// CreateWizard makes the wizard for the type in the main window, holds WPF types in its fields
    /// and does not load under Mono: the tests take the action as MainWindow.Action_RunWizard gets
    /// it and make the wizard as CreateWizard does for its type.
    /// </summary>
    [Collection("sclib-csharp")]
    public class WizardRequestTests
    {
        private sealed class QueuedUIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        /// <summary>
        /// The settings row's no-argument action, as ActionItem performs it when its button is
        /// pressed (ActionItem names the WPF window in its method table).
        /// </summary>
        private sealed class ActionRow : SettingsItem
        {
            public SCIActionContext NoArgsAction()
            {
                return GetNoArgsAction();
            }
        }

        private static readonly PropertyInfo root = typeof(Listener).GetProperty("Root");

        /// <summary>
        /// Starts the library on the household data given (null: the stand-in's own) with the
        /// program's ActionFactory, and hands the test the RunWizardAction the program is asked for.
        /// </summary>
        private static void Run(string data, Action<SCILibrary, SCIHousehold, Func<RunWizardAction>> test)
        {
            string dataFile = null;
            if (data != null)
            {
                dataFile = Path.Combine(Path.GetTempPath(), "welratra-wizards-" + Guid.NewGuid().ToString("N") + ".txt");
                File.WriteAllText(dataFile, data);
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            }
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = new QueuedUIThread();
            SCILibrary library = sclib.SCLibInit(parameters);
            Listener.Singleton.Start(library);
            root.SetValue(Listener.Singleton, new RootViewModel { ActionFactory = Listener.Singleton.Library.ActionFactory });
            RunWizardAction asked = null;
            Listener.Singleton.Root.Action.RunWizard += (sender, e) => asked = e.Action;
            try
            {
                test(library, library.getHousehold(), () => asked);
            }
            finally
            {
                Listener.Singleton.UnregisterUser(Listener.Singleton.Root.HouseholdState);
                root.SetValue(Listener.Singleton, null);
                Listener.Singleton.Stop();
                sclib.SCLibTerm(library);
                if (dataFile != null)
                {
                    Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                    File.Delete(dataFile);
                }
            }
        }

        private static void StepToEnd(SCILibrary library, SCIWizard wizard)
        {
            wizard.run();
            library.SCLibUIThreadCallback();
            for (int n = 0; n < 20 && !wizard.completed(); n++)
            {
                Assert.True(wizard.transitionToNextState());
                library.SCLibUIThreadCallback();
            }
            Assert.True(wizard.completed());
        }

        private static SCIBrowseItem[] Items(SCIHousehold household, SCFixedSCUriID page)
        {
            SCIBrowseDataSource source = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(page)).getTopDataSource();
            return Enumerable.Range(0, (int)source.getNumItems()).Select(i => source.getItemAtIndex((uint)i)).ToArray();
        }

        [Fact]
        public void AMusicServiceAccountAddedFromTheSettingsRowIsReadBackInTheMusicRoot()
        {
            Run(null, (library, household, asked) =>
            {
                ActionRow row = new ActionRow();
                row.Update(Items(household, SCFixedSCUriID.SC_FIXEDSCURI_Settings_Advanced)
                    .First(i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_Settings_Accounts, false)));

                row.NoArgsAction().perform();

                Assert.Equal(SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_ADD, asked().WizardType);
                Assert.Null(asked().Wizard);
                // CreateWizard's SCACTN_RUNWIZ_MUSICSERVICE_ADD case, with the action's property bag.
                SCIMusicServiceWizard wizard = household.createMusicServiceWizard(asked().PropertyBag);
                wizard.getNicknameInput().setString("Jazz Club");
                StepToEnd(library, wizard);
                asked().Completed();

                Assert.Contains("Jazz Club", Items(household, SCFixedSCUriID.SC_FIXEDSCURI_Root_Music).Select(i => i.getPrimaryTitle()));
            });
        }

        /// <summary>
        /// A room marked in the data file as needing an update: the household is not fully
        /// compatible, so MainWindow enables Commands.UpdateController (HouseholdViewModel.OnlineUpdateCanExecute),
        /// and the command performs HouseholdViewModel.CreateOnlineUpdateWizardAction's action.
        /// </summary>
        [Fact]
        public void TheUpdateCommandsWizardBringsARoomThatNeedsAnUpdateUpToDate()
        {
            const string data = "[household]\nid = HH_Update\n[room WR_U1]\nname = Study\ncompatible = 0\n";
            Run(data, (library, household, asked) =>
            {
                SCIZoneGroupMgr zoneGroupMgr = household.QueryInterface<SCIZoneGroupMgr>();
                Assert.False(zoneGroupMgr.isFullyCompatible());

                household.createOnlineUpdateWizardAction().perform();

                Assert.Equal(SCRunWizardActionType.SCACTN_RUNWIZ_ONLINEUPDATE, asked().WizardType);
                // CreateWizard's SCACTN_RUNWIZ_ONLINEUPDATE case.
                StepToEnd(library, household.createOnlineUpdateWizard(false));
                asked().Completed();

                Assert.True(zoneGroupMgr.isFullyCompatible());
                Assert.True(household.lookupDevice("WR_U1").isCompatible());
            });
        }
    }
}
