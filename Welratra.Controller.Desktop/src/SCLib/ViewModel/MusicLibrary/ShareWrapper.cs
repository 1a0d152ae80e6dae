/*
 * Wraps an SCIShare for a share list, resolving its name, path and kind. For a locally managed
 * path, the local path comes from the ShareTracker record. That share is typed MyMusic when the
 * path matches the user's Music folder, ignoring case, and Local otherwise. Any other path is kept
 * as given and typed Remote. Two wrappers are equal when Name and Path match.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary {
using System.Diagnostics.Contracts;
using System.Windows.Media.Imaging;

using Welratra.SCLib.Interop;

public class ShareWrapper : IShareListItem {
	public SCIShare Share { get; set; }

	/// <summary>
	/// The share name.
	/// </summary>
	public string Name { get; private set; }

	/// <summary>
	/// The share path.
	/// </summary>
	public string Path { get; private set; }

	public override bool Equals(object obj) {
		if (obj == null) {
			return false;
		}
		ShareWrapper other = obj as ShareWrapper;
		if (other == null) {
			return false;
		}
		return other.Name == Name && other.Path == Path;
	}

	public override int GetHashCode() {
		// Hashes whichever one field is non-null, and returns 0 when both or neither are set.
		// Equal wrappers share Name and Path, so they always hash alike.
		if (Name == null && Path != null) {
			return Path.GetHashCode();
		} else if (Name != null && Path == null) {
			return Name.GetHashCode();
		} else {
			return 0;
		}
	}

	public ShareListItemType Type { get; set; }
	public BitmapImage Icon { get; set; }

	public ShareWrapper(SCIShare share) {
		Share = share;
		Name = Share.getName();
		var path = Share.getPath();
		if (path != null && ShareTracker.Singleton.IsLocallyManaged(path)) {
			var shareRecord = ShareTracker.Singleton.ShareForPath(path);
			// With no tracker record, Path stays null and Type keeps its default.
			if (shareRecord != null) {
				Path = shareRecord.LocalPath;
				if (System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic).Equals(Path,
						System.StringComparison.CurrentCultureIgnoreCase)) {
					Type = ShareListItemType.MyMusic;
				} else {
					Type = ShareListItemType.Local;
				}
			}
		} else {
			Path = path;
			Type = ShareListItemType.Remote;
		}
	}

	[ContractInvariantMethod]
	private void ContractInvariants() {
		Contract.Invariant(Share != null);
	}
}
}
