namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary {
using System;
using System.Diagnostics.Contracts;

using Welratra.SCLib.Interop;

/// <summary>
/// A wrapper around <see cref="SCIShareManager.onSharesChanged"/>, with some built-in logic to check values received via this event.
/// </summary>
/// <seealso cref="EventSink{T}"/>
public class ShareManagerEventSink : EventSink<SCIShareManager> {
	/// <summary>
	/// Triggered when the list of shares changes.  This event is synchronized and will be raised on the UI thread.
	/// Note that this is not sent under MSP, in this case the event will never be raised.
	/// </summary>
	/// <seealso cref="sclib.SCISHAREMANAGER_ONSHARESCHANGED_EVENT"/>
	/// <seealso cref="SCIShareManager.onSharesChanged"/>
	public EventWrapper<EventArgs, SCIShareManager> ShareChanged { get; private set; }

	/// <summary> SCIShareManager initializer. </summary>
	public ShareManagerEventSink(SCIShareManager sender) : base(sender) {
		ShareChanged = new EventWrapper<EventArgs, SCIShareManager>(this) {
			EventId = sclib.SCISHAREMANAGER_ONSHARESCHANGED_EVENT,
			GenerateEventArgs = GenerateShareManagerEventArgs,
			ShouldSendOnSubscribe = true
		};

		AddEventWrapper(ShareChanged);
	}

	[ContractInvariantMethod]
	private void ContractInvariants() {
	}

	/// <summary>
	/// Generates an empty EventArgs. All required data is fetched from the sender.
	/// </summary>
	protected EventArgs GenerateShareManagerEventArgs(SCIShareManager sender) {
		// The args carry no data, so handlers must read the current shares from the sender itself.
		Contract.Requires(sender != null);

		return new EventArgs();
	}

	protected override void Subscribe(SCIShareManager sender) {
		sender.subscribe(this);
	}

	/// <summary>
	/// Mirrors Subscribe: the same sink instance passed to subscribe is passed back here.
	/// </summary>
	protected override void Unsubscribe(SCIShareManager sender) {
		sender.unsubscribe(this);
	}
}
}
