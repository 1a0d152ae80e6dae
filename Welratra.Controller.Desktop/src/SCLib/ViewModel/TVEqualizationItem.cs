namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    /// <summary>
    /// A now playing button for one TV sound setting (night sound or speech enhancement). The
    /// setting is read and written through the delegates it is given.
    /// </summary>
    public class TVEqualizationItem : NowPlayingButtonItem
    {
        private readonly Action<bool> setValue;
        private readonly Func<bool> getValue;

        public TVEqualizationItem(int index, Action<bool> setValue, Func<bool> getValue)
            : base(index)
        {
            this.setValue = setValue;
            this.getValue = getValue;
        }

        /// <summary>
        /// Turns the setting off when it is on, and on when it is off.
        /// </summary>
        public void Toggle()
        {
            this.setValue(!this.getValue());
        }
    }
}
