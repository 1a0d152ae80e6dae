namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork {
using System.Windows.Media;

using Welratra.SCLib.Interop;

/// <summary>
/// This class provides added initialization on top of AbstractArtItem.  Whereas the base class generically loads artwork,
/// this class does special processing for album artwork done by its recycler.  This class can either be used directly or
/// via <see cref="AlbumArtRecycler"/>.
/// </summary>
/// <seealso cref="AlbumArtPlaybackQueueItem"/>
public class AlbumArtItem : AbstractArtItem {
	// the default artwork displayed when there is no album art loaded yet or the artwork failed to load
	// This is a smaller version than Material.Extensions.AlbumArt.MusicIconPlaceholder/GroupMusicIconPlaceholder and is
	// intended for cases where only a single item will be displayed or only a small number of items will be displayed.
	private ImageSource placeholderArtwork;

	// the ArtworkData of the next item; this will be the one that gets recycled next so we avoid recycling anything
	// recyled too recently
	private ArtworkDataEventSink nextArtworkData;

	/// <summary>
	/// Starts loading album art and filling in the other information.  This should be called immediately
	/// after constructing this AbstractArtItem object to fill in the information.  Listeners subscribed
	/// to the PropertyChanged events are free to finish initialization of this AbstractArtItem.  This
	/// function needs to be public so that the album art can be refreshed after the SCIArtworkCacheMissSender
	/// has finished downloading missing artwork.
	/// </summary>
	/// <param name="artworkData"> The Interop pointer we should use to load the album art. </param>
	/// <param name="placeholderArtwork"> The default artwork when there is no chached artwork and the artwork is still loading. </param>
	/// <param name="previousItem"> This is provided so we can recycle this item before doing anything else. </param>
	/// <param name="nextArtworkData">The artwork data for the next item that will be recycled; we try to avoid recycling this one.</param>
	/// <param name="artType">The type of the album art.</param>
	/// <param name="artUrl">The URL at which the album art is stored.</param>
    public void Initialize(ArtworkDataEventSink artworkData, ImageSource placeholderArtwork, AlbumArtItem previousItem,
			ArtworkDataEventSink nextArtworkData, SCIBrowseItem.SCAlbumArtType artType, string artUrl) {
		// Starting image precedence: placeholder if there is no pending download, otherwise the
		// previous item's artwork, otherwise the placeholder.
		ImageSource cachedArtwork = null;

		this.placeholderArtwork = placeholderArtwork;

		// cancel listening to the previous item's artwork
		if (this.nextArtworkData != null) {
			// The handler is detached before nextArtworkData is replaced, so the old sink stops
			// calling into this item.
			this.nextArtworkData.ArtworkDataChanged.Event -= NextArtworkDataChanged_Event;
		}
		this.nextArtworkData = nextArtworkData;

		// if there is no pending download, we should use the placeholder artwork if there is no cached artwork
		if (artworkData == null) {
			// With nothing to download, the placeholder takes priority over the previous item's
			// image.
			cachedArtwork = this.placeholderArtwork;
		}

		// first make sure the previous item is available to the recycler
		if (previousItem != null && cachedArtwork == null) {
			// Reusing the previous item's image keeps it on screen while the new download runs.
			cachedArtwork = previousItem.Artwork;
		}
		// The previous item is recycled whether or not its artwork was used, but only after its
		// Artwork has been read.
		if (previousItem != null) {
			Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(previousItem);
		}

		// failing the pending download and cached artwork, use the placeholder
		if (cachedArtwork == null) {
			// previousItem.Artwork may itself be null.
			cachedArtwork = this.placeholderArtwork;
		}

		// we want to make sure the next item will still be next in line
		if (this.nextArtworkData != null) {
			this.nextArtworkData.ArtworkDataChanged.Event += NextArtworkDataChanged_Event;
		}

		// The base Initialize cancels this item's own earlier download before attaching to
		// artworkData.
		Initialize(artworkData, cachedArtwork, artType, artUrl);
	}

	/// <summary>
	/// An unfinished download and a failed download both show the placeholder.
	/// </summary>
	protected override void ArtworkDownloadStillWorking() {
		Artwork = placeholderArtwork;
	}

	protected override void ArtworkDownloadFailed() {
		Artwork = placeholderArtwork;
	}

	/// <summary>
	/// When the data source for the next item is invoked, we want to clear the assignment and event delegate to allow the
	/// next item to be recycled.
	/// </summary>
	private void NextArtworkDataChanged_Event(object sender, ArtworkDataEventArgs e) {
		// Once the next item's data has finished, this item stops tracking it.
		if (!e.StillWorking) {
			// nothing more to do with this item; stop listening to artworkData
			nextArtworkData.ArtworkDataChanged.Event -= NextArtworkDataChanged_Event;
			nextArtworkData = null;
		}
	}
}
}
