/*
 * Waits at app start until a household state is known or a short timeout passes, then raises
 * TimerFinished once. WaitForStartupConnectivity starts a dispatcher timer ticking every 100 ms.
 * Each tick checks the HouseholdState property, which is set from outside, and stops the timer on
 * the first tick where either condition holds.
 */
using System;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// This timer wait for some time after the app start until welratra discovery and household state know
    /// </summary>
    public class StartupHouseholdListener : IHouseholdStateUser, IListenerUser
    {
        public StartupHouseholdListener() 
        {
        }

        DispatcherTimer timer;

        EventHandler ih;

        TimeSpan connectTimeout = TimeSpan.FromSeconds(1.5);
        TimeSpan connectTick = TimeSpan.FromMilliseconds(100);

        TimeSpan connectElapsed = new TimeSpan();

        public HouseholdState HouseholdState { get; set;}

        public void WaitForStartupConnectivity()
        {
            this.timer = new DispatcherTimer();
            this.timer.Interval = connectTick;
            this.timer.Tick += new EventHandler(timer_Tick);
            this.timer.Start();
        }
        
        private void timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time is counted in ticks, not read from a clock, so 15 ticks of 100 ms reach
            // the 1.5 s timeout even if ticks run late.
            connectElapsed = connectElapsed.Add(connectTick);

            // Any state other than NoEstablishedHousehold ends the wait early, even on the first
            // tick.
            if (connectElapsed.CompareTo(connectTimeout) >= 0 || this.HouseholdState != HouseholdState.NoEstablishedHousehold)
            {
                timer.Tick -= timer_Tick;
                timer.Stop();
                this.OnTimerFinished();
            }
        }

        public event EventHandler TimerFinished
        {
            // Compare-exchange loop: it combines the handler with the last value read and stores
            // the result only if the field still holds that value. Otherwise it retries with the
            // newer value.
            add
            {
                EventHandler eh = this.ih;
                EventHandler eh2;
                do
                {
                    eh2 = eh;
                    EventHandler value2 = (EventHandler)Delegate.Combine(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ih, value2, eh2);
                }
                while (eh != eh2);
            }
            remove
            {
                EventHandler eh = this.ih;
                EventHandler eh2;
                do
                {
                    eh2 = eh;
                    EventHandler value2 = (EventHandler)Delegate.Remove(eh2, value);
                    eh = System.Threading.Interlocked.CompareExchange<EventHandler>(ref this.ih, value2, eh2);
                }
                while (eh != eh2);
            }
        }

        private void OnTimerFinished()
        {
            if (this.ih != null)
            {
                this.ih(this, new EventArgs());
            }
        }

    }
}
