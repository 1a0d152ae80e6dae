/*
 * Shows a text message in a popover that fades in, stays for a caller-given time, then fades out.
 * ShowMessage sets the text and either restarts the countdown on an open popover or opens it and
 * plays OpeningStoryboard, whose completion starts the countdown. If the pointer is over the
 * popover when the countdown ends, closing waits until it leaves. Closing plays ClosingStoryboard,
 * raises Closed at once and sets IsOpen to false only when that storyboard completes, with
 * alreadyClosing keeping a second close from restarting the fade.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Xml.Serialization;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// Interaction logic for TransientMessagePopover.xaml
    /// </summary>
    public partial class TransientMessagePopover : PopoverControl
    {
        DispatcherTimer transientPopupTimer = new DispatcherTimer();
        public TransientMessagePopover()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(TransientMessagePopover_Loaded);

            this.MouseLeave += new MouseEventHandler(TransientMessagePopover_MouseLeave);
            IsOpenChanged += new EventHandler(TransientMessagePopover_IsOpenChanged);
        }

        
        
         
        private void TransientMessagePopover_Loaded(object sender, RoutedEventArgs e)
        {
            
            // Detaching itself makes the storyboard lookup and Completed hookups run once, even if
            // the control is loaded again.
            this.Loaded -= new RoutedEventHandler(TransientMessagePopover_Loaded);
            
            // Storyboards come from the control's resources by key; a missing key leaves the field
            // null and the matching steps are skipped.
            openingStoryboard = this.Resources["OpeningStoryboard"] as Storyboard;
            if (openingStoryboard != null)
            {
                openingStoryboard.Completed += new EventHandler(openingStoryboard_Completed);
            }
            closingStoryboard = this.Resources["ClosingStoryboard"] as Storyboard;
            if (closingStoryboard != null)
            {
                closingStoryboard.Completed += new EventHandler(closingStoryboard_Completed);
            }
            // Covers a popover opened before it loaded: the storyboards were not found yet at that
            // time, so the fade-in starts here.
            if (this.IsOpen && openingStoryboard != null)
            {
                openingStoryboard.Begin(this);
            }
        }

        /// <summary>
        /// Show message until timeout
        /// </summary>
        /// <param name="message">Text message to display</param>
        /// <param name="timeout">How long to show the message before fading away.</param>
        public void ShowMessage(String message, TimeSpan timeout)
        {
            messageTextBlock.Text = message;
            lastTimeout = timeout;
            // Stopping first also detaches the Tick handler, so a restart below does not attach a
            // second one.
            this.StopTimer();

            // Already open and not fading out: restarts the countdown with the new timeout.
            // Otherwise the countdown starts when the fade-in completes.
            if (IsOpen && !alreadyClosing)
            {
                this.StartTimer();
            }
            else
            {
                IsOpen = true;
                if (openingStoryboard != null)
                {
                    openingStoryboard.Begin(this);
                }
                alreadyClosing = false;
            }
        }

        private void StartTimer()
        {
            transientPopupTimer.Interval = lastTimeout;
            // The handler is attached on every start and detached in StopTimer, so each start must
            // be followed by StopTimer before the next start.
            transientPopupTimer.Tick += new EventHandler(transientPopupTimer_Tick);
            transientPopupTimer.Start();
        }

        private void StopTimer()
        {
            if (transientPopupTimer.IsEnabled)
            {
                transientPopupTimer.Stop();
                transientPopupTimer.Tick -= new EventHandler(transientPopupTimer_Tick);
            }
        }

        TimeSpan lastTimeout;
        /// <summary>
        /// Set when the timeout passes while the pointer is over the popover; the next MouseLeave
        /// then closes it.
        /// </summary>
        bool waitingForMouseLeave;
        Storyboard openingStoryboard;
        Storyboard closingStoryboard;

        private void openingStoryboard_Completed(object sender, EventArgs e)
        {
            StartTimer();
        }

        private void closingStoryboard_Completed(object sender, EventArgs e)
        {
            // A message shown during the fade-out cleared alreadyClosing and stays open.
            if (!alreadyClosing)
            {
                return;
            }
            alreadyClosing = false;
            IsOpen = false;
        }

        private void transientPopupTimer_Tick(object sender, EventArgs e)
        {
            // DispatcherTimer keeps ticking until stopped, so while the pointer stays over the
            // popover later ticks only set the flag again.
            if (!this.IsMouseOver)
            {
                CloseIfShowing();
            }
            else
            {
                this.waitingForMouseLeave = true;
            }
        }


        private void TransientMessagePopover_MouseLeave(object sender, MouseEventArgs e)
        {
            if (waitingForMouseLeave)
            {
                CloseIfShowing();
                waitingForMouseLeave = false;
            }
        }

        private void TransientMessagePopover_IsOpenChanged(object sender, EventArgs e)
        {
            if (!IsOpen)
            {
                CloseIfShowing();
            }
        }

        /// <summary>
        /// Closes through the same path as the timeout, so a click during the fade-out is ignored.
        /// </summary>
        private void button_Click(object sender, RoutedEventArgs e)
        {
            CloseIfShowing();
        }


        /// <summary>
        /// True from the start of the closing storyboard until that storyboard completes or
        /// ShowMessage reopens the popover.
        /// </summary>
        private bool alreadyClosing;
        private void CloseIfShowing()
        {

            // If already closing we can get a second click that will continue the
            // animation with the storyboard resetting to the beginning.
            // Since we can't disable the storyboard, we need to use a state variable.
            // Hide if open and not already closed
            if (IsOpen && !alreadyClosing)
            {
                StopTimer();


                if (openingStoryboard != null)
                {
                    openingStoryboard.Stop(this);
                }
                if (closingStoryboard != null)
                {
                    // alreadyClosing is set only when a closing storyboard exists, because its
                    // Completed handler is what finally sets IsOpen to false.
                    closingStoryboard.Begin(this);
                    alreadyClosing = true;
                }

                // Closed is raised as the fade-out starts, while IsOpen is still true.
                OnClosed();
            }

        }

        public event EventHandler Closed;


        protected void OnClosed()
        {
            if (Closed != null)
            {
                Closed(this, EventArgs.Empty);
            }
        }
    }

}
