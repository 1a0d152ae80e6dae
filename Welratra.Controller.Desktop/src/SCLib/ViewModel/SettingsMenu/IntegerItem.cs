/*
 * Holds back integer setting edits until the UI has been quiet for a while, then sends the last
 * value to the device as one action. StoreValueFromUI restarts a shared one-shot DispatcherTimer,
 * and its Tick writes Value into the action's property bag and performs the action. While that
 * timer runs, reads from the browse item return the local Value, and Invalidate stops the timer
 * without sending anything.
 */
using System;
using System.Windows.Threading;

using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Actions;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    #region IntegerItem

    public class IntegerItem : SettingsItem<int>
    {
        /// <summary>
        /// Quiet period, in seconds, that must pass after the last UI edit before the value is
        /// sent.
        /// </summary>
        public const int KeyboardInterval = 1; // Seconds

        private DispatcherTimer intervalTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(KeyboardInterval) };

        /// <summary>
        /// While an edit is waiting to be sent, return the local Value so a browse refresh does not
        /// overwrite the user's newer number with the older device value.
        /// </summary>
        protected override int ExtractValueFromBrowse(SCISettingsProperty sp)
        {
            if (this.intervalTimer.IsEnabled)
            {
                return this.Value;
            }

            SCIIntegerSettingsProperty intSetting = sp.QueryInterface<SCIIntegerSettingsProperty>();
            return intSetting.getValue();
        }

        /// <summary>
        /// Stopping the timer here drops any edit that has not been sent yet.
        /// </summary>
        public override void Invalidate()
        {
            base.Invalidate();

            if (intervalTimer.IsEnabled)
            {
                intervalTimer.Stop();
                intervalTimer.Tick -= new EventHandler(intervalTimer_Tick);
            }
        }

        /// <summary>
        /// Each call stops and restarts the timer, so edits at 0 s, 0.5 s and 0.9 s produce a
        /// single send at about 1.9 s. Removing the handler first keeps exactly one Tick
        /// subscription.
        /// </summary>
        protected override void StoreValueFromUI(int value)
        {
            if (this.intervalTimer.IsEnabled)
            {
                intervalTimer.Stop();
                intervalTimer.Tick -= new EventHandler(intervalTimer_Tick);
            }

            intervalTimer.Tick += new EventHandler(intervalTimer_Tick);
            intervalTimer.Start();        
        }

        /// <summary>
        /// The tick is one-shot: the handler unsubscribes itself, so the next edit adds it back
        /// once. Value is read now, so the last edit wins.
        /// </summary>
        private void intervalTimer_Tick(object sender, EventArgs e)
        {
            intervalTimer.Stop();
            intervalTimer.Tick -= new EventHandler(intervalTimer_Tick);

            if (BrowseItem == null)
            {
                return;
            }

            SCIActionContext ac = GetNoArgsAction();
            if (ac != null)
            {
                SCIPropertyBag pb = ac.getPropertyBag();
                if (pb != null)
                {
                    pb.setIntProp(sclib.SCACTN_PROP_SETTINGSUSERINPUT, Value);
                }
                DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(ac);
                ac.perform();
            }
        }
    }

    #endregion IntegerItem

    #region VolumeItem

    public class VolumeItem : IntegerItem
    {
    }

    #endregion

    #region EQEventArgs
  
    public class EQEventArgs : EventArgs
    {
        public int Balance { get; set; }
        public bool Loudness { get; set; }
        public int Treble { get; set; }
        public int Bass { get; set; }
        public bool IsFixed { get; set; }
        public bool ShowBalance { get; set; }
    }

    #endregion EQEventArgs
}
