using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    /// <summary>
    /// Tells when the music index runs (SCIINDEXMANAGER_ONINDEX_EVENT), so the music library setup
    /// can show that the music it added is being indexed.
    /// </summary>
    public class IndexManagerEventSink : EventSink<SCIIndexManager>
    {
        public IndexManagerEventSink(SCIIndexManager sender)
            : base(sender)
        {
            Index = new EventWrapper<EventArgs, SCIIndexManager>(this)
            {
                EventId = sclib.SCIINDEXMANAGER_ONINDEX_EVENT,
                GenerateEventArgs = indexManager => EventArgs.Empty
            };
            AddEventWrapper(Index);
        }

        public EventWrapper<EventArgs, SCIIndexManager> Index { get; private set; }

        protected override void Subscribe(SCIIndexManager sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIIndexManager sender)
        {
            sender.unsubscribe(this);
        }
    }
}
