/*
 * Fills the basic settings tab from the whole top-level browse source: when a non-null top data
 * source arrives, it replays all its items through the inherited BrowseChanged and then marks the
 * model valid.
 */
using Welratra.SCLib.Interop;
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class BasicTabViewModel : BrowseBuiltTabViewModel
    {
        protected override void OnTopDataSourceUpdated()
        {

            var dataSource = this.TopDataSource;
            if (dataSource != null)
            {
                BrowseChanged(dataSource, new BrowseDataSourceEventArgs { NumberOfItems = dataSource.getNumItems(), Sender = dataSource });
                this.IsModelValid = true;
            }
        }
    }
}
