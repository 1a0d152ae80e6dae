/*
 * Row whose LinkText mirrors the browse item's secondary title on each change report; a null
 * report is skipped, including the base handling.
 */
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu {
	class LinkItem : SettingsItem {
		private string linkText;

		public LinkItem() {
		}

		public string LinkText {
			get {
				return this.linkText;
			}
		}

		protected override void OnItemChanged(BrowseItemEventArgs e) {
			if (e == null) {
				return;
			}
			this.linkText = e.SecondaryTitle;
			OnPropertyChanged("LinkText");
			base.OnItemChanged(e);
		}
	}
}
