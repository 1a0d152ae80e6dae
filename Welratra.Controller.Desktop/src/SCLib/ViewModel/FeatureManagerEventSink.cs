/*
 * Bridges native feature-manager notifications to two managed events: dealer-lock changes and
 * connectivity-state changes. The constructor gives each sink its own random EventGuid and builds
 * one EventWrapper per event from its native event id and an args generator. It registers both
 * wrappers with the base class through AddEventWrapper. The Subscribe and Unsubscribe overrides
 * hand the whole sink to the native manager.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.Controller.Desktop.SCLib.ViewModel;
    using Welratra.SCLib.Interop;

    public class FeatureManagerEventSink : EventSink<SCIFeatureManager>
    {
        public FeatureManagerEventSink(SCIFeatureManager sender)
            : base(sender)
        {
            this.EventGuid = Guid.NewGuid().ToString();
            this.DealerLockChanged =
                new EventWrapper<EventArgs, SCIFeatureManager>(this)
                    {
                        EventId = sclib.SCI_FEATUREMANAGER_ONDEALERLOCKCHANGED_EVENT,
                        GenerateEventArgs = this.GenerateDealerLockChangedEventArgs,
                        ShouldSendOnSubscribe = false
                    };
            this.ConnectivityStateChanged =
                new EventWrapper<EventArgs, SCIFeatureManager>(this)
                    {
                        EventId = sclib.SCI_FEATUREMANAGER_ONCONNECTIVITYSTATECHANGED_EVENT,
                        GenerateEventArgs = this.GenerateConnectivityStateChangedEventArgs,
                        ShouldSendOnSubscribe = false
                    };

            this.AddEventWrapper(this.DealerLockChanged);
            this.AddEventWrapper(this.ConnectivityStateChanged);
        }

        private void ContractInvariants()
        { }

        public string EventGuid { get; private set; }

        /// <summary>
        /// Both generators carry no payload: they only check that a sender exists and then return
        /// EventArgs.Empty, so a handler has to query the feature manager itself for the new state.
        /// </summary>
        protected EventArgs GenerateDealerLockChangedEventArgs(SCIFeatureManager sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        protected EventArgs GenerateConnectivityStateChangedEventArgs(SCIFeatureManager sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return EventArgs.Empty;
        }

        public EventWrapper<EventArgs, SCIFeatureManager> DealerLockChanged { get; private set; }

        public EventWrapper<EventArgs, SCIFeatureManager> ConnectivityStateChanged { get; private set; }

        /// <summary>
        /// Passes the sink object, not the individual wrappers, to the native manager; Unsubscribe
        /// mirrors this with the same object.
        /// </summary>
        protected override void Subscribe(SCIFeatureManager sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIFeatureManager sender)
        {
            sender.unsubscribe(this);
        }
        
    }
}
