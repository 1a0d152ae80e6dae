using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using System.Windows.Threading;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Windows.Controls.Primitives;
using System.Windows.Controls;
using System.Diagnostics.Contracts;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Class to manage multiple marquees in a single context.
    /// </summary>
    public class MarqueeManager : ObservableCollection<IMarquee>
    {
        /// <summary>
        /// Number of seconds to pause between scrolls.
        /// </summary>
        public const int DefaultPauseSeconds = 2;

        /// <summary>
        /// Currently scrolling marquee.
        /// </summary>
        private IMarquee currentMarquee = null;

        /// <summary>
        /// Number of unscrollable items between scrolling items.
        /// </summary>
        private int unscrollableCount;

        /// <summary>
        /// The current enumerator.
        /// </summary>
        private IEnumerator<IMarquee> currentEnumerator = null;

        /// <summary>
        /// Timer to track how long to pause between scrolling events.
        /// </summary>
        private DispatcherTimer pauseTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, DefaultPauseSeconds) };

        /// <summary>
        /// Have we started scrolling?
        /// </summary>
        private bool scrolling = false;

        /// <summary>
        /// Creates a new instance of the MarqueeManager.
        /// </summary>
        public MarqueeManager()
        {
            this.CollectionChanged += new System.Collections.Specialized.NotifyCollectionChangedEventHandler(MarqueeManager_CollectionChanged);
            // Application.Current.MainWindow must already exist when the manager is built, or
            // these subscriptions throw. Scrolling runs only while the main window is active and
            // not minimized.
            Application.Current.MainWindow.Activated += new EventHandler(MainWindow_Activated);
            Application.Current.MainWindow.Deactivated += new EventHandler(MainWindow_Deactivated);
            Application.Current.MainWindow.StateChanged += new EventHandler(MainWindow_StateChanged);
        }

        #region Manage focus
        /// <summary>
        /// Restoring from minimized resumes scrolling; minimizing stops it.
        /// </summary>
        private void MainWindow_StateChanged(object sender, EventArgs e)
        {
            if(Application.Current.MainWindow.WindowState != WindowState.Minimized)
            {
                StartScrolling();
            }
            else
            {
                StopScrolling();
            }
        }

        /// <summary>
        /// Activation while minimized must not start scrolling.
        /// </summary>
        private void MainWindow_Activated(object sender, EventArgs e)
        {
            if(Application.Current.MainWindow.WindowState != WindowState.Minimized)
            {
                StartScrolling();
            }
        }

        private void MainWindow_Deactivated(object sender, EventArgs e)
        {
            StopScrolling();
        }
        #endregion

        #region Scroll control
        /// <summary>
        /// Start scrolling marquees.
        /// </summary>
        public void StartScrolling()
        {
            // The guard keeps the Tick handler from being attached twice. The first scroll comes
            // only after one pause interval of 2 seconds.
            if(!scrolling)
            {
                this.scrolling = true;
                this.unscrollableCount = 0;
                this.currentEnumerator = this.GetEnumerator();
                pauseTimer.Tick += new EventHandler(pauseTimer_Tick);
                pauseTimer.Start();
            }
        }

        /// <summary>
        /// Stop scrolling marquees.
        /// </summary>
        public void StopScrolling()
        {
            this.scrolling = false;
            this.pauseTimer.Stop();
            // A new delegate of the same target and method matches the one attached in
            // StartScrolling, so this removes it. If none is attached, it does nothing.
            this.pauseTimer.Tick -= new EventHandler(pauseTimer_Tick);
            if(currentMarquee != null)
            {
                currentMarquee.StopScrolling();
            }
            ResetCurrent();
            currentEnumerator = null;
        }

        /// <summary>
        /// Scroll the next item.
        /// </summary>
        private void DoOneScroll()
        {
            if(scrolling)
            {
                // Stops when every item checked since the last wrap was unscrollable, which ends
                // the recursion below. An empty collection stops here, before MoveNext is called.
                if(Count <= unscrollableCount)
                {
                    StopScrolling();
                }
                else
                {
                    if(null != currentMarquee)
                    {
                        ResetCurrent();
                    }
                    // At the end of the list, wrap to the first item and recount unscrollable
                    // items from zero.
                    if(!currentEnumerator.MoveNext())
                    {
                        currentEnumerator.Reset();
                        currentEnumerator.MoveNext();
                        unscrollableCount = 0;
                    }
                    currentMarquee = currentEnumerator.Current;
                    if(currentMarquee != null)
                    {
                        if(currentMarquee.WillScroll)
                        {
                            // The handler comes off in ResetCurrent before the next item is
                            // chosen, so only the current marquee's completion restarts the pause.
                            currentMarquee.ScrollComplete += new EventHandler(currentMarquee_ScrollComplete);
                            currentMarquee.StartScrolling();
                        }
                        else
                        {
                            this.unscrollableCount++;
                            // Unscrollable items are skipped at once, without a pause. For 3
                            // unscrollable items the count reaches 3 and the next call stops.
                            DoOneScroll();
                        }
                    }
                    else
                    {
                        // A null item ends scrolling, rather than waiting for a ScrollComplete
                        // that would never come.
                        StopScrolling();
                    }
                }
            }
        }

        /// <summary>
        /// Detach all events from the current marquee and clear the property.
        /// </summary>
        private void ResetCurrent()
        {
            if(currentMarquee != null)
            {
                currentMarquee.ScrollComplete -= new EventHandler(currentMarquee_ScrollComplete);
                currentMarquee = null;
            }
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Restart the pause timer when a marquee is done scrolling.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private void currentMarquee_ScrollComplete(object sender, EventArgs args)
        {
            if(scrolling)
            {
                // ScrollComplete restarts the timer and Tick stops it, so each pause runs once
                // between scrolls.
                pauseTimer.Start();
            }
        }

        /// <summary>
        /// I am ready to pause. Stop the pause timer and start another scroll.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pauseTimer_Tick(object sender, EventArgs e)
        {
            pauseTimer.Stop();
            // StopScrolling clears the enumerator, so a tick already queued after a stop does
            // nothing.
            if(currentEnumerator != null)
            {
                DoOneScroll();
            }
        }

        /// <summary>
        /// Items have been added or removed from the collection. Attach to, or detach from, changed events.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MarqueeManager_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // Changing the collection invalidates the running enumerator, so scrolling is stopped
            // before and restarted after, with a fresh enumerator.
            StopScrolling();
            if(e.OldItems != null)
            {
                foreach(IMarquee oldMarquee in e.OldItems)
                {
                    if(oldMarquee != null)
                    {
                        oldMarquee.PropertyChanged -= new PropertyChangedEventHandler(Marquee_PropertyChanged);
                    }
                }
            }
            if(e.NewItems != null)
            {
                foreach(IMarquee newMarquee in e.NewItems)
                {
                    if(newMarquee != null)
                    {
                        newMarquee.PropertyChanged += new PropertyChangedEventHandler(Marquee_PropertyChanged);
                    }
                }
            }
            StartScrolling();
        }

        /// <summary>
        /// My WillScroll property has changed. Need to restart scroll, and hence, enumeration.
        /// The enumeration must be restarted because the marquee might scroll now when it wouldn't have been selected
        /// before, and may no longer be selected.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Marquee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if(e.PropertyName == "WillScroll")
            {
                // The restart takes a new enumerator and resets the unscrollable count, so the
                // changed marquee is judged again.
                StopScrolling();
                StartScrolling();
            }
        }
        #endregion
    }
}
