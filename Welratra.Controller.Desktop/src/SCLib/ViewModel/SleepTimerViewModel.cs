/*
 * Tracks a sleep timer for display: it asks the model for the remaining sleep duration through an
 * asynchronous operation, then counts down locally with a dispatcher timer between queries. The
 * result is shown as whole minutes, titles, instructions, a list of selectable times and an icon
 * visibility. Update installs a model and starts a query. Each successful query resets the
 * countdown baseline and the generation number that marks whether a sleep timer is active.
 * Invalidate, or setting Generation to zero, stops both the query and the countdown, while Commit
 * sends the chosen index back to the model.
 */
using System;
using System.Collections.Generic;
using Welratra.SCLib.Interop;
using System.Windows;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    public class SleepTimerViewModel : AbstractViewModel<SCINowPlayingSleepTimer>
    {
        public SleepTimerViewModel()
        {
            timeItems = new List<string>();
            
        }

        /// <summary>
        /// Any query still running for the previous model is cancelled before UpdateRemainingTime,
        /// which only starts a query when none is running. The choice list is rebuilt by formatting
        /// the model's duration at each index, so list positions match the indexes the model uses.
        /// </summary>
        public override void Update(SCINowPlayingSleepTimer model)
        {
            timer = model;
            if (timer != null) SleepTimerButtonTitle = timer.getTitleString();
            UpdateSleepTimerInstructions();
            CancelUpdateOp();
            UpdateRemainingTime();
            if (timer != null)
            {
                int count = timer.getTimesCount();
                timeItems.Clear();
                for (int i = 0; i < count; i++)
                {
                    timeItems.Add(timer.formatDuration(timer.getTimeForIndex(i), SCINowPlayingSleepTimer.Format.FormatShort, true));
                }
                OnPropertyChanged("TimeItems");
            }
        }

        public List<string> TimeItems
        {
            get { return timeItems; }
        }

        public string SleepTimerTitle
        {
            set
            {
                if (sleepTimerTitle != value)
                {
                    sleepTimerTitle = value;
                    OnPropertyChanged("SleepTimerTitle");
                }
            }

            get { return sleepTimerTitle; }
        }

        public string SleepTimerButtonTitle
        {
            set
            {
                if (sleepTimerButtonTitle != value)
                {
                    sleepTimerButtonTitle = value;
                    OnPropertyChanged("SleepTimerButtonTitle");
                }
            }

            get { return sleepTimerButtonTitle; }
        }

        public string SleepTimerInstructions
        {
            set
            {
                if( sleepTimerInstructions != value )
                {
                    sleepTimerInstructions = value;
                    OnPropertyChanged("SleepTimerInstructions");
                }
            }

            get
            {
                return sleepTimerInstructions;
            }
        }

        /// <summary>
        /// At most one remaining-time query runs at a time. A request made while one is running is
        /// dropped rather than queued.
        /// </summary>
        void UpdateRemainingTime()
        {
            if (timer != null && !updateOp.IsRunning)
            {
                updateOp.Start(() => timer.createGetRemainingSleepTimerDurationOp(), updateOpEnded);
            }
        }
         void ContractInvariants()
        {
        }

        
        /// <summary>
        /// Failed or cancelled queries change nothing. On success the countdown restarts from the
        /// reported duration, measured from this moment.
        /// </summary>
        void updateOpEnded( OperationEndState endState, uint serialNumber, ushort sclibResult )
        {
            if( endState == OperationEndState.CompletedSuccessfully )
            {
                lastRetrievedTime = DateTime.UtcNow;
                CancelTimer();
                TimeSpan newDuration = TimeSpan.Zero;
                // A generation of zero means no sleep timer is active, so the duration is left at
                // zero. An unparsable duration string also counts as zero.
                uint remGeneration = updateOp.Operation.getCurrentSleepTimerGeneration();
                if( remGeneration != 0 )
                {
                    if( !TimeSpan.TryParse(updateOp.Operation.getRemainingSleepTimerDuration(), out newDuration) )
                        newDuration = TimeSpan.Zero;
                    
                } 
                lastRemainingTime = newDuration;
                if(newDuration != TimeSpan.Zero)
                {
                    // The first tick is aimed at the next whole-minute boundary. For example,
                    // 00:12:37 waits 37 seconds, leaving 12:00, and 00:05:00 waits a full 60
                    // seconds.
                    updateIntervalTimer.Interval = TimeSpan.FromSeconds(newDuration.Seconds == 0 ? 60 : newDuration.Seconds);
                    // Tick is subscribed on every start. CancelTimer has just unsubscribed it if
                    // the timer was running, so handlers do not pile up.
                    updateIntervalTimer.Tick += updateIntervalTimer_Tick;
                    updateIntervalTimer.Start();
                }

                // A reported generation older than the one already known is treated as stale and
                // queried again, instead of being shown.
                if (remGeneration < generation && remGeneration != 0)
                {
                    UpdateRemainingTime();
                }
                else
                {
                    // Minutes are rounded up, so 12:37 is shown as 13 minutes.
                    int remMinutes = (int)Math.Ceiling(newDuration.TotalMinutes);
                    RemainingTime = TimeSpan.FromMinutes(remMinutes);
                    if (generation != remGeneration)
                    {
                        // The field is set directly rather than through the Generation setter,
                        // which would cancel or restart the query that has just finished.
                        generation = (int)remGeneration;
                        UpdateSleepVisible(generation != 0);
                        OnPropertyChanged("Generation");
                    }
                }

                IsModelValid = true;
            }
        }

        /// <summary>
        /// Derives the display from the last query's baseline minus the elapsed time, without
        /// querying the model again.
        /// </summary>
        void updateIntervalTimer_Tick(object sender, EventArgs e)
        {
            TimeSpan timeLeft = lastRemainingTime - TimeSinceLastRetrieved();
            if (timeLeft < TimeSpan.Zero)
            {
                timeLeft = TimeSpan.Zero;
            }
            if( timeLeft != TimeSpan.Zero )
            {
                // The +1 pushes each tick just past the next minute boundary. For example, 11:59.9
                // left has Seconds 59 and waits 60 seconds.
                updateIntervalTimer.Interval = TimeSpan.FromSeconds(timeLeft.Seconds+1);
                updateIntervalTimer.Start();
            }


            int remMinutes = (int)Math.Ceiling(timeLeft.TotalMinutes);
            // While a timer is still active, the display never reads zero minutes. It shows 1
            // until a query reports generation zero.
            if (remMinutes == 0 && generation != 0) {
                remMinutes = 1;
            }
            RemainingTime = TimeSpan.FromMinutes(remMinutes);
        }

        TimeSpan TimeSinceLastRetrieved()
        {
            return DateTime.UtcNow - lastRetrievedTime;
        }

        /// <summary>
        /// Setting Generation to 0 already cancels the query and the countdown, but only if the
        /// generation changed. The explicit cancels below cover the case where it was already 0.
        /// </summary>
        public override void Invalidate()
        {

            IsModelValid = false;
            timer = null;
            Generation = 0;
            CancelTimer();
            CancelUpdateOp();


        }

        void CancelUpdateOp()
        {
            if (updateOp.IsRunning)
            {
                updateOp.Cancel();
            }
        }

        /// <summary>
        /// The configure operation receives CurrentIndex. Its completion is ignored, and nothing
        /// here refreshes the remaining time when it ends.
        /// </summary>
        public void Commit()
        {
            if (timer != null)
            {
                OperationWrapper<SCIOp> commitOp = new OperationWrapper<SCIOp>();
                commitOp.Start(() => timer.createConfigureSleepTimerOp(CurrentIndex),
                    (OperationEndState endState, uint serialNumber, ushort sclibResult) => { return; });
            }
        }
               
        /// <summary>
        /// Change notification fires only on a new value, but the titles are refreshed on every set
        /// while a model is present. The button falls back to the model's plain title when no time
        /// remains.
        /// </summary>
        public TimeSpan RemainingTime
        {
            set
            {
                if (remainingTime != value)
                {
                    remainingTime = value;
                    OnPropertyChanged("RemainingTime");
                }

                if( timer != null )
                {
                    int remaining = (int) remainingTime.TotalSeconds;
                        
                    SleepTimerTitle = timer.getTitleString(remaining);
                
                    SleepTimerButtonTitle = remainingTime.TotalSeconds == 0 ? timer.getTitleString() : timer.getTitleString(remaining);
                }
            }

            get
            {
                return remainingTime;
            }
        }

        public int Generation
        {
            get
            {
                return generation;
            }

            // Zero clears the remaining time and stops all updates. Any other new value starts a
            // query for the remaining duration.
            set
            {
                if (generation != value)
                {
                    generation = value;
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
            get
            {
                return currentIndex;
            }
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
            get
            {
                return sleepIconVisible ? Visibility.Visible : Visibility.Collapsed;
            }
        }



        /// <summary>
        /// Tick is unsubscribed only when the timer is running, which pairs it with the
        /// subscription made when the countdown starts.
        /// </summary>
        void CancelTimer()
        {
            if (updateIntervalTimer.IsEnabled)
            {
                updateIntervalTimer.Stop();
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
            if (nowPlaying != null && timer != null)
            {
                SleepTimerInstructions = timer.getInstructionsString(nowPlaying.UnadornedRoomName);

            }
        }

        private SCINowPlayingSleepTimer  timer;
        private List<string> timeItems;
        string sleepTimerTitle;
        string sleepTimerButtonTitle;
        string sleepTimerInstructions;
        /// <summary>
        /// The countdown baseline: the duration from the last successful query and the UTC time it
        /// arrived.
        /// </summary>
        TimeSpan lastRemainingTime;
        DateTime lastRetrievedTime;
        private TimeSpan remainingTime;
        OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration> updateOp = new OperationWrapper<SCIOpAVTransportGetRemainingSleepTimerDuration>();
        /// <summary>
        /// A DispatcherTimer, so ticks and the property changes they raise run on the dispatcher
        /// thread.
        /// </summary>
        DispatcherTimer updateIntervalTimer = new DispatcherTimer();
        private int generation;
        private int currentIndex;
        private bool sleepIconVisible;
        private NowPlayingViewModel nowPlaying;
    }
}
