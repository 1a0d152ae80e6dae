namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Relays a household's events: its zone groups (topology), its current zone group and the
    /// availability of a controller software update. The first handler of ZoneGroupsChanged and of
    /// SoftwareUpdateAvailableChanged is sent the household's present state at once, so a view
    /// model that subscribes is filled without waiting for the next change.
    /// </summary>
    public class HouseholdEventSink : EventSink<SCIHousehold>
    {
        public HouseholdEventSink(SCIHousehold sender) : base(sender)
        {
            ZoneGroupsChanged = new EventWrapper<HouseholdTopologyEventArgs, SCIHousehold>(this)
            {
                EventId = sclib.SCIHOUSEHOLD_ONZONEGROUPSCHANGED_EVENT,
                GenerateEventArgs = GenerateTopologyEventArgs,
                SendImmediatelyAfterSubscribe = true
            };
            AddEventWrapper(ZoneGroupsChanged);

            CurrentZoneGroupChanged = new EventWrapper<HouseholdCurrentZoneGroupEventArgs, SCIHousehold>(this)
            {
                EventId = sclib.SCIHOUSEHOLD_ONCURRENTZONEGROUPCHANGED_EVENT,
                GenerateEventArgs = GenerateCurrentZoneGroupEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(CurrentZoneGroupChanged);

            SoftwareUpdateAvailableChanged = new EventWrapper<EventArgs, SCIHousehold>(this)
            {
                EventId = sclib.SCIHOUSEHOLD_ONSOFTWAREUPDATEAVAILABLECHANGED_EVENT,
                GenerateEventArgs = GenerateHouseholdEventArgs,
                SendImmediatelyAfterSubscribe = true
            };
            AddEventWrapper(SoftwareUpdateAvailableChanged);
        }

        public EventWrapper<HouseholdTopologyEventArgs, SCIHousehold> ZoneGroupsChanged { get; private set; }
        public EventWrapper<HouseholdCurrentZoneGroupEventArgs, SCIHousehold> CurrentZoneGroupChanged { get; private set; }
        public EventWrapper<EventArgs, SCIHousehold> SoftwareUpdateAvailableChanged { get; private set; }

        /// <summary>
        /// The groups are read from the household when the event is raised, together with the Id
        /// of its current group.
        /// </summary>
        protected HouseholdTopologyEventArgs GenerateTopologyEventArgs(SCIHousehold sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            Collection<SCIZoneGroup> zoneGroups = new Collection<SCIZoneGroup>(sender.getZoneGroups());
            return new HouseholdTopologyEventArgs
            {
                CurrentZoneGroupId = sender.getCurrentZoneGroupID(),
                NumberOfZones = (uint)zoneGroups.Count,
                ZoneGroups = zoneGroups,
                Sender = sender
            };
        }

        protected HouseholdCurrentZoneGroupEventArgs GenerateCurrentZoneGroupEventArgs(SCIHousehold sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return new HouseholdCurrentZoneGroupEventArgs { CurrentZoneGroupId = sender.getCurrentZoneGroupID() };
        }

        protected EventArgs GenerateHouseholdEventArgs(SCIHousehold sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        protected override void Subscribe(SCIHousehold sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIHousehold sender)
        {
            sender.unsubscribe(this);
        }
    }
}
