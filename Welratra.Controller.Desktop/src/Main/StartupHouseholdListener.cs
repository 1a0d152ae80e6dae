/*
 * Polls on a DispatcherTimer every connectTick until HouseholdState leaves NoEstablishedHousehold
 * or the summed ticks reach connectTimeout, then stops the timer and raises TimerFinished once.
 * HouseholdState is set from outside, and the listener only reads it on each tick.
 */
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using System;
using System.Windows.Threading;
using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

namespace Welratra.Controller.Desktop.Main
{
     public class StartupHouseholdListener : IHouseholdStateUser,IListenerUser
    {
         TimeSpan connectElapsed;
  
         TimeSpan connectTimeout = TimeSpan.FromSeconds(1.5);
    

         TimeSpan connectTick = TimeSpan.FromMilliseconds(100);
       
        /// <summary>
        /// Poll every 100 ms until the household state is known or the timeout elapses.
        /// </summary>
        public void WaitForStartupConnectivity()
        {
            timer = new DispatcherTimer();
            timer.Interval = connectTick;
            timer.Tick += new EventHandler(timer_Tick);
            timer.Start();
        }

        void timer_Tick(object sender, EventArgs e)
        {
            // Elapsed time counts ticks rather than reading a clock: with 100 ms ticks and a 1.5 s
            // timeout, the fifteenth tick reaches 1.5 s and ends the wait. connectElapsed is never
            // reset, so a second WaitForStartupConnectivity finishes on its first tick.
            connectElapsed = connectElapsed.Add(connectTick);

            // we timeout after the connectTimeOut 
            // also stop as soon as the household state is no longer NoEstablishedHousehold
            if (connectElapsed.CompareTo(connectTimeout) >= 0 ||
                 this.HouseholdState != HouseholdState.NoEstablishedHousehold)
            {
                timer.Tick -= new EventHandler(timer_Tick);
                timer.Stop();
                OnTimerFinished();
            }
        }
        
        
        private void OnTimerFinished()
        {
             
            if (TimerFinished != null)
            {
                TimerFinished(this,new EventArgs());
            }
        }

         public event EventHandler TimerFinished;
        


        DispatcherTimer timer;
        public HouseholdState HouseholdState { get; set; }

      
    }
}
