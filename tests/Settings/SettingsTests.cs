using System;
using System.Collections.Generic;
using System.Linq;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.Settings
{
    /// <summary>
    /// Room settings, usage data and the shares list against the stand-in's household
    /// (stubs/sclib-csharp/household.txt). The tab view models hold WPF types in their fields and
    /// do not load under Mono; these tests go through what they stand on: the EQ event sink that
    /// the EQ, sub and surround tabs listen to, the usage data row, and the share manager's sink
    /// that the shares list reads. Each test starts the library afresh and ends it.
    /// </summary>
    [Collection("sclib-csharp")]
    public class SettingsTests
    {
        private const string Kitchen = "WR_000E58000001";
        private const string LivingRoom = "WR_000E58000002";

        /// <summary>
        /// The library's calls back on the UI thread, made when the test runs them: operations
        /// complete after they started, as they do in the program.
        /// </summary>
        private static void WithHousehold(Action<SCILibrary, SCIHousehold> test)
        {
            SCLibParameters parameters = new SCLibParameters();
            LaterCallback uiThread = new LaterCallback();
            parameters.m_pCallUIThreadCB = uiThread;
            SCILibrary library = sclib.SCLibInit(parameters);
            try
            {
                test(library, library.getHousehold());
            }
            finally
            {
                sclib.SCLibTerm(library);
            }
        }

        private sealed class LaterCallback : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        private static SCIDeviceMusicEqualization RoomEQ(SCIHousehold household, string room)
        {
            return household.lookupDevice(room).QueryInterface<SCIDeviceMusicEqualization>();
        }

        [Fact]
        public void ARoomsBassTrebleAndLoudnessAreChangedAndReadBack()
        {
            WithHousehold((library, household) =>
            {
                SCIDeviceMusicEqualization eq = RoomEQ(household, Kitchen);
                EQEventSink sink = new EQEventSink(eq);
                var seen = new List<EQEventArgs>();
                EventHandler<EQEventArgs> handler = (sender, e) => seen.Add(e);
                sink.BassChanged.Event += handler;
                sink.TrebleChanged.Event += handler;
                sink.LoudnessChanged.Event += handler;

                eq.setBassLevel(5);
                eq.setTrebleLevel(-3);
                eq.setLoudnessBoost(false);
                // A value the device already holds raises no event.
                eq.setTrebleLevel(-3);

                Assert.Equal(3, seen.Count);
                EQEventArgs last = seen.Last();
                Assert.Equal(5, last.Bass);
                Assert.Equal(-3, last.Treble);
                Assert.False(last.Loudness);
                Assert.False(last.IsFixed);
                Assert.True(last.ShowBalance);
            });
        }

        [Fact]
        public void ASubLevelAndASurroundLevelAreApplied()
        {
            WithHousehold((library, household) =>
            {
                SCIDeviceMusicEqualization eq = RoomEQ(household, LivingRoom);
                EQEventSink sink = new EQEventSink(eq);
                SubEQEventArgs sub = null;
                EventHandler<SubEQEventArgs> handler = (sender, e) => sub = e;
                sink.SubGainChanged.Event += handler;

                eq.setSubGain(-4);
                eq.setSurroundLevel(6);

                Assert.NotNull(sub);
                Assert.Equal(-4, sub.SubGain);
                Assert.True(sub.IsEnabled);
                Assert.Equal(6, eq.getSurroundLevel());
                // Levels past the device's range are held at its limit.
                eq.setSubGain(SCIDeviceMusicEqualization.MAX_SUB_GAIN + 5);
                Assert.Equal(SCIDeviceMusicEqualization.MAX_SUB_GAIN, sub.SubGain);
            });
        }

        /// <summary>
        /// The usage data tab: the settings root's usage data item is pushed as the tab is shown
        /// (TabViewModel.OnTabShown), and the row of its page that the tab takes in is the switch
        /// SettingsItemFactory makes a UsageDataItem of: read from and stored in the library.
        /// UsageDataSettingsViewModel (Visibility) and SettingsItemFactory (DateItem names WPF types
        /// in its method table) do not load under Mono: the tab's filter and the factory's choice
        /// are made here as they make them.
        /// </summary>
        [Fact]
        public void TheUsageDataTabsSwitchIsReadAndStored()
        {
            WithHousehold((library, household) =>
            {
                Listener.Singleton.Start(library);
                try
                {
                    SCIBrowseStackManager stack = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings));
                    SCIBrowseDataSource settings = stack.getTopDataSource();
                    SCIBrowseItem usageData = Enumerable.Range(0, (int)settings.getNumItems()).Select(i => settings.getItemAtIndex((uint)i))
                        .First(i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_Settings_UsageData, false));
                    stack.push(usageData.getSCUri());
                    SCIBrowseDataSource page = stack.getTopDataSource();
                    SCIBrowseItem row = Enumerable.Range(0, (int)page.getNumItems()).Select(i => page.getItemAtIndex((uint)i))
                        .Single(i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_AdvancedSettings_UsageData, false));
                    UsageDataItem item = new UsageDataItem();
                    item.Update(row);
                    library.SCLibUIThreadCallback();
                    Assert.True(item.Value);

                    item.Value = false;
                    library.SCLibUIThreadCallback();

                    var read = new OperationWrapper<SCIOpGetUsageDataShareOption>();
                    bool? enabled = null;
                    read.Start(() => household.createGetUsageDataShareOptionOp(),
                        (endState, serialNumber, result) => enabled = read.Operation.isUsageDataShareEnabled());
                    library.SCLibUIThreadCallback();
                    Assert.False(enabled);
                }
                finally
                {
                    Listener.Singleton.Stop();
                }
            });
        }

        [Fact]
        public void ADateIsAppliedFromItsRow()
        {
            WithHousehold((library, household) =>
            {
                SCIBrowseDataSource page = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_DateAndTime)).getTopDataSource();
                // DateItem, TimeItem and ApplyCancelSettingsItem beneath them name the WPF window and
                // control they focus in their method table: the date row is stored as
                // DateItem.SaveCurrentItem stores it, through SettingsItem's no-argument action.
                SCIActionContext action = RowAction(page, i => sclib.SCLibMatchesFixedSCUri(i.getSCUri(), SCFixedSCUriID.SC_FIXEDSCURI_DateAndTime_Date, false));
                SCIPropertyBag pb = action.getPropertyBag();
                pb.setIntProp(sclib.SCACTN_INTPROP_DATE_YEAR, 2027);
                pb.setIntProp(sclib.SCACTN_INTPROP_DATE_MONTH, 2);
                pb.setIntProp(sclib.SCACTN_INTPROP_DATE_DAY, 28);
                bool completed = false;
                ActionContextWrapper wrapper = new ActionContextWrapper(action);
                wrapper.ActionCompleted += (sender, e) => completed = true;
                wrapper.Perform();
                library.SCLibUIThreadCallback();

                Assert.True(completed);
                SCISystemTime now = household.getDateTimeManager().getCurrentLocalTime();
                Assert.Equal(new[] { 2027, 2, 28 }, new[] { now.getYear(), now.getMonth(), now.getDay() });
            });
        }

        /// <summary>
        /// ActionItem names a WPF Window in its method table and does not load under Mono: a row's
        /// action is taken as ActionItem.OnButtonPressed takes it (also the rows of ActionsTests and
        /// WizardRequestTests).
        /// </summary>
        private sealed class ButtonRow : SettingsItem
        {
            public SCIActionContext NoArgsAction()
            {
                return GetNoArgsAction();
            }
        }

        private static readonly System.Reflection.PropertyInfo root = typeof(Listener).GetProperty("Root");

        internal static SCIActionContext RowAction(SCIBrowseDataSource page, Func<SCIBrowseItem, bool> which)
        {
            ButtonRow row = new ButtonRow();
            row.Update(Enumerable.Range(0, (int)page.getNumItems()).Select(i => page.getItemAtIndex((uint)i)).First(which));
            return row.NoArgsAction();
        }

        /// <summary>
        /// The music library tab's page (Settings_MusicShares, pushed as the system settings' tab
        /// shows it): its add row hands the program's ActionFactory the music library setup, run
        /// from the settings; a share's row hands it the setup at its share list, whose list
        /// (WizardShareListComponent) takes the share out through ShareManagerWrapper, so that a
        /// local folder also leaves ShareTracker. The setup's sub-wizard holds WPF types and does
        /// not load under Mono: the folder is added as its AddShare adds it (ShareManagerWrapper).
        /// </summary>
        [Fact]
        public void AShareIsAddedAndRemovedFromTheMusicLibraryTab()
        {
            WithHousehold((library, household) =>
            {
                Listener.Singleton.Start(library);
                root.SetValue(Listener.Singleton, new RootViewModel { ActionFactory = Listener.Singleton.Library.ActionFactory });
                SCIWizard shown = null;
                Listener.Singleton.Root.Action.RunWizard += (sender, e) => shown = e.Action.Wizard;
                string folder = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "SettingsTestsMusic");
                System.IO.Directory.CreateDirectory(folder);
                try
                {
                    SCIBrowseStackManager stack = household.createBrowseStackWithRoot(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings));
                    stack.push(sclib.SCLibGetFixedSCUri(SCFixedSCUriID.SC_FIXEDSCURI_Settings_MusicShares));
                    SCIBrowseDataSource page = stack.getTopDataSource();
                    SCIShareManager manager = household.getShareManager();
                    Func<IEnumerable<string>> paths = () => new Collection<SCIShare>(manager.getShares()).Select(s => s.getPath());

                    RowAction(page, i => i.getPrimaryTitle() == "Add a Music Folder").perform();
                    Assert.True(shown.getBoolProp(sclib.SETUP_WIZPROP_MusicLibrarySetup));
                    new ShareManagerWrapper(manager, null).AddShare(true, folder, null, "", "", (endState, result, path) => { });
                    library.SCLibUIThreadCallback();
                    Assert.Contains(ShareManagerWrapper.LocalUncPath("SettingsTestsMusic"), paths());

                    RowAction(page, i => i.getPrimaryTitle() == "Remove SettingsTestsMusic").perform();
                    Assert.True(shown.getBoolProp(MusicLibrarySetupSubWizard.WizShareList));
                    var list = new WizardShareListComponent(manager);
                    list.SharesListSelectedItem = list.Shares.First(s => s.getName() == "SettingsTestsMusic");
                    list.RemoveSelectedShare();
                    library.SCLibUIThreadCallback();
                    Assert.DoesNotContain(ShareManagerWrapper.LocalUncPath("SettingsTestsMusic"), paths());
                    Assert.Null(ShareTracker.Singleton.ShareForPath(folder));
                }
                finally
                {
                    System.IO.Directory.Delete(folder);
                    Listener.Singleton.UnregisterUser(Listener.Singleton.Root.HouseholdState);
                    root.SetValue(Listener.Singleton, null);
                    Listener.Singleton.Stop();
                }
            });
        }

        [Fact]
        public void TheSharesListFollowsTheShareManager()
        {
            WithHousehold((library, household) =>
            {
                SCIShareManager manager = household.getShareManager();
                ShareManagerEventSink sink = new ShareManagerEventSink(manager);
                int changes = 0;
                EventHandler<EventArgs> handler = (sender, e) => changes++;
                sink.ShareChanged.Event += handler;
                library.SCLibUIThreadCallback();
                Assert.Equal(1, changes); // the shares as they are, sent on subscribe

                var add = new OperationWrapper<SCIOp>();
                add.Start(() => manager.createAddShareOp("//nas/podcasts", "", ""), (endState, serialNumber, result) => { });
                library.SCLibUIThreadCallback();

                Assert.Equal(2, changes);
                Assert.Equal(new[] { "Music", "podcasts" },
                    new Collection<SCIShare>(manager.getShares()).Select(s => s.getName()));
            });
        }
    }
}
