/*
 * Wraps an SCIShare as a share list item, reading its name and path once, in the constructor.
 * Paths that the ShareTracker manages locally take the tracker's local path and become MyMusic or
 * Local. All other paths are kept as given and marked Remote. Equality depends only on Name and
 * Path.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
	public class ShareWrapper : IShareListItem
	{
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
		public ShareWrapper(Welratra.SCLib.Interop.SCIShare share)
		{
			Share = share;
			Name = Share.getName();
			string path = Share.getPath();

			//Check if the share is on the device.
			if (path != null && ShareTracker.Singleton.IsLocallyManaged(path))
			{
				ShareRecord sr = ShareTracker.Singleton.ShareForPath(path);
				if (sr != null)
				{
					Path = sr.LocalPath;
					//If the share is My Music set the type as such.
					if (System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyMusic).Equals(Path, System.StringComparison.CurrentCultureIgnoreCase))
					{
						Type = MusicLibrary.ShareListItemType.MyMusic;
					}
					else
					{
						Type = MusicLibrary.ShareListItemType.Local;
					}
				}
			}
			else
			{
				Path = path;
				Type = MusicLibrary.ShareListItemType.Remote;
			}
		}

        public Welratra.SCLib.Interop.SCIShare Share { get; set; }
        public string Name { get; private set; }
		public string Path { get; private set; }

		#region IShareListItem Members
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}

			ShareWrapper share = obj as ShareWrapper;
			if (share == null)
			{
				return false;
			}

			// Share, Type and Icon play no part, so two wrappers of different shares with the same
			// name and path are equal.
			return share.Name == Name && share.Path == Path;
		}

		public override int GetHashCode()
		{
			// Hashes only when exactly one of Name and Path is set; every other case returns 0,
			// which still gives equal wrappers equal hashes.
			if (Name == null && Path != null)
			{
				return Path.GetHashCode();
			}

			if (Name != null && Path == null)
			{
				return Name.GetHashCode();
			}

			return 0;
		}

        public MusicLibrary.ShareListItemType Type { get; set; }
		public System.Windows.Media.Imaging.BitmapImage Icon { get; set; }
		#endregion // IShareListItem Members
	}
}
