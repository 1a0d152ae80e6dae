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
        /// The program's factory, its dual text input dialog (DualTextInputDialogWindow, WPF) done as
        /// the dialog does it: the typed text reaches each validator through StringInputWrapper, and
        /// OK is enabled while both are valid and pressed when it is.
        /// </summary>
        private sealed class TypingFactory : ActionFactory
        {
            public string Url, Name;
            public bool OkEnabled;

            private sealed class Typing : SCIActionSwigBase
            {
                public TypingFactory Factory;
                public StringInputWrapper Validator1, Validator2;

                public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
                {
                    Validator1.SetString(Factory.Url);
                    Validator2.SetString(Factory.Name);
                    Factory.OkEnabled = Validator1.IsValid && Validator2.IsValid;
                    if (!Factory.OkEnabled)
                    {
                        pActionCtxt.getPropertyBag().setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
                    }
                    return SCActionCompletionStatus.DONE_WITH_ACTION;
                }
            }

            public override SCIAction createDisplayDualTextInputAction(string sTitle, string sInstructions, string sTitleOne, string sInitialTextOne, SCIStringInput pValidatorOne, string sTitleTwo, string sInitialTextTwo, SCIStringInput pValidatorTwo)
            {
                return new Typing { Factory = this, Validator1 = new StringInputWrapper(pValidatorOne), Validator2 = new StringInputWrapper(pValidatorTwo) };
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
            // A new alarm is edited on its clone (AlarmWrapper.EditableAlarm) and saved; AlarmsWindow.NewClick
            // hands that clone to AlarmViewModel.NewAlarm, and the list change AlarmViewModel hears through
            // this sink selects the listed alarm with its id (AlarmWrapper.Equals).
            SCIAlarm editable = manager.createNewAlarm().clone();
            SCIAlarm selected = null;
            EventHandler<EventArgs> handler = (sender, e) =>
            {
                listChanges++;
                selected = selected ?? new Collection<SCIAlarm>(manager.getAlarms()).FirstOrDefault(a => a.getID() == editable.getID());
            };
            sink.AlarmsChanged.Event += handler;
            try
            {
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
                Assert.Equal(created.getID(), selected.getID());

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
        public void TheQueueHasItsTracksFromTheStart()
        {
            // What PlayQueueViewModel.RealZoneGroupViewModelChanged reads before anything has
            // changed the queue (SaveQueueCanExecute: items there).
            SCIPlayQueueMgr manager = Group(Household(), "kitchen-group").QueryInterface<SCIPlayQueueMgr>();
            SCIBrowseDataSource queue = manager.QueryInterface<SCIBrowseDataSource>();
            Assert.Equal("3 tracks", manager.getTrackCountTitle());
            Assert.Equal(new[] { "Morning Light", "Coffee and Rain", "Slow River" },
                Enumerable.Range(0, (int)queue.getNumItems()).Select(i => queue.getItemAtIndex((uint)i).getPrimaryTitle()));
        }

        [Fact]
        public void AStationAddedThroughTheDualTextInputAppearsInTheOpenRadioLevel()
        {
            TypingFactory factory = new TypingFactory();
            library.setActionFactory(factory);
            BrowseViewModel browse = new BrowseViewModel();
            browse.Update(Household());
            try
            {
                browse.Items.KeyboardSelection = 2;
                browse.Browse();
                Assert.Equal(new[] { "Evening Jazz" }, browse.Items.Select(i => i.Name));

                // HouseholdViewModel.AddRadioStationExecuted; an empty name keeps OK disabled.
                factory.Url = "http://127.0.0.1/late";
                factory.Name = "";
                Household().createAddCustomRadioStationAction().perform();
                Assert.False(factory.OkEnabled);

                factory.Name = "Late Show";
                Household().createAddCustomRadioStationAction().perform();
                Assert.True(factory.OkEnabled);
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
