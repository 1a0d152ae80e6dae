using System;
using System.Linq;
using System.Reflection;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Welratra.Tests.Settings;
using Xunit;

namespace Welratra.Tests.Wizards
{
    /// <summary>
    /// A wizard the library asks the program for by type, through the program's ActionFactory
    /// (createRunWizardAction) and the RunWizardAction it hands on. HouseholdViewModel, whose
    /// CreateWizard makes the wizard for the type in the main window, and the wizard view models
    /// hold WPF types in their fields and do not load under Mono: the test takes the action as
    /// MainWindow.Action_RunWizard gets it (the wizards themselves are stepped in WizardTests).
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

        private static readonly PropertyInfo root = typeof(Listener).GetProperty("Root");

        [Fact]
        public void AMusicServiceAccountAddedFromTheSettingsRowAsksTheProgramForThatWizard()
        {
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = new QueuedUIThread();
            SCILibrary library = sclib.SCLibInit(parameters);
            Listener.Singleton.Start(library);
            root.SetValue(Listener.Singleton, new RootViewModel { ActionFactory = Listener.Singleton.Library.ActionFactory });
            RunWizardAction asked = null;
            Listener.Singleton.Root.Action.RunWizard += (sender, e) => asked = e.Action;
            try
            {
                SCIBrowseDataSource page = library.getHousehold().createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_Advanced)).getTopDataSource();
                SCIActionContext action = SettingsTests.RowAction(page, i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_Settings_Accounts, false));

                // ActionItem.OnButtonPressed; the library waits for the wizard the type names.
                Assert.Equal(SCActionCompletionStatus.WAIT_FOR_CALLBACK, action.perform());
                Assert.Equal(SCRunWizardActionType.SCACTN_RUNWIZ_MUSICSERVICE_ADD, asked.WizardType);
                Assert.Null(asked.Wizard);

                // With no wizard made for it (Action_RunWizard), the library reads it back cancelled.
                asked.CouldNotBePerformed();
                Assert.True(action.getPropertyBag().getBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL));
            }
            finally
            {
                Listener.Singleton.UnregisterUser(Listener.Singleton.Root.HouseholdState);
                root.SetValue(Listener.Singleton, null);
                Listener.Singleton.Stop();
                sclib.SCLibTerm(library);
            }
        }
    }
}
