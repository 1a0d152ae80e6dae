/*
 * Extends ListView as a single-selection table that keeps a row selected and auto-sizes its grid
 * columns. Item or selection changes start a 200 ms dispatcher timer. Its tick calls
 * DoDefaultItemSelection, which compares Items against a snapshot from the previous pass to choose
 * a row. An ObservableCollection of WizardTableComponent.TableItem as ItemsSource re-sizes every
 * GridView column on each change. A WizardTableComponent DataContext receives double-clicks on
 * rows.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic;
using Welratra.Controller.Desktop.Logging;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    ///     ListView displaying data as table rows.
    /// </summary>
    public class TableView : ListView
    {
        #region Public Methods and Operators
        /// <summary>
        /// Snapshot of Items from the end of the last selection pass. It is null until the first
        /// pass that finds items, and a pass over an empty list leaves it as it was.
        /// </summary>
        List<object> oldItems = null;
        System.Windows.Threading.DispatcherTimer smartSelectionTimer;
        /// <summary>
        ///     The constructor.
        /// </summary>
        public TableView()
            : base()
        {
            // Selection runs on this timer's tick, 200 ms later on the dispatcher thread, rather
            // than inside the change handlers. The timer starts disabled, and only
            // OnSelectionChanged and OnItemsChanged switch it on.
            smartSelectionTimer = new System.Windows.Threading.DispatcherTimer();
            smartSelectionTimer.Interval = TimeSpan.FromMilliseconds(200);
            smartSelectionTimer.Tick += new EventHandler(smartSelectionTimer_Tick);
            smartSelectionTimer.IsEnabled = false;

            SelectionMode = SelectionMode.Single;
        }

        /// <summary>
        ///     Property changed event handler method.
        /// </summary>
        /// <param name="e">
        ///     Event arguments
        /// </param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            if (e.Property == ItemsSourceProperty)
            {
                // Unhooks the previous source before hooking the new one, so a replaced collection
                // no longer re-sizes columns; sources of any other type are never hooked.
                if (e.OldValue != null && e.OldValue is ObservableCollection<WizardTableComponent.TableItem>)
                {
                    ((ObservableCollection<WizardTableComponent.TableItem>)e.OldValue).CollectionChanged -= this.TableView_CollectionChanged;
                }

                if (e.NewValue != null && e.NewValue is ObservableCollection<WizardTableComponent.TableItem>)
                {
                    ((ObservableCollection<WizardTableComponent.TableItem>)e.NewValue).CollectionChanged += this.TableView_CollectionChanged;
                }
            }
            else if (e.Property == DataContextProperty)
            {
                if (e.NewValue == null || !(e.NewValue is WizardTableComponent))
                {
                    if (e.OldValue != null && e.OldValue is WizardTableComponent)
                    {
                        MouseDoubleClick -= TableView_MouseDoubleClick;
                    }
                }

                if (e.NewValue != null && e.NewValue is WizardTableComponent)
                {
                    // Removing before adding keeps exactly one subscription when one
                    // WizardTableComponent replaces another, since removing a handler that is not
                    // attached does nothing.
                    MouseDoubleClick -= TableView_MouseDoubleClick;
                    MouseDoubleClick += TableView_MouseDoubleClick;
                }
            }
        }

        /// <summary>method gets called when collection has chnaged
        /// <param name="sender"></param>
        /// <param name="e"></param>
        /// </summary>
        private void TableView_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            GridView gridView = View as GridView;

            if (gridView != null && gridView.Columns != null)
            {
                foreach (var column in gridView.Columns)
                {
                    if (column != null)
                    {
                        ResizeGridViewColumn(column);
                    }
                }
            }
        }

        /// <summary>
        /// Resize gridview column
        /// </summary>
        /// <param name="column">Gridview column</param>
        private void ResizeGridViewColumn(GridViewColumn column)
        {
            // Both branches end with Width set to NaN. Going through a real width first is what
            // makes the column measure its content again. A column given a fixed width also
            // becomes auto-sized after any collection change.
            if (double.IsNaN(column.Width))
            {
                // store the fixed size
                column.Width = column.ActualWidth;
            }

            // Change back to force autosizing of the gridcolumn
            column.Width = double.NaN;
        }

        /// <summary>
        /// Calls DoubleClickDetected only when the click landed inside a row; clicks on column
        /// headers or the empty space below the rows are ignored.
        /// </summary>
        private void TableView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            WizardTableComponent dataContext = DataContext as WizardTableComponent;

            if (dataContext == null)
                return;

            bool itemClicked = false;

            // Walks visual parents from the clicked element up to this control. The test is on the
            // exact type, so an element whose type derives from ListViewItem does not count as a
            // row.
            for (DependencyObject dep = (DependencyObject)e.OriginalSource; dep != null && dep != this; dep = VisualTreeHelper.GetParent(dep))
            {
                if (dep.GetType() == typeof(ListViewItem))
                {
                    itemClicked = true;
                    break;
                }
            }

            if (itemClicked)
            {
                dataContext.DoubleClickDetected();
            }
        }

        #endregion

        private void ContractInvariants()
        {

        }

        /// <summary>
        /// Disables the timer so one start gives one pass, then asks commands to re-check
        /// CanExecute against the new selection.
        /// </summary>
        void smartSelectionTimer_Tick(object sender, EventArgs e)
        {
            DoDefaultItemSelection();
            smartSelectionTimer.IsEnabled = false;
            smartSelectionTimer.Stop();
            CommandManager.InvalidateRequerySuggested();
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);

            // Only a cleared selection starts the timer, so a row the user picked is left alone.
            if (SelectedItem == null)
            {
                smartSelectionTimer.IsEnabled = true;

                // Start the timer from the beginning 
                smartSelectionTimer.Start();
            }

            CommandManager.InvalidateRequerySuggested();
        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnItemsChanged(e);

            if (e != null)
            {
                // Remove is not listed here. Removing a row schedules a pass only when that row
                // was selected and its removal clears the selection, which then goes through
                // OnSelectionChanged.
                if (e.Action == NotifyCollectionChangedAction.Reset || e.Action == NotifyCollectionChangedAction.Replace || e.Action == NotifyCollectionChangedAction.Move || e.Action == NotifyCollectionChangedAction.Add)
                {
                    smartSelectionTimer.IsEnabled = true;
                    // Start the timer from the beginning 
                    smartSelectionTimer.Start();
                }
            }
        }

        /// <summary>
        /// Picks a row from what changed since the previous snapshot. Example: with a snapshot of 3
        /// and now 4 items, the item missing from the snapshot is selected. With a snapshot of 3, 3
        /// items after a Reset and nothing selected, Items[0] is selected. The two tests on
        /// oldItems.Count + 1 exclude each other.
        /// </summary>
        public void DoDefaultItemSelection()
        {

            // An empty list or a null first item skips the pass and keeps the old snapshot.
            if (Items != null && Items.Count > 0 && Items[0] != null)
            {
                if (oldItems == null || Items.Count != oldItems.Count + 1)
                {
                    if (SelectedItem == null)
                    {
                        SelectedItem = Items[0];
                    }
                }

                if (oldItems != null && Items.Count == oldItems.Count + 1)
                {
                    foreach (object item in Items)
                    {
                        if (!oldItems.Contains(item))
                        {
                            SelectedItem = item;
                            break;
                        }
                    }
                }
                oldItems = CopyCollection(Items);
            }
        }

        private List<object> CopyCollection(ItemCollection oldItems)
        {
            List<object> list = new List<object>();
            if (oldItems != null)
            {
                foreach (object item in oldItems)
                {
                    list.Add(item);
                }
            }
            return list;
        }


    }
}
