/*
 * Exposes share changes from an SCIShareManager as a single ShareChanged event wrapper. Subscribe
 * and Unsubscribe attach and detach this sink through the manager's own subscribe and unsubscribe
 * calls.
 */
using System;
using System.Diagnostics.Contracts;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
	public class ShareManagerEventSink : EventSink<SCIShareManager>
	{
		public ShareManagerEventSink(SCIShareManager sender)
			: base(sender)
		{
            // The event carries no data, because GenerateShareManagerEventArgs returns an empty
            // EventArgs; handlers must query the manager themselves.
            ShareChanged = new EventWrapper<EventArgs, SCIShareManager>(this)
            {
                EventId = sclib.SCISHAREMANAGER_ONSHARESCHANGED_EVENT,
                GenerateEventArgs = GenerateShareManagerEventArgs,
                ShouldSendOnSubscribe = true
            };
            // Registers the wrapper with the base sink so that the sink dispatches this event id.
            AddEventWrapper(ShareChanged);
		}

		public EventWrapper<EventArgs, SCIShareManager> ShareChanged
		{
			get;
			private set;
		}

		protected EventArgs GenerateShareManagerEventArgs(SCIShareManager sender)
		{
			return new EventArgs();
		}

		// This region exports the operations from SCIShareManager.
		#region Event Registration/Deregistration

		protected override void Subscribe(SCIShareManager sender)
		{
			sender.subscribe(this);
		}

		protected override void Unsubscribe(SCIShareManager sender)
		{
			sender.unsubscribe(this);
		}

		#endregion // Event Registration/Deregistration
    }
}
