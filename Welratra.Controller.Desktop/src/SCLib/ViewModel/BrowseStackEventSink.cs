namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// The EventArgs of a browse stack's invalidation: how many levels from the top were
    /// invalidated, and the stack.
    /// </summary>
    public class BrowseStackEventArgs : EventArgs
    {
        public int NumberOfStackLevelsInvalidated { get; set; }
        public SCIBrowseStackManager Sender { get; set; }
    }

    /// <summary>
    /// Relays a browse stack's invalidation (its levels are to be read again).
    /// </summary>
    public class BrowseStackEventSink : EventSink<SCIBrowseStackManager>
    {
        public BrowseStackEventSink(SCIBrowseStackManager sender) : base(sender)
        {
            BrowseInvalidated = new EventWrapper<BrowseStackEventArgs, SCIBrowseStackManager>(this)
            {
                EventId = sclib.SCIBROWSESTACKMANAGER_ONBROWSEINVALIDATION_EVENT,
                GenerateEventArgs = GenerateBrowseStackEventArgs,
                ShouldSendOnSubscribe = false
            };
            AddEventWrapper(BrowseInvalidated);
        }

        public EventWrapper<BrowseStackEventArgs, SCIBrowseStackManager> BrowseInvalidated { get; private set; }

        protected BrowseStackEventArgs GenerateBrowseStackEventArgs(SCIBrowseStackManager sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }

            return new BrowseStackEventArgs
            {
                NumberOfStackLevelsInvalidated = sender.getNumberOfStackLevelsInvalidated(),
                Sender = sender
            };
        }

        protected override void Subscribe(SCIBrowseStackManager sender)
        {
            sender.subscribe(this);
        }

        protected override void Unsubscribe(SCIBrowseStackManager sender)
        {
            sender.unsubscribe(this);
        }
    }

    /// <summary>
    /// Pops a browse stack back to its root, or to the level of a given SC URI.
    /// </summary>
    public static class BrowseStackHelper
    {
        public static void PopStackToRoot(SCIBrowseStackManager browseStack)
        {
            if (browseStack != null)
            {
                while (browseStack.pop())
                {
                }
            }
        }

        public static void PopStackToSCUri(SCIBrowseStackManager browseStack, string scuri)
        {
            if (browseStack != null && !string.IsNullOrEmpty(scuri))
            {
                browseStack.popToSCUri(scuri);
            }
        }
    }
}
