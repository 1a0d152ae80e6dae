/*
 * Tracks a room's sleep timer and shows the time left, rounded up to whole minutes. A
 * remaining-duration query records the value and the time it arrived. A DispatcherTimer then
 * counts down locally from those two values instead of querying again. Generation tells timers
 * apart: 0 means no timer set, and a reply older than the locally known generation triggers a new
 * query. Commit sends the chosen CurrentIndex, which maps to the same index used to build
 * TimeItems.
 */
#region Using Directives
using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Commands;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;
using System;
using System.Collections.Generic;
using System.Diagnostics.Contracts;
using System.Windows;
using System.Windows.Threading;
#endregion // Using Directives
#region ViewModel.SleepTimerViewModel Code

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class SleepTimerViewModel : AbstractViewModel<SCINowPlayingSleepTimer>
    {
		private SCINowPlayingSleepTimer timer;
		private List<string> timeItems;
		private string sleepTimerTitle;
		private string sleepTimerButtonTitle;
		private string sleepTimerInstructions;
		/// <summary>
		/// lastRemainingTime and lastRetrievedTime are set together on each successful query; ticks
		/// compute the time left from them.
		/// </summary>
		private TimeSpan lastRemainingTime;
		private DateTime lastRetrievedTime;
        private TimeSpan remainingTime;
        /// <summary>
        /// Sleep timer generation last seen, where 0 means no timer set; it is compared with the
        /// generation each query returns.
        /// </summary>
        private int generation;
        private int currentIndex;
        private bool sleepIconVisible;
        private NowPlayingViewModel nowPlaying;

        /// <summary>
        /// Only one remaining-time query runs at a time; UpdateRemainingTime does not start another
        /// while one is running.
        /// </summary>
        private OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration> updateOp = new OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration>();
        private DispatcherTimer updateIntervalTimer = new DispatcherTimer();

        public SleepTimerViewModel()
        {
            timeItems = new List<string>();
        }

        public override void Update(SCINowPlayingSleepTimer model)
        {
			
			timer = model;
			if (timer != null) SleepTimerButtonTitle = timer.getTitleString();

			UpdateSleepTimerInstructions();
			// A query in flight for the previous model is cancelled before a fresh one starts.
			CancelUpdateOp();			
			UpdateRemainingTime();

			if (timer != null)
			{
				int timesCount = timer.getTimesCount();
				// Rebuilt from the model each update, so list position i matches timer index i for
				// Commit.
				timeItems.Clear();
				
				for (var i = 0; i < timesCount; i++)
				{
					timeItems.Add(timer.formatDuration(timer.getTimeForIndex(i), SCINowPlayingSleepTimer.Format.SCISLEEP_TIMER_FORMAT_PATTERN_4, true));
				}

				// The list instance never changes, so bindings need this notification to see the
				// new items.
				OnPropertyChanged("TimeItems");
			}
        }

        public List<string> TimeItems
		{
			get { return timeItems; }
		}

        public string SleepTimerTitle
        {
            get
            {
                return sleepTimerTitle;
            }
            set
            {
                if (sleepTimerTitle != value)
                {
                    sleepTimerTitle = value;
                    OnPropertyChanged("SleepTimerTitle");
                }
            }
        }

		public string SleepTimerButtonTitle
		{
			get
			{
				return sleepTimerButtonTitle;
			}
			set
			{
				if (sleepTimerButtonTitle != value)
				{
					sleepTimerButtonTitle = value;
					OnPropertyChanged("SleepTimerButtonTitle");
				}				
			}
		}

		public string SleepTimerInstructions
		{
			get
			{
				return sleepTimerInstructions;
			}
			set
			{
				if(sleepTimerInstructions != value)
				{
					sleepTimerInstructions = value;
					OnPropertyChanged("SleepTimerInstructions");
				}
			}
		}

		
        /// <summary>
        /// UpdateRemainingTime
        /// </summary>
        private void UpdateRemainingTime()
        {
            if (timer != null && !updateOp.IsRunning)
            {
                updateOp.Start(() => timer.createGetRemainingSleepTimerDurationOp(), updateOpEnded);
            }
        }

        private void updateOpEnded(OperationEndState endState, uint serialNumber, ushort sclibResult)
        {
            if (endState == OperationEndState.OperationSuccess)
            {
                // Taken in UTC so that local clock changes do not skew the countdown.
                lastRetrievedTime = DateTime.UtcNow;

                // Stops the running countdown so the new reply restarts it.
                CancelTimer();
                
                TimeSpan remainingTime = TimeSpan.Zero;
                uint currentGeneration = updateOp.Operation.getCurrentSleepTimerGeneration();
                // A generation of 0 or an unparsable duration both count as no time left.
                if (currentGeneration == 0 ||
                    false == TimeSpan.TryParse(updateOp.Operation.getRemainingSleepTimerDuration(), out remainingTime))
                {
                    remainingTime = TimeSpan.Zero;
                }
                
                lastRemainingTime = remainingTime;

                if (remainingTime != TimeSpan.Zero)
                {
                    // step ticking over on the next seconds boundary.
                    updateIntervalTimer.Interval = TimeSpan.FromSeconds(remainingTime.Seconds == 0 ? 60 : remainingTime.Seconds);
                    updateIntervalTimer.Tick += updateIntervalTimer_Tick;
                    updateIntervalTimer.Start();
                }

                // a new sleepy timer was set before the update came through
                if (currentGeneration < generation && currentGeneration != 0)
                {
                    // The reply describes an older timer, so it is not shown and the query is sent
                    // again.
                    UpdateRemainingTime();
                }
                else
                {
                    // Rounded up: 12 minutes 34 seconds left shows as 13 minutes.
                    int roundedMinutes = (int)Math.Ceiling(remainingTime.TotalMinutes);
                    RemainingTime = TimeSpan.FromMinutes(roundedMinutes);

                    if (generation != currentGeneration)
                    {
                        generation = (int)currentGeneration;
                        UpdateSleepVisible(generation != 0);
                        OnPropertyChanged("Generation");
                    }
                }

                // Only a successful reply marks the model valid; failed or cancelled queries leave
                // it as it was.
                this.IsModelValid = true;
            }
        }

        void updateIntervalTimer_Tick(object sender, EventArgs e)
        {
            // Counts down from the last reply rather than from repeated queries. 12:34 left at the
            // reply and 34 seconds elapsed gives 12:00.
            TimeSpan computedRemainingTime = lastRemainingTime - TimeSinceLastRetrieved();
            if (computedRemainingTime < TimeSpan.Zero)
            {
                computedRemainingTime = TimeSpan.Zero;
            }

            if (computedRemainingTime != TimeSpan.Zero)
            {
                // Schedules the next tick just past the next whole-minute boundary. With 11:59.9
                // left, Seconds is 59, so the next tick comes 60 seconds later.
                updateIntervalTimer.Interval = TimeSpan.FromSeconds(computedRemainingTime.Seconds + 1);
                updateIntervalTimer.Start();
            }

            int roundedMinutes = (int)Math.Ceiling(computedRemainingTime.TotalMinutes);
            // While a timer is still set, a countdown that reached zero shows 1 minute rather than
            // 0 until a reply reports the timer gone.
            if (roundedMinutes == 0 && generation != 0)
            {
                roundedMinutes = 1;
            }
            RemainingTime = TimeSpan.FromMinutes(roundedMinutes);
        }

        private TimeSpan TimeSinceLastRetrieved()
        {
            return DateTime.UtcNow - lastRetrievedTime;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
            // Cleared before Generation is reset, so the RemainingTime setter reached through it
            // skips the title update.
            timer = null;
            Generation = 0;
            CancelTimer();
            CancelUpdateOp();
        }

        /// <summary>
        /// Cancels any executing update task
        /// </summary>
        private void CancelUpdateOp()
        {
            if (updateOp.IsRunning)
            {
                updateOp.Cancel();
            }
        }

        /// <summary>
        /// Commits a CurrentIndex change
        /// </summary>
        public void Commit()
        {
            if (timer != null)
            {
                // Fire-and-forget: the completion callback is empty, and the displayed state is
                // not updated by this call.
                new OperationWrapper<SCIOp>().Start(() => timer.createConfigureSleepTimerOp(CurrentIndex), delegate { });
            }
        }
        
        public TimeSpan RemainingTime
        {
            get { return remainingTime; }
            set
            {
                if (remainingTime != value)
                {
                    remainingTime = value;
                    OnPropertyChanged("RemainingTime");
                }

				// The titles are refreshed even when the value has not changed, so titles stay
				// current after the timer model is replaced.
				if (timer != null)
				{
					SleepTimerTitle = timer.getTitleString((int)remainingTime.TotalSeconds);
					// With no time left, the button shows the timer's title without a duration.
					SleepTimerButtonTitle = remainingTime.TotalSeconds == 0 ? timer.getTitleString() : timer.getTitleString((int)remainingTime.TotalSeconds);
				}
			}
        }
        
        public int Generation
        {
            get { return generation; }
            set
            {
                if (generation != value)
                {
                    generation = value;
                    // Zero means no timer is set, so the display is cleared and all query and
                    // countdown work stops; any other value triggers a fresh query.
                    if (value == 0)
                    {
                        RemainingTime = TimeSpan.Zero;                        
                        CancelUpdateOp();
                        CancelTimer();
                    }
                    else
                    {
                        UpdateRemainingTime();
                    }
                    
                    UpdateSleepVisible(generation != 0);
                    OnPropertyChanged("Generation");
                }
            }
        }

        public int CurrentIndex
        {
            get { return currentIndex; }
            set
            {
                if (currentIndex != value)
                {
                    currentIndex = value;
                    OnPropertyChanged("CurrentIndex");
                }
            }
        }
        
        private void UpdateSleepVisible(bool bVisible)
        {
            if (sleepIconVisible != bVisible)
            {
                sleepIconVisible = bVisible;
                OnPropertyChanged("SleepIconVisibility");
            }
        }

        public Visibility SleepIconVisibility
        {
            get { 
                if(sleepIconVisible == false) {
                    return Visibility.Collapsed;
                }
                
               return Visibility.Visible;
            }
        }

        private void CancelTimer()
        {
            if (updateIntervalTimer.IsEnabled)
            {
                updateIntervalTimer.Stop();
                // The handler is removed along with stopping, because each successful reply
                // attaches it again before restarting.
                updateIntervalTimer.Tick -= updateIntervalTimer_Tick;
            }
        }

		public NowPlayingViewModel NowPlaying
		{
			get
			{
				return nowPlaying;
			}
			set
			{
				nowPlaying = value;
				OnPropertyChanged("NowPlaying");

				UpdateSleepTimerInstructions();
			}
		}

		private void UpdateSleepTimerInstructions()
		{
			// Needs both the now playing view model and the timer model; Update and the NowPlaying
			// setter each call this, so it runs once both are set.
			if(nowPlaying != null && timer != null)
			{
				SleepTimerInstructions = timer.getInstructionsString(nowPlaying.UnadornedRoomName);
			}
		}
    }
}
#endregion // ViewModel.SleepTimerViewModel Code
