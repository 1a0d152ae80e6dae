/*
 * Rebuilds the Advanced Library tab from browse data through the base class, then appends one
 * share-permissions row.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {
	/// <summary>
	/// Handles Advanced Library settings.
	/// </summary>
	internal class AdvancedLibrarySettingsTabViewModel : BasicTabViewModel {

		protected override void BrowseChanged(object sender, BrowseDataSourceEventArgs e) {
			base.BrowseChanged(sender, e);

			IsModelValid = false;

			// Added after the base rebuild, so it follows every browsed row.
			FixSharePermissionsSettingsItem item = new FixSharePermissionsSettingsItem();
			item.UpdateValue();

			SettingsItems.Add(item);

			OnPropertyChanged("SettingsItems");
			IsModelValid = true;
		}
	}
}
