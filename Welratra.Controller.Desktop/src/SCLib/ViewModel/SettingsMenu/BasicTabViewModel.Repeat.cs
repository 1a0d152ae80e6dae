using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {

	/// <summary>
	/// This is a BrowseBuiltTabViewModel that understands how to react to a BrowseDataSource, which
	/// is perfect for most browse tree presentations.
	/// </summary>
	public class BasicTabViewModel : BrowseBuiltTabViewModel {

		protected override void OnTopDataSourceUpdated() {
			Welratra.SCLib.Interop.SCIBrowseDataSource dataSource = this.TopDataSource;
			if (dataSource != null) {
				// The top data source is fed through the same path as a live browse change, so the
				// tab fills without waiting for an event.
				this.BrowseChanged(dataSource, new BrowseDataSourceEventArgs {
					NumberOfItems = dataSource.getNumItems(),
					Sender = dataSource
				});
				// BrowseChanged already sets valid; this repeats it for the case handled here.
				this.IsModelValid = true;
			}
		}
	}
}
