/*
 * Reports a blocking operation's busy state to the busy display. Once the operation starts, if it
 * exposes SCIOperationProgress, its text and percentage are read and then re-polled on a 500 ms
 * timer. Completion or cancellation reports back and stops polling.
 */
using System.Windows.Threading;
using Welratra.SCLib;
using Welratra.SCLib.Interop;
using System;

namespace Welratra.Controller.Desktop.SCLib
{
	public class BlockingOperationWrapper<TOp> : OperationWrapper<TOp>, IBlockingOperation
		where TOp : SCIOp
	{
		public OperationBusyLevel BusyLevel { get; set; }
		public double PercentComplete {
			get { return percentComplete; }
			set {
				// Only a real change notifies the busy display, so polls that return the same
				// percentage trigger no update.
				if(!Equals(percentComplete, value))
				{
					percentComplete = value;
					if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
					{
						Listener.Singleton.Root.Busy.OperationPercentCompletedChanged();
					}
					
				}
			}
		}
		public string BusyMessage { get; set; }
		public bool WillUpdatePercentComplete { get; set; }

		private void ContractInvariants()
		{
		}

		protected override void StartedSuccessfully()
		{
			if (Operation != null)
			{
				var progressOp = Operation.QueryInterface<SCIOperationProgress>();
				if (progressOp != null)
				{
					WillUpdatePercentComplete = true;
					BusyMessage = progressOp.getProgressText();
					PercentComplete = progressOp.getPercentageCompleted();
					progressPollingTimer.Tick += progressPollingTimer_Tick;
					progressPollingTimer.Start();
				}
			}
			
			if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
			{
				Listener.Singleton.Root.Busy.WatchOperation(this);
			}
		}

		void progressPollingTimer_Tick(object sender, EventArgs e)
		{
			var progressOp = Operation.QueryInterface<SCIOperationProgress>();
			if (progressOp != null)
			{
				PercentComplete = progressOp.getPercentageCompleted();
			}
		}

		protected override void CompletedOrCanceled()
		{
			if (Listener.Singleton.Root != null && Listener.Singleton.Root.Busy != null)
			{
				Listener.Singleton.Root.Busy.OperationComplete(this);
			}

			// The handler is attached only when progress is supported, so it is detached only if
			// the timer was started.
			if (progressPollingTimer.IsEnabled)
			{
				progressPollingTimer.Tick -= progressPollingTimer_Tick;
				progressPollingTimer.Stop();
			}
		}
		/// <summary>
		/// DispatcherTimer ticks run on the dispatcher thread that created this wrapper.
		/// </summary>
		DispatcherTimer progressPollingTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(500) };

		double percentComplete;
	}
}
