/*
 * Shows a message that fades in, stays for a given timeout, then fades out. The flow is
 * ShowMessage, then the opening storyboard, whose completion starts the timer. The tick closes at
 * once, or waits for MouseLeave while the pointer is over the popover. The closing storyboard's
 * completion finally sets IsOpen to false. alreadyClosing marks a fade-out in progress, and
 * waitingForMouseLeave marks a timeout that fired while hovered. Both storyboards come from the
 * control's resources on Loaded, so a message shown before then opens without a fade and gets no
 * countdown.
 */
using System;
using System.Windows;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;

namespace Welratra.Controller.Desktop.Main
{
    public partial class TransientMessagePopover : PopoverControl
    {
        private DispatcherTimer transientPopupTimer = new DispatcherTimer();
        private Storyboard openingStoryboard;
        private Storyboard closingStoryboard;

        private bool waitingForMouseLeave = false;

        private TimeSpan lastTimeout;
        private bool alreadyClosing = false;

        public TransientMessagePopover()
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(TransientMessagePopover_Loaded);

            this.MouseLeave += new MouseEventHandler(TransientMessagePopover_MouseLeave);

            this.IsOpenChanged += new EventHandler(TransientMessagePopover_IsOpenChanged);
        }

        private void TransientMessagePopover_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribes at once so the storyboards are looked up and wired only on the first
            // load.
            this.Loaded -= TransientMessagePopover_Loaded;

            this.openingStoryboard = this.Resources["OpeningStoryboard"] as Storyboard;

            if (this.openingStoryboard != null)
            {
                this.openingStoryboard.Completed += new EventHandler(openingStoryboard_Completed);
            }

            this.closingStoryboard = this.Resources["ClosingStoryboard"] as Storyboard;

            if (this.closingStoryboard != null)
            {
                this.closingStoryboard.Completed += new EventHandler(closingStoryboard_Completed);
            }

            // Covers IsOpen being set before the control loaded, when ShowMessage could not yet
            // run the opening storyboard.
            if (IsOpen)
            {
                if (this.openingStoryboard != null)
                {
                    this.openingStoryboard.Begin(this);
                }
            }
        }

        /// <summary>
        /// If already open and not fading out, only the countdown restarts, using the new
        /// timeout. Otherwise the popover fades in, and the countdown starts when the opening
        /// storyboard completes.
        /// </summary>
        public void ShowMessage(string message, TimeSpan timeout)
        {
            this.messageTextBlock.Text = message;
			
            // Kept so the countdown started later by openingStoryboard_Completed uses the timeout
            // of the latest call.
            this.lastTimeout = timeout;

            this.StopTimer();

            if (this.IsOpen && !this.alreadyClosing)
            {
                StartTimer();
            }
            else
            {
                this.IsOpen = true;
                if (this.openingStoryboard != null)
                {
                    this.openingStoryboard.Begin(this);
                }
                // Clearing this during a fade-out makes closingStoryboard_Completed skip setting
                // IsOpen to false, so the new message stays.
                this.alreadyClosing = false;
            }
        }

		private void StartTimer()
		{
			// The timer is reused, so each start applies the most recent timeout as its interval.
			this.transientPopupTimer.Interval = this.lastTimeout;
			this.transientPopupTimer.Tick += new EventHandler(transientPopupTimer_Tick);
			this.transientPopupTimer.Start();
		}

		private void StopTimer()
		{
			// A stopped timer is assumed to have no Tick handler attached, so the handler is
			// removed only while it is running.
			if (this.transientPopupTimer.IsEnabled)
			{
				this.transientPopupTimer.Stop();
				this.transientPopupTimer.Tick -= transientPopupTimer_Tick;
			}
		}

        private void openingStoryboard_Completed(object sender, EventArgs e)
        {
            StartTimer();
        }

        private void closingStoryboard_Completed(object sender, EventArgs e)
        {
            // A message shown during the fade-out cleared alreadyClosing and stays open.
            if (!this.alreadyClosing)
            {
                return;
            }
            this.alreadyClosing = false;
            // Setting IsOpen to false raises IsOpenChanged, and CloseIfShowing then finds the
            // popover already closed.
            this.IsOpen = false;
        }

        private void transientPopupTimer_Tick(object sender, EventArgs e)
        {
            // The timeout never closes the popover under the pointer; it is deferred until the
            // pointer leaves.
            if (!this.IsMouseOver)
            {
                CloseIfShowing();
            }
            else
            {
                waitingForMouseLeave = true;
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
            if (!this.IsOpen)
            {
                CloseIfShowing();
            }
        }

        private void button_Click(object sender, RoutedEventArgs e)
        {
            CloseIfShowing();
        }

        private void CloseIfShowing()
        {
            // Guards against starting a second fade-out while one is already running.
            if (this.IsOpen && !alreadyClosing)
            {
                this.StopTimer();
                if (this.openingStoryboard != null)
                {
                    this.openingStoryboard.Stop(this);
                }

                if (this.closingStoryboard != null)
                {
                    this.closingStoryboard.Begin(this);
                    alreadyClosing = true;
                }
                // Closed is raised as the fade-out starts, before IsOpen actually turns false.
                this.OnClosed();
            }
        }

        #region Event Wireups

        public event EventHandler Closed;

        protected void OnClosed()
        {
            if (this.Closed != null)
            {
                this.Closed(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
