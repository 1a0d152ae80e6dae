namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork {
using System.Windows.Media;

using Welratra.SCLib.Interop;

/// <summary>
/// Artwork of a browse item or of a logo found by browse URI. It shows its placeholder while the
/// download is still working and when it failed.
/// </summary>
public class BrowseArtItem : AbstractArtItem {
	// shown until the artwork is loaded, and when loading failed
	private ImageSource placeholderArtwork;

	public void Initialize(ArtworkDataEventSink artworkData, ImageSource placeholderArtwork,
			SCIBrowseItem.SCAlbumArtType artType, string artUrl) {
		this.placeholderArtwork = placeholderArtwork;
		Initialize(artworkData, placeholderArtwork, artType, artUrl);
	}

	protected override void ArtworkDownloadStillWorking() {
		Artwork = placeholderArtwork;
	}

	protected override void ArtworkDownloadFailed() {
		Artwork = placeholderArtwork;
	}
}
}
