/*
 * Lets the user browse and search the library, open an item, run the current level's actions from
 * a button bar, and drag a playable item away to play it. The pane follows whichever
 * HouseholdViewModel is its DataContext. On each change it removes its handler from the old
 * BrowseViewModel, hooks the new one and rebuilds the button bar. It rebuilds the bar again
 * whenever that model's Items change. Back and root commands go to CommandSwitchboard, and action
 * buttons run the action descriptor carried as the command parameter. A drag depends on the
 * mouse-down position recorded by the preview handler, which the move handler measures from.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

using Welratra.Controller.Desktop.Actions;
using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Browse
{
    /// <summary>
    /// Browse and search of the household's music, and the current room's queue, for the main
    /// window; its DataContext is the HouseholdViewModel. An item opens on double click or Enter,
    /// the search box searches as it is typed in; the button bar holds the level's actions. A playable
    /// item dragged onto a room (or the now playing panel) plays there.
    /// </summary>
    public partial class BrowsePane : UserControl
    {
        /// <summary>
        /// Created once and set as the button bar's DataContext in the constructor; UpdateButtonBar
        /// refills this same instance rather than replacing it.
        /// </summary>
        private readonly BrowseButtonBarViewModel buttonBarViewModel = new BrowseButtonBarViewModel();
        /// <summary>
        /// The BrowseViewModel this pane listens to, or null when the DataContext is not a
        /// household; kept so its handler can be removed when the DataContext changes.
        /// </summary>
        private BrowseViewModel browseViewModel;

        public BrowsePane()
        {
            InitializeComponent();
            buttonBar.DataContext = buttonBarViewModel;
            DataContextChanged += delegate
            {
                // Unhooking first stops a household that is no longer shown from rebuilding this
                // pane's buttons.
                if (browseViewModel != null)
                {
                    browseViewModel.PropertyChanged -= BrowseViewModelPropertyChanged;
                    browseViewModel = null;
                }
                if (Household != null)
                {
                    // Search is set to live mode for each household that becomes the DataContext,
                    // so the search box searches as it is typed in.
                    Household.SearchViewModel.Mode = SearchMode.Live;
                    browseViewModel = Household.BrowseViewModel;
                    browseViewModel.PropertyChanged += BrowseViewModelPropertyChanged;
                }
                // Runs whether or not a household was found, and the rebuild starts by clearing,
                // so the bar never keeps the previous household's buttons.
                UpdateButtonBar();
            };
        }

        private void BrowseViewModelPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only a change of Items rebuilds the bar; other property changes leave it alone.
            if (e.PropertyName == "Items")
            {
                UpdateButtonBar();
            }
        }

        private void UpdateButtonBar()
        {
            // Clears the bar, adds one button per action in the order the enumerator gives them,
            // labelled by getLabel with the descriptor attached, then calls UpdateButtons once
            // after all are added.
            buttonBarViewModel.ClearButtons();
            SCIEnumerator actions = (browseViewModel != null) ? browseViewModel.Actions : null;
            foreach (SCIActionDescriptor action in new Collection<SCIActionDescriptor>(actions))
            {
                buttonBarViewModel.AddButton(action.getLabel(), action);
            }
            buttonBarViewModel.UpdateButtons();
        }

        private void ExecuteContextItemCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            SCIActionDescriptor action = e.Parameter as SCIActionDescriptor;
            // A parameter that is not an action descriptor disables the command; marking the query
            // handled stops it routing further up.
            e.CanExecute = (action != null) && action.isEnabled();
            e.Handled = true;
        }

        /// <summary>
        /// Runs an action that takes no arguments, with this window as the one that launched it.
        /// </summary>
        private void ExecuteContextItemExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            SCIActionDescriptor action = e.Parameter as SCIActionDescriptor;
            // Only actions that take no arguments are run; any other descriptor, or one whose
            // getAction gives null, is marked handled and nothing happens.
            SCIActionNoArgDescriptor noArgAction = (action != null) ? action.QueryInterface<SCIActionNoArgDescriptor>() : null;
            SCIActionContext context = (noArgAction != null) ? noArgAction.getAction() : null;
            if (context != null)
            {
                // The launching window goes into the context's property bag before perform, so it
                // is present while the action runs.
                AbstractAction.AddLaunchingWindowToPropertyBag(context, Window.GetWindow(this));
                context.perform();
            }
            e.Handled = true;
        }

        private HouseholdViewModel Household
        {
            get { return DataContext as HouseholdViewModel; }
        }

        private void BrowseBackCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The back and root handlers pass the command parameter to CommandSwitchboard, which
            // accepts only a BrowseViewModel; any other parameter makes them unavailable.
            e.CanExecute = CommandSwitchboard.BrowseBackCanExecute(e.Parameter);
            e.Handled = true;
        }

        private void BrowseBackExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.BrowseBackExecuted(e.Parameter);
            e.Handled = true;
        }

        private void BrowseRootCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = CommandSwitchboard.BrowseRootCanExecute(e.Parameter);
            e.Handled = true;
        }

        private void BrowseRootExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            CommandSwitchboard.BrowseRootExecuted(e.Parameter);
            e.Handled = true;
        }

        private void ItemsListMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            BrowseSelectedItem();
        }

        private void ItemsListKeyDown(object sender, KeyEventArgs e)
        {
            // Only Enter is consumed; other keys go on to the list's own navigation.
            if (e.Key == Key.Enter)
            {
                BrowseSelectedItem();
                e.Handled = true;
            }
        }

        private void BrowseSelectedItem()
        {
            HouseholdViewModel household = Household;
            BrowseItemCollection items = itemsList.ItemsSource as BrowseItemCollection;
            // Nothing happens with no household, a list not bound to a BrowseItemCollection, or no
            // selection (SelectedIndex -1).
            if ((household != null) && (items != null) && (itemsList.SelectedIndex >= 0))
            {
                // The list's selection is copied into the collection's KeyboardSelection before
                // Browse is called on the household's BrowseViewModel.
                items.KeyboardSelection = itemsList.SelectedIndex;
                household.BrowseViewModel.Browse();
            }
        }

        /// <summary>
        /// Mouse-down position set by the preview handler; ItemsListMouseMove measures the drag
        /// distance from it.
        /// </summary>
        private System.Windows.Point dragStart;

        private void ItemsListPreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dragStart = e.GetPosition(null);
        }

        /// <summary>
        /// Drags the item under the mouse with the descriptors its actions give for playing it now
        /// and adding it at the queue's end; the drop targets find the drag adorner on the main
        /// window's content.
        /// </summary>
        private void ItemsListMouseMove(object sender, MouseEventArgs e)
        {
            // Both positions come from GetPosition(null), so they share one frame of reference.
            Vector moved = e.GetPosition(null) - dragStart;
            ListBoxItem container = ItemsControl.ContainerFromElement(itemsList, e.OriginalSource as DependencyObject) as ListBoxItem;
            BrowseItemWrapper item = (container != null) ? container.DataContext as BrowseItemWrapper : null;
            // A drag starts only while the left button is down over an item that has a BrowseItem,
            // and only once the mouse has moved at least the system minimum on one axis; with both
            // minimums at 4, a move of (3, 5) starts it and (3, 3) does not.
            if (e.LeftButton != MouseButtonState.Pressed || item == null || item.BrowseItem == null
                || (Math.Abs(moved.X) < SystemParameters.MinimumHorizontalDragDistance && Math.Abs(moved.Y) < SystemParameters.MinimumVerticalDragDistance))
            {
                return;
            }
            DragDropDataHolder holder = new DragDropDataHolder();
            // If several actions share an ID, the last one found wins.
            foreach (SCIActionDescriptor action in new Collection<SCIActionDescriptor>(item.BrowseItem.getActions()))
            {
                if (action.getActionID() == sclib.SC_ACTIONID_PLAY_NOW)
                    holder.PlayNowDescriptor = action;
                else if (action.getActionID() == sclib.SC_ACTIONID_PLAYMENU_ADD_TO_QUEUE)
                    holder.AddToQueueEndDescriptor = action;
            }
            // An item without a play now action is not dragged, even if it can be added to the
            // queue.
            holder.IsValidZoneItem = holder.PlayNowDescriptor != null;
            UIElement content = Application.Current.MainWindow.Content as UIElement;
            AdornerLayer layer = (content != null) ? AdornerLayer.GetAdornerLayer(content) : null;
            if (!holder.IsValidZoneItem || layer == null)
            {
                return;
            }
            DragDropAdorner adorner = new DragDropAdorner(content, null, null, null, 1, false);
            layer.Add(adorner);
            try
            {
                // DoDragDrop blocks until the drop or cancel, and the finally removes the adorner
                // even when the drag throws.
                DragDrop.DoDragDrop(container, holder, DragDropEffects.Copy);
            }
            finally
            {
                layer.Remove(adorner);
            }
        }

        private void SaveQueueClick(object sender, RoutedEventArgs e)
        {
            HouseholdViewModel household = Household;
            if (household != null)
            {
                // The pane's window is passed as the owner of what saving the queue shows.
                household.CurrentPlayQueueViewModel.SaveQueueExecuted(Window.GetWindow(this));
            }
        }

        private void AddRadioStationClick(object sender, RoutedEventArgs e)
        {
            HouseholdViewModel household = Household;
            Window owner = Window.GetWindow(this);
            // A click does not pass through a command's CanExecute, so the household is asked
            // first and nothing happens when it refuses.
            if ((household != null) && household.AddRadioStationCanExecute(owner))
            {
                household.AddRadioStationExecuted(owner);
            }
        }
    }
}
