namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// Relays a browse data source's change of its items, with the item count read when the event
    /// is generated. Sinks for data sources with more events (the play queue) add their own.
    /// </summary>
    public class BrowseDataSourceEventSink : EventSink<SCIBrowseDataSource>
    {
        public BrowseDataSourceEventSink(SCIBrowseDataSource sender) : base(sender)
        {
            BrowseChanged = new EventWrapper<BrowseDataSourceEventArgs, SCIBrowseDataSource>(this)
            {
                EventId = sclib.SCIBROWSEDATASOURCE_ONBROWSECHANGED_EVENT,
                GenerateEventArgs = GenerateBrowseDataSourceEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(BrowseChanged);
        }

        public EventWrapper<BrowseDataSourceEventArgs, SCIBrowseDataSource> BrowseChanged { get; private set; }

        protected BrowseDataSourceEventArgs GenerateBrowseDataSourceEventArgs(SCIBrowseDataSource sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return new BrowseDataSourceEventArgs
            {
                NumberOfItems = sender.getNumItems(),
                Sender = sender
            };
        }

        protected override void Subscribe(SCIBrowseDataSource sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIBrowseDataSource sender)
        {
            sender.unsubscribe(this);
        }
    }
}
