using System;
using System.Collections.Generic;
using System.Linq;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;
using Xunit;

namespace Welratra.Tests.Rooms
{
    /// <summary>
    /// Rooms and groups against the stand-in's household (stubs/sclib-csharp/household.txt), through
    /// the household's event sink that HouseholdViewModel listens to. The view models above it hold
    /// WPF types in their fields and do not load under Mono. The library is one per process, so each
    /// test starts and ends it, one test after the other.
    /// </summary>
    [Collection("sclib-csharp")]
    public class RoomsTests : IDisposable
    {
        private const string Kitchen = "RINCON_000E58000001";
        private const string Office = "RINCON_000E58000004";

        private readonly SCILibrary library = sclib.SCLibInit(new SCLibParameters());

        public void Dispose()
        {
            sclib.SCLibTerm(library);
        }

        private SCIHousehold Household()
        {
            return library.getHousehold();
        }

        private static List<string> RoomNames(SCIZoneGroup group)
        {
            return new Collection<SCIDevice>(group.getDevices()).Select(d => d.getTitle()).ToList();
        }

        private static SCIZoneGroup GroupOf(HouseholdTopologyEventArgs topology, string roomName)
        {
            return topology.ZoneGroups.First(g => RoomNames(g).Contains(roomName));
        }

        private static SCIStringArray Ids(params string[] ids)
        {
            SCIStringArray array = sclib.createSCStringArray();
            foreach (string id in ids)
            {
                array.append(id);
            }
            return array;
        }

        [Fact]
        public void RoomsAreListedInTheirGroupsWithWhatEachPlays()
        {
            HouseholdEventSink sink = new HouseholdEventSink(Household());
            HouseholdTopologyEventArgs topology = null;
            EventHandler<HouseholdTopologyEventArgs> handler = (sender, e) => topology = e;
            sink.ZoneGroupsChanged.Event += handler;
            try
            {
                Assert.NotNull(topology);
                Assert.Equal(new[] { "Kitchen,Office", "Living Room", "Bedroom" },
                    topology.ZoneGroups.Select(g => string.Join(",", RoomNames(g))));
                Assert.Equal(GroupOf(topology, "Kitchen").getID(), topology.CurrentZoneGroupId);

                string line1, line2;
                SCINowPlayingSource bedroom = GroupOf(topology, "Bedroom").QueryInterface<SCINowPlaying>().QueryInterface<SCINowPlayingSource>();
                Assert.Equal(SCRet.SC_RET_OK, bedroom.getTwoLineMetadata(out line1, out line2));
                Assert.Equal(new[] { "Evening Jazz", "Jazz Radio" }, new[] { line1, line2 });

                SCINowPlayingSource kitchen = GroupOf(topology, "Kitchen").QueryInterface<SCINowPlaying>().QueryInterface<SCINowPlayingSource>();
                Assert.Equal(SCRet.SC_RET_OK, kitchen.getTwoLineMetadata(out line1, out line2));
                Assert.Equal(new[] { "Coffee and Rain", "The Early Birds" }, new[] { line1, line2 });
            }
            finally
            {
                sink.ZoneGroupsChanged.Event -= handler;
            }
        }

        [Fact]
        public void SelectingARoomMakesItsGroupCurrent()
        {
            SCIHousehold household = Household();
            HouseholdEventSink sink = new HouseholdEventSink(household);
            List<string> changes = new List<string>();
            EventHandler<HouseholdCurrentZoneGroupEventArgs> handler = (sender, e) => changes.Add(e.CurrentZoneGroupId);
            sink.CurrentZoneGroupChanged.Event += handler;
            try
            {
                string bedroom = new Collection<SCIZoneGroup>(household.getZoneGroups()).First(g => RoomNames(g).Contains("Bedroom")).getID();
                household.setCurrentZoneGroup(bedroom, sclib.ZONEGORUP_CHANGE_REASON_USER_SELECTED);

                Assert.Equal(new[] { bedroom }, changes);
                Assert.Equal(bedroom, household.getCurrentZoneGroupID());
            }
            finally
            {
                sink.CurrentZoneGroupChanged.Event -= handler;
            }
        }

        [Fact]
        public void UngroupingAndRegroupingARoomChangesTheGroups()
        {
            SCIHousehold household = Household();
            SCIZoneGroupMgr zoneGroupMgr = household.QueryInterface<SCIZoneGroupMgr>();
            HouseholdEventSink sink = new HouseholdEventSink(household);
            HouseholdTopologyEventArgs topology = null;
            EventHandler<HouseholdTopologyEventArgs> handler = (sender, e) => topology = e;
            sink.ZoneGroupsChanged.Event += handler;
            string kitchenGroup = GroupOf(topology, "Kitchen").getID();
            try
            {
                // Office leaves the kitchen's group for a group of its own.
                new ActionContextWrapper(zoneGroupMgr.createSetGroupMembersAction(kitchenGroup, Ids(Kitchen), Ids())).Perform();
                Assert.Equal(new[] { "Kitchen", "Living Room", "Bedroom", "Office" },
                    topology.ZoneGroups.Select(g => string.Join(",", RoomNames(g))));

                // The groups a proposed grouping draws on: the target's, then each added room's.
                SCIStringArray proposed = zoneGroupMgr.groupsForProposedDevices(kitchenGroup, Ids(Kitchen, Office), Ids());
                Assert.Equal(new[] { kitchenGroup, GroupOf(topology, "Office").getID() },
                    Enumerable.Range(0, (int)proposed.size()).Select(i => proposed.getAt((uint)i)));

                // Office joins the kitchen's group again; its own group goes.
                new ActionContextWrapper(zoneGroupMgr.createSetGroupMembersAction(kitchenGroup, Ids(Kitchen, Office), Ids())).Perform();
                Assert.Equal(new[] { "Kitchen,Office", "Living Room", "Bedroom" },
                    topology.ZoneGroups.Select(g => string.Join(",", RoomNames(g))));
            }
            finally
            {
                sink.ZoneGroupsChanged.Event -= handler;
            }
        }
    }
}
