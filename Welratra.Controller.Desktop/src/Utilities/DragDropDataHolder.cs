using System;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// This class is used to hold references to DropInfo that may not be directly in the data object
    /// for the database drag-drop operations.  This is especially so when dragging items already in
    /// the queue as the drop info does not come from a view model directly and we need the "insert at
    /// index" information to move the item.
    /// </summary>
    public class DragDropDataHolder
    {
        /// <summary>
        /// Whether the dragged objects came directly from the queue view, so we know that they should process an internal queue move. 
        /// </summary>
        public Boolean IsFromQueue { get; set; }

        /// <summary>
        /// Whether this is a valid queue item as opposed to a drag of an artist/album/playlist.
        /// </summary>
        public Boolean IsValidQueueItem { get; set; }

        /// <summary>
        /// Whether this is a valid zone item to be dragged and dropped
        /// </summary>
        public Boolean IsValidZoneItem { get; set; }

        /// <summary>
        /// Whether this is a valid item for browse reordering (as opposed to regularly adding things to the queue)
        /// </summary>
        public Boolean IsValidBrowseReorderItem { get; set; }

        /// <summary>
        /// The SCIActionDescriptor describing the action of adding the dragged item to the end of the queue (i.e. tail add).
        /// </summary>
        public Welratra.SCLib.Interop.SCIActionDescriptor AddToQueueDescriptor { get; set; }

        /// <summary>
        /// The SCIActionDescriptor describing the action of adding the dragged item at the end of the queue (i.e. explicit append).
        /// </summary>
        public Welratra.SCLib.Interop.SCIActionDescriptor AddToQueueEndDescriptor { get; set; }

        /// <summary>
        /// The SCIActionDescriptor describing the action of adding the dragged item to the beginning of the queue.
        /// </summary>
        public Welratra.SCLib.Interop.SCIActionDescriptor PlayNowDescriptor { get; set; }

        /// <summary>
        /// The 0-based index of the first item in the dragdrop selection in the collection in the queue.
        /// </summary>
        public int SelectedItemIndex { get; set; }
    }
}
