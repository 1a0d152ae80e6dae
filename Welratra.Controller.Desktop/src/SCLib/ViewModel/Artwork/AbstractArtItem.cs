namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork {
using System.Windows.Media;

using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;


/// <summary>
/// Album art item base class.
/// </summary>
public abstract class AbstractArtItem : System.ComponentModel.INotifyPropertyChanged {
	// the underlying Interop data
	private ArtworkDataEventSink artworkData;

	// the actual Artwork
	private ImageSource artwork;

	// whether we should show the "miss" icon
	private bool cacheMiss;

	// what type of art this was
	private SCIBrowseItem.SCAlbumArtType artType;

	// what url this art came from
	private string artUrl;

	/// <summary>
	/// When the URL is not a PNG or JPEG, no thumbnail will be downloaded and isn't cached; UI should use this flag and the
	/// <see cref="Material.Extensions.AlbumArt.DownloadFailedImageBrush"/>
	/// to show a placeholder instead of the default Music Library Icon
	/// </summary>
	private bool downloadFailed;

	protected AbstractArtItem() {
	}

	#region Initialization

	/// <summary>
	/// Called from the artwork handler while the download has not finished yet.
	/// </summary>
	protected abstract void ArtworkDownloadStillWorking();
	protected abstract void ArtworkDownloadFailed();

	/// <summary>
	/// Starts loading album art and filling in the other information.  This should be called immediately
	/// after constructing this AbstractArtItem object to fill in the information.  Listeners subscribed
	/// to the PropertyChanged events are free to finish initialization of this AbstractArtItem.  This
	/// function needs to be public so that the album art can be refreshed after the SCIArtworkCacheMissSender
	/// has finished downloading missing artwork.
	/// </summary>
	/// <param name="artworkData">The Interop pointer we should use to load the album art.</param>
	/// <param name="initialArtwork">The image to display while loading the album art.</param>
	/// <param name="artType">The type of the album art.</param>
	/// <param name="artUrl">The URL at which the album art is stored.</param>
	protected void Initialize(ArtworkDataEventSink artworkData, ImageSource initialArtwork,
			SCIBrowseItem.SCAlbumArtType artType, string artUrl) {
		// A reused item first detaches from its previous artwork data, so events from an old
		// request can no longer change this item.
		CancelDownloads();

		// note that the following needs to be called before "artworkData" is subscribed to below
		// since the call to artworkData.subscribe is likely to immediately fire artworkData_ArtworkChanged.
		Artwork = initialArtwork;
		CacheMiss = false;
		DownloadFailed = false;

		this.artworkData = artworkData;
		// With null artworkData nothing is loaded and Artwork stays at initialArtwork.
		if (this.artworkData != null) {
			this.artworkData.ArtworkDataChanged.Event += artworkData_ArtworkChanged;
		}

		// HasArtworkChanged compares against these stored values.
		this.artType = artType;
		this.artUrl = artUrl;
	}

	#endregion Initialization

	#region Public Properties

	/// <summary>
	/// The album art to display.  May be a placeholder image while the real thumbnail is downloaded.
	/// </summary>
	public ImageSource Artwork {
		get {
			return artwork;
		}
		protected set {
			// Reference comparison: assigning the same image again raises no PropertyChanged.
			if (artwork != value) {
				artwork = value;
				OnPropertyChanged("Artwork");
			}
		}
	}

	/// <summary>
	/// If true, the cache miss icon should be displayed.
	/// </summary>
	public bool CacheMiss {
		get {
			return cacheMiss;
		}
		set {
			if (cacheMiss != value) {
				cacheMiss = value;
				OnPropertyChanged("CacheMiss");
			}
		}
	}

	/// <summary>
	/// Indicates if all the album art in this item should be considered is out of date. This function should generally be called
	/// immediately after retrieving this AbstractArtItem from cache, before calling Initialize.
	/// </summary>
	public bool HasArtworkChanged(SCIBrowseItem.SCAlbumArtType newArtType, string newArtUrl) {
		// Example: the same type with URL "a" before and "b" now returns true. Two null URLs count
		// as equal.
		if (newArtType != artType) {
			return true;
		}
		if (newArtUrl != artUrl) {
			return true;
		}
		return false;
	}

	#endregion Public Properties

	#region Cleanup

	/// <summary>
	/// Subclasses should override this and stop responding to album art built callbacks, then call this
	/// function to cancel the downloads.
	/// </summary>
	public void CancelDownloads() {
		// nothing more to do with this item; stop listening to artworkData
		if (artworkData != null) {
			// artworkData is cleared, so calling this again does nothing.
			artworkData.ArtworkDataChanged.Event -= artworkData_ArtworkChanged;
			artworkData = null;
		}
	}

	/// <summary>
	/// When the URL is not a PNG or JPEG, no thumbnail will be downloaded and isn't cached; UI should use this flag and the
	/// <see cref="Material.Extensions.AlbumArt.DownloadFailedImageBrush"/>
	/// to show a placeholder instead of the default Music Library Icon
	/// </summary>
	public bool DownloadFailed {
		get {
			return downloadFailed;
		}
		set {
			if (downloadFailed != value) {
				downloadFailed = value;
				OnPropertyChanged("DownloadFailed");
			}
		}
	}

	#endregion Cleanup

	#region Private Functions

	/// <summary>
	/// Fires when the artwork is completed building.
	/// </summary>
	private void artworkData_ArtworkChanged(object sender, ArtworkDataEventArgs e) {
		// shows a "cache miss" icon if cache misses are enabled
		CacheMiss = e.CacheMiss;

		// if we're working properly, otherwise we're done
		if (e.AlbumArt == null) {
			// Null art while still working means keep waiting. Null art after work has stopped is
			// final, and no retry is made.
			if (e.StillWorking) {
				ArtworkDownloadStillWorking();
			} else {
				// there is no more album art to load, so do something about the old-looking thing
				LogManager.Logger.LogWarning(m => m("Failed to download album art: {0}", e.Url));

				// update the flag - no more attempts will be made to download
				DownloadFailed = true;

				// process a specific implementation of the download failure handling
				ArtworkDownloadFailed();
			}
		} else {
			// new album art loaded!
			this.Artwork = e.AlbumArt;

			// process a specific implementation of the download success handling
			ArtworkDownloadSucceeded();
		}

		// The handler is attached only while artworkData is set, so it is non-null here. After the
		// final event the item stops listening.
		if (!e.StillWorking) {
			// nothing more to do with this item; stop listening to artworkData
			artworkData.ArtworkDataChanged.Event -= artworkData_ArtworkChanged;
			artworkData = null;
		}
	}

	protected virtual void ArtworkDownloadSucceeded() {
		// Only raw URL art ensures the cache. Other art types skip it.
		if (artType == SCIBrowseItem.SCAlbumArtType.ART_URL) {
			// ensure that the cache exists, ignore any errors if it doesn't
			FileSystem.EnsureCache();
		}
	}

	public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

	protected void OnPropertyChanged(string propertyName) {
		// With no subscribers, nothing is raised.
		if (PropertyChanged != null) {
			PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
	}

	#endregion Private Functions
}
}
