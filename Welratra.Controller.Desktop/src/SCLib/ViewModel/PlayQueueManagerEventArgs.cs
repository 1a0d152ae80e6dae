namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System;

    using Welratra.SCLib.Interop;

    /// <summary>
    /// The play queue's state when its event was generated: the current item (-1 for none) and
    /// whether the group plays from the queue.
    /// </summary>
    public class PlayQueueManagerEventArgs : EventArgs
    {
        public SCIPlayQueueMgr PlayQueueManager { get; set; }
        public int CurrentItemIndex { get; set; }
        public bool IsInUse { get; set; }
    }
}
