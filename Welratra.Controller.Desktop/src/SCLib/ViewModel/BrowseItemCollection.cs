namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.Collections.ObjectModel;

    /// <summary>
    /// The items of one browse level. KeyboardSelection is the index of the item that Browse acts
    /// on; -1 for none.
    /// </summary>
    public class BrowseItemCollection : ObservableCollection<BrowseItemWrapper>
    {
        private int keyboardSelection = -1;

        public int KeyboardSelection
        {
            get { return keyboardSelection; }
            set { keyboardSelection = value; }
        }

        public BrowseItemWrapper SelectedItem
        {
            get
            {
                return (keyboardSelection >= 0 && keyboardSelection < Count) ? this[keyboardSelection] : null;
            }
        }

        /// <summary>
        /// Detaches every item from its browse item.
        /// </summary>
        public void Invalidate()
        {
            foreach (BrowseItemWrapper item in this)
            {
                item.BrowseItem = null;
            }
        }
    }
}
