/*
 * Event data for moving a list item: a destination Index and a FromIndex position, plus three
 * settable flags that handlers read alongside them.
 */
namespace Welratra.Controller.Desktop.Browse
{
    public class ListMoveEventArgs : System.EventArgs
    {
        public int Index
        {
            get; set;
        }

        public bool ShouldSelect
        {
            get; set;
        }

        public bool MoveCurrentSelection
        {
            get; set;
        }

        public int FromIndex
        {
            get; set;
        }

        public bool BottomTopDrop
        {
            get; set;
        }
    }
}
