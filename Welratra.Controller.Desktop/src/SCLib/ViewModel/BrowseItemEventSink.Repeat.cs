/*
 * Turns change notifications from a single browse item into event arguments that carry its primary
 * and secondary titles. BrowseItemEventSink registers one wrapper for the item-changed event with
 * its base class, and that wrapper builds its arguments through GenerateBrowseItemEventArgs.
 * Subscribe and Unsubscribe attach the sink to the item and detach it again.
 */
using System;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class BrowseItemEventArgs : EventArgs
    {
		public string PrimaryTitle
		{
			get;
			set;
		}

		public string SecondaryTitle
		{
			get;
			set;
		}

		public SCIBrowseItem Sender
		{
			get;
			set;
		}
    }

	public class BrowseItemEventSink : EventSink<SCIBrowseItem>
	{
        private EventWrapper<BrowseItemEventArgs, SCIBrowseItem> _ItemChanged;
        public EventWrapper<BrowseItemEventArgs, SCIBrowseItem> ItemChanged
        {
            get { return _ItemChanged; }
            private set { _ItemChanged = value; }
        }

		public BrowseItemEventSink(SCIBrowseItem sender)
            : base(sender)
		{
            // The wrapper is owned by this sink and bound to the item-changed event ID, with
            // ShouldSendOnSubscribe set once here for the sink's lifetime.
            ItemChanged = new EventWrapper<BrowseItemEventArgs, SCIBrowseItem>(this)
            {
                EventId = sclib.SCIBROWSEITEM_ONITEMCHANGED_EVENT,
                GenerateEventArgs = GenerateBrowseItemEventArgs,
                ShouldSendOnSubscribe = true,
            };
            AddEventWrapper(ItemChanged);
		}

        /// <summary>
        /// Reads both titles from the item at the moment the arguments are built. A null sender
        /// throws instead of producing empty titles.
        /// </summary>
        protected BrowseItemEventArgs GenerateBrowseItemEventArgs(SCIBrowseItem sender)
        {
            if (sender == null)
            {
                throw new InvalidOperationException("No sender passed into generate event args");
            }
            return new BrowseItemEventArgs()
            {
                PrimaryTitle = sender.getPrimaryTitle(),
                SecondaryTitle = sender.getSecondaryTitle(),
                Sender = sender
            };
        }

		protected override void Subscribe(SCIBrowseItem sender)
		{
			sender.subscribe(this, false);
            // SendImmediatelyAfterSubscribe is set only after the sink has been attached to the
            // item, not in the constructor.
            ItemChanged.SendImmediatelyAfterSubscribe = true;
		}

		protected override void Unsubscribe(SCIBrowseItem sender)
		{
			sender.unsubscribe(this);
		}
	}
}
