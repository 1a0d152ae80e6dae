using System;
using System.Linq;
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Browse;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.Alarms
{
    /// <summary>
    /// Alarms, the queue, browse and search against the stand-in's household
    /// (stubs/sclib-csharp/household.txt). AlarmViewModel, AlarmWrapper and PlayQueueViewModel hold
    /// WPF types in their fields and do not load under Mono: the alarm and queue tests go through
    /// the event sinks and operations beneath them, doing what those view models do. BrowseViewModel
    /// and SearchViewModel load and are used as the program uses them. The library is one per
    /// process: each test starts it on the household file and stops it. Its calls back to the UI
    /// thread (operations completing) run when the test pumps them, as the program's UI thread does.
    /// </summary>
    [Collection("sclib-csharp")]
    public class AlarmsQueueBrowseTests : IDisposable
    {
        private class UIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        /// <summary>
        /// The program's ActionFactory but for its dual text input action: DisplayDualTextInputAction
        /// overrides a method on a WPF Window and Mono cannot set up its type (ActionFactory's own
        /// createDisplayDualTextInputAction throws TypeLoadException here). Its dialog stands in as
        /// the user uses it: the text typed in each field reaches its validator through the program's
        /// StringInputWrapper, as DualTextInputDialogWindow passes it, and OK is pressed.
        /// </summary>
        private sealed class TypingFactory : ActionFactory
        {
            public string Url, Name;

            private sealed class Typing : SCIActionSwigBase
            {
                public Action Type;

                public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
                {
                    Type();
                    return SCActionCompletionStatus.DONE_WITH_ACTION;
                }
            }

            public override SCIAction createDisplayDualTextInputAction(string sTitle, string sInstructions, string sTitleOne, string sInitialTextOne, SCIStringInput pValidatorOne, string sTitleTwo, string sInitialTextTwo, SCIStringInput pValidatorTwo)
            {
                return new Typing { Type = () => { new StringInputWrapper(pValidatorOne).SetString(Url); new StringInputWrapper(pValidatorTwo).SetString(Name); } };
            }
        }

        private readonly UIThread uiThread = new UIThread();
        private readonly SCILibrary library;

        public AlarmsQueueBrowseTests()
        {
            library = sclib.SCLibInit(new SCLibParameters { m_pCallUIThreadCB = uiThread });
        }

        public void Dispose()
        {
            sclib.SCLibTerm(library);
        }

        private SCIHousehold Household()
        {
            return library.getHousehold();
        }

        private static SCIZoneGroup Group(SCIHousehold household, string id)
        {
            return new Collection<SCIZoneGroup>(household.getZoneGroups()).First(g => g.getID() == id);
        }

        private static SCIAlarm AlarmAt(SCIAlarmManager manager, int hour, int minute)
        {
            return new Collection<SCIAlarm>(manager.getAlarms())
                .FirstOrDefault(a => a.getStartTime().getHour() == hour && a.getStartTime().getMinute() == minute);
        }

        [Fact]
        public void AnAlarmIsCreatedEnabledSavedAndDeleted()
        {
            SCIHousehold household = Household();
            SCIAlarmManager manager = household.getAlarmManager();
            int before = new Collection<SCIAlarm>(manager.getAlarms()).Count;
            AlarmManagerEventSink sink = new AlarmManagerEventSink(manager);
            int listChanges = 0;
            EventHandler<EventArgs> handler = (sender, e) => listChanges++;
            sink.AlarmsChanged.Event += handler;
            try
            {
                // A new alarm is edited on its clone (AlarmWrapper.EditableAlarm) and saved.
                SCIAlarm editable = manager.createNewAlarm().clone();
                SCITime start = sclib.createSCTime();
                start.setHour(6);
                start.setMinute(15);
                editable.setStartTime(start);
                editable.setEnabled(false);
                editable.createSaveAlarmAction().perform();

                SCIAlarm created = AlarmAt(manager, 6, 15);
                Assert.NotNull(created);
                Assert.False(created.getEnabled());
                Assert.Equal(1, listChanges);

                // Its music is browsed from the alarm's own location
                // (HouseholdViewModel.CreateAlarmBrowseViewModel, shown by EditAlarmBrowsePanel).
                BrowseViewModel music = new BrowseViewModel(true, created.getSCUriForAlarmMusicBrowse());
                music.Update(household);
                Assert.Contains("Favourites", music.Items.Select(i => i.Name));
                music.Invalidate();

                // AlarmWrapper.On = true: the change goes through a clone that is saved.
                AlarmEventSink alarmSink = new AlarmEventSink(created);
                int alarmChanges = 0;
                EventHandler<EventArgs> alarmHandler = (sender, e) => alarmChanges++;
                alarmSink.AlarmChanged.Event += alarmHandler;
                SCIAlarm enabling = created.clone();
                enabling.setEnabled(true);
                enabling.createSaveAlarmAction().perform();
                alarmSink.AlarmChanged.Event -= alarmHandler;
                Assert.True(created.getEnabled());
                Assert.Equal(1, alarmChanges);
                Assert.Equal(before + 1, new Collection<SCIAlarm>(manager.getAlarms()).Count);

                // AlarmViewModel.RemoveAlarm
                manager.createDeleteAlarmAction(created).perform();
                Assert.Null(AlarmAt(manager, 6, 15));
                Assert.Equal(before, new Collection<SCIAlarm>(manager.getAlarms()).Count);
                Assert.Equal(3, listChanges);
            }
            finally
            {
                sink.AlarmsChanged.Event -= handler;
            }
        }

        [Fact]
        public void TheQueuesCurrentItemIsFollowedAndTheQueueIsSavedAsANewPlaylist()
        {
            SCIHousehold household = Household();
            SCIZoneGroup kitchen = Group(household, "kitchen-group");
            SCIBrowseDataSource queue = kitchen.QueryInterface<SCIPlayQueueMgr>().QueryInterface<SCIBrowseDataSource>();
            SCINowPlayingTransport transport = kitchen.QueryInterface<SCINowPlaying>().QueryInterface<SCINowPlayingTransport>();
            PlayQueueManagerEventSink sink = new PlayQueueManagerEventSink(queue);
            BrowseViewModel playlists = new BrowseViewModel();
            PlayQueueManagerEventArgs current = null;
            EventHandler<PlayQueueManagerEventArgs> handler = (sender, e) => current = e;
            sink.QueueCurrentItemChanged.Event += handler;
            try
            {
                SCIPlayQueueMgr manager = queue.QueryInterface<SCIPlayQueueMgr>();
                Assert.Equal(1, manager.getCurrentItemIndex());

                UInt16 result = UInt16.MaxValue;
                new OperationWrapper<SCIOp>().Start(() => transport.createNextTrackOp(), (state, serial, r) => result = r);
                library.SCLibUIThreadCallback();
                Assert.Equal((UInt16)SCRet.SC_RET_OK, result);
                Assert.NotNull(current);
                Assert.Equal(2, current.CurrentItemIndex);
                Assert.True(current.IsInUse);

                // PlayQueueViewModel.SaveQueue with the name the dialog chose: an empty Id makes a
                // new playlist, which the open Playlists level shows.
                playlists.Update(household);
                playlists.Items.KeyboardSelection = 1;
                playlists.Browse();
                string name = "Kitchen Mix";
                result = UInt16.MaxValue;
                new OperationWrapper<SCIOp>().Start(() => manager.createSaveToWelratraPlaylistOp(name, string.Empty), (state, serial, r) => result = r);
                library.SCLibUIThreadCallback();
                Assert.Equal((UInt16)SCRet.SC_RET_OK, result);
                library.SCLibUIThreadCallback();
                Assert.Contains(name, playlists.Items.Select(i => i.Name));
            }
            finally
            {
                sink.QueueCurrentItemChanged.Event -= handler;
                playlists.Invalidate();
            }
        }

        [Fact]
        public void AStationAddedThroughTheDualTextInputAppearsInTheOpenRadioLevel()
        {
            library.setActionFactory(new TypingFactory { Url = "http://127.0.0.1/late", Name = "Late Show" });
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(Household());
            try
            {
                browse.Items.KeyboardSelection = 2;
                browse.Browse();
                Assert.Equal(new[] { "Evening Jazz" }, browse.Items.Select(i => i.Name));

                // The level's Add Radio Station button (BrowsePane's button bar, ExecuteContextItem).
                new Collection<SCIActionDescriptor>(browse.Actions).First(a => a.getLabel() == "Add Radio Station")
                    .QueryInterface<SCIActionNoArgDescriptor>().getAction().perform();
                library.SCLibUIThreadCallback();
                Assert.Equal(new[] { "Evening Jazz", "Late Show" }, browse.Items.Select(i => i.Name));
            }
            finally
            {
                browse.Invalidate();
            }
        }

        [Fact]
        public void ALevelIsBrowsedAndSearchedAndBrowsingGoesBack()
        {
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(Household());
            SearchViewModel search = new SearchViewModel { BrowseVM = browse, Mode = SearchMode.Live };
            search.Update(Household());
            try
            {
                Assert.Equal(new[] { "Music Library", "Playlists", "Radio" }, browse.Items.Select(i => i.Name));
                Assert.False(browse.CanBrowseBack);

                browse.Items.KeyboardSelection = 1;
                Assert.True(browse.CanBrowse);
                browse.Browse();
                Assert.Equal(1, browse.LevelsFromRoot);
                Assert.Contains("Favourites", browse.Items.Select(i => i.Name));

                search.SearchText = "favour";
                Assert.Equal(new[] { "Favourites" }, browse.Items.Select(i => i.Name));
                search.SearchText = "no such music";
                Assert.Empty(browse.Items);

                browse.BrowseBack();
                Assert.Equal(0, browse.LevelsFromRoot);
                Assert.Equal(new[] { "Music Library", "Playlists", "Radio" }, browse.Items.Select(i => i.Name));
            }
            finally
            {
                browse.Invalidate();
            }
        }

        [Fact]
        public void AnItemWithoutALevelOpensNothingAndBackAtTheTopDoesNothing()
        {
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(Household());
            try
            {
                browse.BrowseBack();
                browse.BrowseRoot();
                Assert.Equal(0, browse.LevelsFromRoot);

                browse.Items.KeyboardSelection = 1;
                browse.Browse();
                browse.Items.KeyboardSelection = browse.Items.IndexOf(browse.Items.First(i => i.Name == "Favourites"));
                Assert.True(browse.CanBrowse);
                browse.Browse();
                Assert.Equal(2, browse.LevelsFromRoot);

                // A track has no level of its own; outside an alarm-music browse nothing happens.
                browse.Items.KeyboardSelection = 0;
                Assert.False(browse.CanBrowse);
                browse.Browse();
                Assert.Equal(2, browse.LevelsFromRoot);
                Assert.Null(browse.AlarmMusic);

                browse.BrowseRoot();
                Assert.Equal(0, browse.LevelsFromRoot);
                Assert.Equal(3, browse.Items.Count);
            }
            finally
            {
                browse.Invalidate();
            }
        }
    }
}
