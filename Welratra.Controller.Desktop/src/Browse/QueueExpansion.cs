/*
 * Declares the states a queue expansion moves through, and the delegate for the event that asks a
 * header to scroll to the current track. The enum separates two resting states, Collapsed and
 * Expanded, from two in-motion states, Expanding and Collapsing.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Automation.Provider;
using System.Windows.Controls;
using System.Windows.Threading;
using Welratra.Controller.Desktop.ExtensionMethods;
using Welratra.Controller.Desktop.LocalPlayback;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.MusicServices;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using Welratra.Controller.Desktop.SCLib.ViewModel.BrowseListItems;
using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
using Welratra.Controller.Desktop.UI;
using Welratra.Controller.Desktop.UI.Controls.DragDrop;
using Welratra.Controller.Desktop.UI.Controls.VirtualizedTreeView;
using Welratra.Controller.Desktop.UI.Menus;
using Welratra.Controller.Desktop.UI.Resources.Images.Markup;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.UI.Controls;

namespace Welratra.Controller.Desktop.Browse
{
    /// <summary>
    /// Members take the default values 0 to 3 in declared order, so an uninitialised field reads as
    /// Collapsed.
    /// </summary>
    public enum QueueExpansionState
    {
        Collapsed,
        Expanding,
        Expanded,
        Collapsing
    }

    // event for header scroll
    public delegate void ScrollToCurrentTrackEventHandler(object sender, ScrollToCurrentTrackEventArgs e);
}
