/*
 * An observable collection of marquees that plays them one at a time in list order. When the pause
 * timer fires, the next item whose WillScroll is true starts scrolling, and that item's
 * ScrollComplete event restarts the timer for the following step. Items that will not scroll are
 * skipped and counted; once the count reaches the collection size, the cycle stops itself. Any
 * change to the collection, or a marquee reporting a change to WillScroll, stops the cycle and
 * restarts it from the first item with a fresh enumerator. The timer ticks on the dispatcher of
 * the thread that constructs the manager.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.Utilities
{
    public class MarqueeManager : ObservableCollection<IMarquee>
    {
        private IMarquee currentMarquee;
        /// <summary>
        /// Counts the marquees skipped because WillScroll was false since the last wrap to the
        /// start of the list. Comparing it with Count detects that nothing is left to scroll.
        /// </summary>
        private int unscrollableCount;
        /// <summary>
        /// A fresh enumerator is taken on every start. StopScrolling discards it, so it is never
        /// used after the collection changes.
        /// </summary>
        private System.Collections.Generic.IEnumerator<IMarquee> currentEnumerator;
        private bool scrolling;

        public const int DefaultPauseSeconds = 2;
        /// <summary>
        /// Sets the gap before each marquee, including the first one after StartScrolling: 2
        /// seconds.
        /// </summary>
        private DispatcherTimer pauseTimer = new DispatcherTimer { Interval = new TimeSpan(0, 0, DefaultPauseSeconds) };

        public MarqueeManager()
        {
            // The manager listens to its own changes, so the cycle restarts with the updated list.
            CollectionChanged += MarqueeManager_CollectionChanged;
        }

        public void StartScrolling()
        {
            // The guard keeps Tick from being attached twice, which would make one tick run two
            // steps.
            if (!scrolling)
            {
                scrolling = true;
                unscrollableCount = 0;
                currentEnumerator = GetEnumerator();
                pauseTimer.Tick += pauseTimer_Tick;
                pauseTimer.Start();
            }
        }

        public void StopScrolling()
        {
            scrolling = false;
            pauseTimer.Stop();
            // Detaching here lets a later StartScrolling attach the handler exactly once.
            pauseTimer.Tick -= pauseTimer_Tick;
            if (currentMarquee != null)
            {
                currentMarquee.StopScrolling();
            }
            ResetCurrent();
            currentEnumerator = null;
        }

        private void DoOneScroll()
        {
            if(scrolling)
            {
                //only one marquee, or all marquees unscrollable, no need to scroll
                if(Count <= unscrollableCount)
                {
                    StopScrolling();
                }
                else
                {
                    // Detaches the previous marquee's handler before moving on, so a late
                    // ScrollComplete from that marquee cannot restart the timer.
                    ResetCurrent();
                    //end of list, go back to beginning
                    if(!currentEnumerator.MoveNext())
                    {
                        // Reset followed by MoveNext lands on the first item again. The skip count
                        // restarts because each pass through the list is counted on its own.
                        currentEnumerator.Reset();
                        currentEnumerator.MoveNext();
                        unscrollableCount = 0;
                    }
                    currentMarquee = currentEnumerator.Current;
                    // A null entry in the list stops the whole cycle rather than being skipped.
                    if (currentMarquee == null)
                    {
                        StopScrolling();
                    }
                    else if(currentMarquee.WillScroll)
                    {
                        // Subscribes before starting, so a completion raised synchronously by
                        // StartScrolling still reaches the handler.
                        currentMarquee.ScrollComplete += currentMarquee_ScrollComplete;
                        currentMarquee.StartScrolling();
                    }
                    else
                    {
                        unscrollableCount++;
                        // Moves straight to the next item without waiting for the timer. The
                        // recursion ends at the first scrollable item or when the skip count
                        // reaches Count.
                        DoOneScroll();
                    }
                }
            }
        }

        private void ResetCurrent()
        {
            if (currentMarquee != null)
            {
                currentMarquee.ScrollComplete -= currentMarquee_ScrollComplete;
                currentMarquee = null;
            }
        }

        private void currentMarquee_ScrollComplete(object sender, EventArgs args)
        {
            if (scrolling)
            {
                pauseTimer.Start();
            }
        }

        private void pauseTimer_Tick(object sender, EventArgs e)
        {
            // The timer is used one-shot: it fires once per step, and the next start comes from
            // ScrollComplete.
            pauseTimer.Stop();
            // After StopScrolling the enumerator is null, so a tick that was already queued does
            // nothing.
            if (currentEnumerator != null)
            {
                DoOneScroll();
            }
        }

        private void MarqueeManager_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Stopping first discards the enumerator, because a List-backed enumerator throws on
            // MoveNext after the collection has been modified.
            StopScrolling();
            if (e.OldItems != null)
            {
                foreach (IMarquee oldMarquee in e.OldItems)
                {
                    if (oldMarquee != null)
                    {
                        // Removed marquees are unhooked so their WillScroll changes no longer
                        // restart this cycle.
                        oldMarquee.PropertyChanged -= Marquee_PropertyChanged;
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (IMarquee newMarquee in e.NewItems)
                {
                    if (newMarquee != null)
                    {
                        newMarquee.PropertyChanged += Marquee_PropertyChanged;
                    }
                }
            }
            StartScrolling();
        }

        private void Marquee_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only WillScroll matters here, since it decides whether an item is skipped; the
            // restart recounts skips from the first item.
            if (e.PropertyName == "WillScroll")
            {
                StopScrolling();
                StartScrolling();
            }
        }
    }
}
