/*
 * Turns a native browse item's change notifications into a typed event whose arguments carry the
 * item's primary and secondary titles. The constructor registers one wrapper for the item-changed
 * event id, using a generator that reads both titles from the sender. Subscribe attaches this sink
 * to the native item and marks ItemChanged to be sent right after subscribing; Unsubscribe
 * detaches it.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
	using Welratra.SCLib.Interop;
	public class BrowseItemEventArgs : System.EventArgs
	{
		public string PrimaryTitle { get; set; }
		public string SecondaryTitle { get; set; }
		public SCIBrowseItem Sender { get; set; }
	}
	public class BrowseItemEventSink : EventSink<SCIBrowseItem>
	{
		#region Construction
		public BrowseItemEventSink(SCIBrowseItem sender)
			: base(sender)
		{
			this.ItemChanged = new EventWrapper<BrowseItemEventArgs, SCIBrowseItem>(this)
			{
				EventId = sclib.SCIBROWSEITEM_ONITEMCHANGED_EVENT,
				GenerateEventArgs = this.GenerateBrowseItemEventArgs,
				ShouldSendOnSubscribe = true
			};
			this.AddEventWrapper(this.ItemChanged);
		}

		private void ContractInvariants()
		{
		}
		#endregion

		#region Public Events
		public EventWrapper<BrowseItemEventArgs, SCIBrowseItem> ItemChanged { get; private set; }

		#endregion

		#region Event Sinking

		/// <summary>
		/// Reads both titles afresh from the native item on each call, so the arguments reflect its
		/// state when they are generated. A null sender throws instead of producing empty titles.
		/// </summary>
		protected BrowseItemEventArgs GenerateBrowseItemEventArgs(SCIBrowseItem sender)
		{
			if (sender == null)
			{
				throw new System.InvalidOperationException("No sender passed into generate event args");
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
			ItemChanged.SendImmediatelyAfterSubscribe = true;
		}

		protected override void Unsubscribe(SCIBrowseItem sender)
		{
			sender.unsubscribe(this);
		}
		#endregion
	}
}
