/*
 * Tab view model tied to one settings browse item. Update subscribes to the item's change events
 * to keep Label current, derives DeviceId from its address, then lets OnItemUpdated decide whether
 * the model is valid. When the tab is shown and the item can be pushed, its address is pushed on
 * the browse stack once, and the new top data source's browse changes are routed to BrowseChanged.
 * Hiding the tab drops that subscription and clears the pushed flag, so the next show pushes
 * again. SetTopDataSource is a separate path that hands a source to OnTopDataSourceUpdated.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {
	/// <summary>
	/// Convenience base class for tab view models.
	/// </summary>
	public abstract class TabViewModel :
		AbstractViewModel<Welratra.SCLib.Interop.SCIBrowseItem> {
		/// <summary>
		/// Set only for EQ-category items; while empty, AutomationLabel falls back to Label.
		/// </summary>
		private string automationLabel;
		private BrowseItemEventSink browseItemEventSink;
		private Welratra.SCLib.Interop.SCIBrowseItem browseItem;
		private BrowseDataSourceEventSink dataSourceSink;
		/// <summary>
		/// True from a push in OnTabShown until the next OnTabHidden or Invalidate.
		/// </summary>
		private bool itemPushed;

		public string Label {
			get;
			private set;
		}

		public string LabelOverride {
			get;
			set;
		}

		public string Subtitle {
			get;
			private set;
		}

		/// <summary>
		/// Parsed from the item's address in Update; set to null by Update(null).
		/// </summary>
		protected string DeviceId {
			get;
			private set;
		}

		public string FixedLabel {
			get;
			set;
		}

		public string AutomationLabel {
			get {
				if (!string.IsNullOrEmpty(this.automationLabel)) {
					return this.automationLabel;
				}
				return this.Label;
			}
		}

		public override void Update(Welratra.SCLib.Interop.SCIBrowseItem model) {
			// Held invalid during the rebuild; the final value comes from OnItemUpdated.
			IsModelValid = false;
			// A null model clears DeviceId but keeps the previous item, its subscription and
			// Subtitle.
			if (model == null) {
				DeviceId = null;
			} else {
				DeviceId = Welratra.SCLib.Interop.sclib.SCLibGetDeviceIDFromDeviceSettingsSCUri(model.getSCUri());
				// The old subscription goes first, so a replaced item can no longer change Label.
				if (browseItemEventSink != null) {
					browseItemEventSink.ItemChanged.Event -= ItemChanged_Event;
					browseItemEventSink = null;
				}
				browseItem = model;
				browseItemEventSink = new BrowseItemEventSink(model);
				browseItemEventSink.ItemChanged.Event += ItemChanged_Event;
				// Read once here; later change reports update only Label.
				Subtitle = model.getSecondaryTitle();
			}
			IsModelValid = OnItemUpdated();
		}

		private void ItemChanged_Event(object sender, BrowseItemEventArgs e) {
			// An unchanged title does nothing, so automationLabel is recomputed only for a new
			// title.
			if (Label != e.PrimaryTitle) {
				Label = e.PrimaryTitle;

				Welratra.SCLib.Interop.SCIBrowseItem item = e.Sender;
				if (item != null) {

					System.Windows.FrameworkElement resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
					if (resourceFinder != null) {
						// Only EQ-category items get the AutomationEQLabel resource; others keep
						// whatever automationLabel already held.
						if (Welratra.SCLib.Interop.sclib.SCLibMatchesFixedSCUriCategory(item.getSCUri(), Welratra.SCLib.Interop.SCFixedSCUriCategory.SC_SCURICATEGORY_Settings_ZP_EQ)) {
							this.automationLabel = resourceFinder.TryFindResource("AutomationEQLabel") as string;
						}
					}
				}

				// Both are raised because AutomationLabel can fall back to Label.
				OnPropertyChanged("Label");
				OnPropertyChanged("AutomationLabel");
			}
		}

		/// <summary>
		/// Replaces any earlier subscription, so only the newest source drives BrowseChanged.
		/// </summary>
		protected void Update(Welratra.SCLib.Interop.SCIBrowseDataSource model) {
			IsModelValid = false;
			if (dataSourceSink != null) {
				dataSourceSink.BrowseChanged.Event -= BrowseChanged;
				dataSourceSink = null;
			}
			dataSourceSink = new BrowseDataSourceEventSink(model);
			dataSourceSink.BrowseChanged.Event += BrowseChanged;
			IsModelValid = true;
		}

		protected void InvalidateDataSource() {
			if (dataSourceSink != null) {
				dataSourceSink.BrowseChanged.Event -= BrowseChanged;
				dataSourceSink = null;
			}
		}

		public override void Invalidate() {
			IsModelValid = false;
			itemPushed = false;
			InvalidateDataSource();
			if (browseItemEventSink != null) {
				browseItemEventSink.ItemChanged.Event -= ItemChanged_Event;
				browseItemEventSink = null;
			}
			browseItem = null;
		}

		/// <summary>
		/// Called when this tab is hidden.
		/// 
		/// If this tab has pushed a data source, we'll pop it to avoid leaking it.
		/// </summary>
		public void OnTabHidden() {
			// Does nothing unless this tab pushed, so repeated hides have no effect.
			if (itemPushed) {
				IsModelValid = false;
				InvalidateDataSource();
				itemPushed = false;
			}
		}

		/// <summary>
		/// Called when this tab is shown.
		/// 
		/// If current browseItem canPush(), push it and get the new datasource.
		/// </summary>
		public void OnTabShown(Welratra.SCLib.Interop.SCIBrowseStackManager browseStack) {
			// itemPushed keeps a second show from pushing the same address again before a hide.
			if (browseItem != null
				&& browseItem.canPush()
				&& !itemPushed) {
				browseStack.push(browseItem.getSCUri());
				Welratra.SCLib.Interop.SCIBrowseDataSource datasource = browseStack.getTopDataSource();
				this.Update(datasource);
				itemPushed = true;
			}

		}

		protected Welratra.SCLib.Interop.SCIBrowseDataSource TopDataSource {
			get;
			private set;
		}

		public void SetTopDataSource(Welratra.SCLib.Interop.SCIBrowseDataSource dataSource) {
			// OnTopDataSourceUpdated runs even when the same source is set again, so subclasses
			// rebuild from it.
			if (this.TopDataSource != dataSource) {
				this.TopDataSource = dataSource;
			}
			this.OnTopDataSourceUpdated();
		}

		protected virtual void BrowseChanged(object sender, BrowseDataSourceEventArgs e) {
		}

		protected virtual void OnTopDataSourceUpdated() {
		}

		/// <summary>
		/// Its result becomes IsModelValid at the end of Update; the default reports valid.
		/// </summary>
		protected virtual bool OnItemUpdated() {
			return true;
		}
	}
}
