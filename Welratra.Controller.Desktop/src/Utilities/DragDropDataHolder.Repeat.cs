/*
 * Carries drag-and-drop state as plain auto-properties with no logic: flags saying where the
 * dragged item came from and which drops are valid, three action descriptors, and a selected
 * index.
 */
namespace Welratra.Controller.Desktop.Utilities {
    /// <summary>
    /// Handles tracking drag-and-drop.
    /// </summary>
    public class DragDropDataHolder {
        public bool IsFromQueue { get; set; }

        public bool IsValidQueueItem { get; set; }

        public bool IsValidZoneItem { get; set; }

        public bool IsValidBrowseReorderItem { get; set; }

        public Welratra.SCLib.Interop.SCIActionDescriptor AddToQueueDescriptor { get; set; }

        public Welratra.SCLib.Interop.SCIActionDescriptor AddToQueueEndDescriptor { get; set; }

        public Welratra.SCLib.Interop.SCIActionDescriptor PlayNowDescriptor { get; set; }

        public int SelectedItemIndex { get; set; }
    }
}
