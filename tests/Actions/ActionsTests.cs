namespace Welratra.Tests.Actions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;

    using Welratra.Controller.Desktop.Actions;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.SCLib.ViewModel;
    using Welratra.SCLib.Interop;
    using Welratra.Tests.Settings;

    using Xunit;

    /// <summary>
    /// The actions the library asks the program for, against the stand-in for the native library
    /// (stubs/sclib-csharp): Listener binds the program's ActionFactory to the library; the library
    /// makes the program's action through it and performs it; ActionViewModel carries it out.
    /// The actions that show a window (DisplayWindowAction) do not load under Mono, nor do those
    /// whose work reaches WPF: LaunchUriAction (HyperlinkLaunchHelper), RoomSettingsAction (the
    /// routed Settings command), DisplayTextPaneAction (MessageWindow), PopBrowseStackAction (the
    /// main window's browse, HouseholdViewModel) and ResetControllerAction (setting IsResetting
    /// updates RootViewModel's household).
    /// </summary>
    [Collection("sclib-csharp")]
    public class ActionsTests : IDisposable
    {
        private readonly SCILibrary library;
        private readonly List<DisplayMessagePopupAction> messages = new List<DisplayMessagePopupAction>();

        /// <summary>
        /// The library's work (operations ending) is queued until the test drains it, as the UI
        /// thread does in the program.
        /// </summary>
        private sealed class QueuedUIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        private static readonly QueuedUIThread uiThread = new QueuedUIThread();

        // CreateViewModels binds the household view model, which holds WPF types and does not load
        // under Mono: the root of the view models is set here, with the program's ActionFactory alone.
        private static readonly PropertyInfo root = typeof(Listener).GetProperty("Root");

        public ActionsTests()
        {
            // Another test may have left the library running with other parameters.
            sclib.SCLibTerm(sclib.SCLibInit(new SCLibParameters()));
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pCallUIThreadCB = uiThread;
            this.library = sclib.SCLibInit(parameters);
            Listener.Singleton.Start(this.library);
            root.SetValue(Listener.Singleton, new RootViewModel { ActionFactory = Listener.Singleton.Library.ActionFactory });
            Listener.Singleton.Root.Action.ShowMessage += (sender, e) => this.messages.Add(e.Action);
        }

        public void Dispose()
        {
            Listener.Singleton.UnregisterUser(Listener.Singleton.Root.HouseholdState);
            root.SetValue(Listener.Singleton, null);
            Listener.Singleton.Stop();
            sclib.SCLibTerm(this.library);
        }

        [Fact]
        public void MessagePopupsReachTheMainWindowUnlessTheContextSuppressesThem()
        {
            SCIActionContext shown = this.library.createDisplayMessagePopupAction("Update installed", 3000);
            Assert.Equal(SCActionCompletionStatus.WAIT_FOR_CALLBACK, shown.perform());
            DisplayMessagePopupAction message = Assert.Single(this.messages);
            Assert.Equal("Update installed", message.Message);
            Assert.Equal(TimeSpan.FromSeconds(3), message.Timeout);
            Assert.False(message.IsError);

            SCIActionContext suppressed = this.library.createDisplayMessagePopupAction("Not for the user", 3000);
            DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(suppressed);
            suppressed.perform();
            Assert.Single(this.messages);
        }

        [Fact]
        public void AnOperationRunThroughTheProgramHandsBackItsResultCode()
        {
            SCIHousehold household = this.library.getHousehold();
            SCIActionContext context = this.library.createRunAsyncIOOperationAction(household.createPauseOp());

            Assert.Equal(SCActionCompletionStatus.WAIT_FOR_CALLBACK, context.perform());
            this.library.SCLibUIThreadCallback();

            Assert.True(context.getPropertyBag().doesPropExist(sclib.SCACTN_INTPROP_OP_RESULT_CODE));
            Assert.Equal((int)SCRet.SC_RET_OK, context.getPropertyBag().getIntProp(sclib.SCACTN_INTPROP_OP_RESULT_CODE));
        }

        /// <summary>
        /// The program's ActionFactory, keeping the custom control it made. The reset is not handed
        /// back to the library: it would restart the program (LaunchUtility.RestartWelratra).
        /// </summary>
        private sealed class CustomControlFactory : ActionFactory
        {
            public SCIAction Made { get; private set; }

            public override SCIAction createDisplayCustomControlAction(SCDisplayCustomControlActionType type)
            {
                Made = base.createDisplayCustomControlAction(type);
                return Made is ResetControllerAction ? null : Made;
            }
        }

        private SCIActionContext AdvancedRow(string title)
        {
            SCIBrowseDataSource advanced = this.library.getHousehold()
                .createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_Advanced)).getTopDataSource();
            return SettingsTests.RowAction(advanced, i => i.getPrimaryTitle() == title);
        }

        /// <summary>
        /// The Advanced tab's rows for the program's custom controls: the library asks the program's
        /// ActionFactory for the control. Dealer Mode toggles the library's dealer lock; Reset
        /// Controller gets the program's ResetControllerAction, which is not run here.
        /// </summary>
        [Fact]
        public void TheAdvancedTabsCustomControlRowsRunTheProgramsActions()
        {
            CustomControlFactory factory = new CustomControlFactory();
            this.library.setActionFactory(factory);
            SCIDealerMode dealerMode = this.library.QueryInterface<SCIDealerMode>();
            bool before = dealerMode.isDealerLock();

            Assert.Equal(SCActionCompletionStatus.DONE_WITH_ACTION, this.AdvancedRow("Dealer Mode").perform());
            Assert.IsType<ToggleDealerLockAction>(factory.Made);
            Assert.Equal(!before, dealerMode.isDealerLock());
            this.AdvancedRow("Dealer Mode").perform();
            Assert.Equal(before, dealerMode.isDealerLock());

            this.AdvancedRow("Reset Controller").perform();
            Assert.IsType<ResetControllerAction>(factory.Made);
        }

        [Fact]
        public void AnActionNothingInTheProgramCarriesOutIsAnsweredAsCancelled()
        {
            SCIActionFactory factory = Listener.Singleton.Library.ActionFactory;
            SummonNewWizAction summon = Assert.IsType<SummonNewWizAction>(factory.createSummonNewWizAction(null));
            SCIActionContext context = this.library.createDisplayMessagePopupAction("", 0);

            Assert.Equal(SCActionCompletionStatus.DONE_WITH_ACTION, summon.perform(context));
            Assert.True(context.getPropertyBag().getBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL));

            // An action that does nothing is done at once, and not answered as cancelled.
            SCIActionContext nothing = this.library.createDisplayMessagePopupAction("", 0);
            Assert.Equal(SCActionCompletionStatus.DONE_WITH_ACTION, new DoNothingAction().perform(nothing));
            Assert.False(nothing.getPropertyBag().getBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL));
        }

        [Fact]
        public void APushedSCUriIsOpenedInTheBrowseAfterTheStackIsCleared()
        {
            // What ActionViewModel has a PushSCUriAction do to the main window's browse
            // (HouseholdViewModel, which holds it, does not load under Mono).
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(this.library.getHousehold());
            try
            {
                string playlists = browse.Items.First(i => i.Name == "Playlists").BrowseItem.getSCUri();
                browse.Items.KeyboardSelection = 0;
                browse.Browse();

                Assert.True(browse.PushSCUri(playlists, "Playlists", true));
                Assert.Equal(1, browse.LevelsFromRoot);
                Assert.Equal("Playlists", browse.Title);
                Assert.Contains("Favourites", browse.Items.Select(i => i.Name));
            }
            finally
            {
                browse.Invalidate();
            }
        }
    }
}
