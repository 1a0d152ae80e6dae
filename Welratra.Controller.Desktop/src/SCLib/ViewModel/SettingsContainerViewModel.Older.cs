using System;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel {

	/// <summary>
	/// The EventArgs for a PlayStateChanged event.
	/// </summary>
	public class PlayStateEventArgs : EventArgs {
		/// <summary>
		/// The new play state.
		/// </summary>
		public PlayState State {
			get;
			set;
		}
	}

	/// <summary>
	/// A convenience base class for the view model classes that correspond to the top level
	/// container for a settings menu.
	/// </summary>
	public abstract partial class SettingsContainerViewModel :
		AbstractViewModel<Welratra.SCLib.Interop.SCIHousehold> {
		private SettingsViewModel settingsVM;
		private bool initialized;
		private bool tabSelected;
		private Welratra.SCLib.Interop.SCIHousehold household;
		private System.Windows.Visibility visibility;

		/// <summary>
		/// Constructor taking <see cref="SettingsViewModel" />.
		/// </summary>
		/// <param name="settingsVM">The <see cref="SettingsViewModel" />.</param>
		public SettingsContainerViewModel(SettingsViewModel settingsVM) {
			this.settingsVM = settingsVM;
		}

		/// <summary>
		/// The browse URI to be used for browsing the house data tree for this settings view model.
		/// </summary>
		public abstract string BaseBrowseSCUri {
			get;
		}

		/// <summary>
		/// React to an update to the Household settings container.
		/// </summary>
		protected void OnUpdated() {
			// Only containers already loaded or whose tab is showing reload on a new household; a
			// hidden, never-shown container waits until its tab is first selected.
			if (initialized ||
				tabSelected) {
				Initialize();
			}
		}

		/// <summary>
		/// Initialize the container.
		/// </summary>
		protected void Initialize() {
			// Without a household there is nothing to load, and initialized stays false so the
			// next selection or update tries again.
			if (household != null) {
				// The prior validity is kept so that a load started from Update, which has already
				// cleared it, does not flip the model valid early.
				bool valid = IsModelValid;

				// Disable validation while loading.
				IsModelValid = false;

				// Load the TabItems
				OnInitialized();

				// Restore validation.
				IsModelValid = valid;
				initialized = true;
			}
		}

		/// <summary>
		/// Called when the tab item is shown.
		/// </summary>
		public bool TabSelected {
			get {
				return this.tabSelected;
			}
			set {
				// Re-setting the same value neither reinitializes nor refreshes, but the reopen
				// parameter below is stashed on every set.
				if (this.tabSelected != value) {
					this.tabSelected = value;
					OnPropertyChanged("TabSelected");

					// Initialize the view model the first time we get shown.
					if (this.tabSelected) {
						if (!initialized) {
							Initialize();
						} else {
							//we should only call ForceRefreshIfNeeded if we're previously initialized
							this.ForceRefreshIfNeeded();
						}
					}
				}

				// Stash this reopening parameter if not null.
				if (this.settingsVM != null) {
					// This runs on every set, including deselection and no-change sets.
					this.settingsVM.StashReopenParameter();
				}
			}
		}

		/// <summary>
		/// This method is virtual and needs to be overridden in subclasses that should be refreshed
		/// when switching tabs to them.
		/// 
		/// In this class, it's a no-op.
		/// </summary>
		protected virtual void ForceRefreshIfNeeded() {
		}

		/// <summary>
		/// The <see cref="Welratra.SCLib.Interop.SCIHousehold" />.
		/// </summary>
		protected Welratra.SCLib.Interop.SCIHousehold Household {
			get {
				return household;
			}
		}

		/// <summary>
		/// Update the view model with the specified household settings container.
		/// </summary>
		/// <param name="model">Household settings container.</param>
		public override void Update(Welratra.SCLib.Interop.SCIHousehold model) {
			if (model == null) {
				Invalidate();
				return;
			}
			// The same household instance is ignored, so repeated updates with one model do not
			// reload the tabs.
			if (household != model) {
				IsModelValid = false;
				household = model;
				OnUpdated();
				IsModelValid = true;
			}
		}

		/// <summary>
		/// Invalidate the view model.
		/// </summary>
		public override void Invalidate() {
			// initialized is kept, so a later Update reloads at once even if the tab is not
			// selected.
			IsModelValid = false;
			household = null;
		}

		/// <summary>
		/// Visibility indicates whether container is visible when the tabs are visible.
		/// 
		/// Visible to the user by default.
		/// </summary>
		public Visibility Visibility {
			get {
				return this.visibility;
			}
			set {
				if (this.visibility != value) {
					this.visibility = value;
					OnPropertyChanged("Visibility");
				}
			}
		}
	}
}
