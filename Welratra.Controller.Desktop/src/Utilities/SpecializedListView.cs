using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// A ListView that keeps an item selected: the owner asks for the default selection when the
    /// list holds items but none is selected.
    /// </summary>
    public class SpecializedListView : ListView
    {
        /// <summary>
        /// Selects the first item, if there is one.
        /// </summary>
        public void DoDefaultItemSelection()
        {
            if (Items.Count > 0)
            {
                SelectedIndex = 0;
            }
        }
    }
}
