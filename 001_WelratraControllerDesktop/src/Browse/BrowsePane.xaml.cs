using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Welratra.Controller.Desktop.Main;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.Browse
{
    /// <summary>
    /// Browse and search of the household's music, and the current room's queue, for the main
    /// window; its DataContext is the HouseholdViewModel. An item opens on double click or Enter,
    /// the search box searches as it is typed in.
    /// </summary>
    public partial class BrowsePane : UserControl
    {
        public BrowsePane()
        {
            InitializeComponent();
            DataContextChanged += delegate
            {
                if (Household != null)
                {
                    Household.SearchViewModel.Mode = SearchMode.Live;
                }
            };
        }

        private HouseholdViewModel Household
        {
            get { return DataContext as HouseholdViewModel; }
        }

        private void BrowseBackCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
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
            if ((household != null) && (items != null) && (itemsList.SelectedIndex >= 0))
            {
                items.KeyboardSelection = itemsList.SelectedIndex;
                household.BrowseViewModel.Browse();
            }
        }

        private void SaveQueueClick(object sender, RoutedEventArgs e)
        {
            HouseholdViewModel household = Household;
            if (household != null)
            {
                household.CurrentPlayQueueViewModel.SaveQueueExecuted(Window.GetWindow(this));
            }
        }

        private void AddRadioStationClick(object sender, RoutedEventArgs e)
        {
            HouseholdViewModel household = Household;
            Window owner = Window.GetWindow(this);
            if ((household != null) && household.AddRadioStationCanExecute(owner))
            {
                household.AddRadioStationExecuted(owner);
            }
        }
    }
}
