using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {

	/// <summary>
	/// A TabViewModel that builds a set of settings items based upon the values found in a browse tree.
	/// </summary>
	public class BrowseBuiltTabViewModel : TabViewModel {
		private ObservableCollection<SettingsItem> settingsItems;
		private IList<Welratra.SCLib.Interop.SCFixedSCUriID> exclusionList;
		private IList<Welratra.SCLib.Interop.SCFixedSCUriCategory> exclusionCategories;
		private HashSet<string> inclusionList;

		/// <summary>
		/// SettingsItems is the collection of ui elements (expressed as view model items)
		/// that represent the settings on this tab.
		/// </summary>
		public ObservableCollection<SettingsItem> SettingsItems {
			get {
				if (settingsItems == null) {
					settingsItems = new ObservableCollection<SettingsItem>();
				}
				return settingsItems;
			}
		}

		/// <summary>
		/// Clear out the settings that are present presently.
		/// </summary>
		private void ClearSettingsItems() {
			foreach (SettingsItem item in SettingsItems) {
				if (item != null) {
					item.Invalidate();
				}
			}
			SettingsItems.Clear();
		}

		/// <summary>
		/// Reset the view model.
		/// </summary>
		public override void Invalidate() {
			ClearSettingsItems();
			base.Invalidate();
		}

		protected override void BrowseChanged(object sender, BrowseDataSourceEventArgs e) {
			// A data source is needed to read the children, so a sender-less event is rejected.
			if (e.Sender == null) {
				throw new System.InvalidOperationException("No sender on the browse changed event.");
			}

			IsModelValid = false;
			// The tab is rebuilt from scratch on every browse change; old items are invalidated
			// first.
			ClearSettingsItems();
			BrowseGroupsInfoWrapper headerInfo = new BrowseGroupsInfoWrapper(e.Sender, e.NumberOfItems);
			for (uint index = 0; index < e.NumberOfItems; index++) {
				Welratra.SCLib.Interop.SCIBrowseItem child = e.Sender.getItemAtIndex(index);
				string scuri = child.getSCUri();

				//Determine if the exclusion or inclusion list should be used
				bool includedAndNotExcluded = InclusionList.Count == 0 || InclusionList.Contains(scuri);

				bool excluded = Exclude(scuri);
				if (includedAndNotExcluded && !excluded) {
					SettingsItem settingsItem = SettingsItemFactory.CreateSettingsItemFromBrowseItem(child);
					// The factory may return null for unsupported items; those are skipped.
					if (settingsItem != null) {
						//Determine if a SettingsHeaderItem needs to be inserted before this settingsItem.
						headerInfo.AttachHeader(settingsItem, (uint)index);

						// The item is added before Update so it is in the collection when its
						// first values arrive.
						SettingsItems.Add(settingsItem);
						settingsItem.Update(child);
					}
				}
			}
			OnPropertyChanged("SettingsItems");
			IsModelValid = true;
		}

		/// <summary>
		/// ExclusionList is the list of SCFixedSCUriID indicating settings that should be hidden
		/// on this tab.
		/// </summary>
		public IList<Welratra.SCLib.Interop.SCFixedSCUriID> ExclusionList {
			get {
				if (exclusionList == null) {
					exclusionList = new List<Welratra.SCLib.Interop.SCFixedSCUriID>();
				}
				return exclusionList;
			}
		}

		/// <summary>
		/// ExclusionCategories is the list of SCFixedSCUriCategory indicating settings that should be hidden
		/// on this tab.
		/// </summary>
		public IList<Welratra.SCLib.Interop.SCFixedSCUriCategory> ExclusionCategories {
			get {
				if (exclusionCategories == null) {
					exclusionCategories = new List<Welratra.SCLib.Interop.SCFixedSCUriCategory>();
				}
				return exclusionCategories;
			}
		}

		/// <summary>
		/// Categories are checked first; any single match hides the item.
		/// </summary>
		private bool Exclude(string scuri) {

			foreach (Welratra.SCLib.Interop.SCFixedSCUriCategory category in ExclusionCategories) {
				if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(scuri, category)) {
					return true;
				}
			}

			foreach (Welratra.SCLib.Interop.SCFixedSCUriID fixedSCUriID in ExclusionList) {
				// The match is made against each listed fixed URI, returning on the first hit.
				if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUri(scuri, fixedSCUriID, true)) {
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// InclusionList is the list of scuri indicating settings that should be shown
		/// on this tab.
		/// </summary>
		public HashSet<string> InclusionList {
			get {
				if (inclusionList == null) {
					inclusionList = new HashSet<string>();
				}
				return inclusionList;
			}
		}
	}
}
