/*
 * The two search modes, Normal and Live; Normal is value 0 and so is the default of an unset
 * field.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.BrowseListItems;
using Welratra.Controller.Desktop.Utilities;
using System.Windows;
using System.Windows.Threading;
using Welratra.Controller.Desktop.UI;
using Welratra.Controller.Desktop.MusicServices;

namespace Welratra.Controller.Desktop.Browse
{
    public enum SearchMode
    {
        Normal,
        Live
    }
}
