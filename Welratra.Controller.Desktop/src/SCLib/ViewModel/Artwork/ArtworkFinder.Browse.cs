using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    /// <summary>
    /// Art found by its URI (a service's logo, a wizard page's picture): requested from the album
    /// art cache and shown by a BrowseArtItem, with the placeholder until it is there.
    /// </summary>
    public partial class ArtworkFinder
    {
        public BrowseArtItem FindBrowseArt(SCIBrowseItem.SCAlbumArtType artType, string artUri, FrameworkElement resourceFinder)
        {
            SCIArtworkCache cache = this.AlbumArtCache;
            SCIArtworkData artworkData = cache != null && !string.IsNullOrEmpty(artUri) ? cache.requestArtwork(artUri, artType) : null;
            BrowseArtItem item = new BrowseArtItem();
            item.Initialize(artworkData != null ? new ArtworkDataEventSink(artworkData) : null,
                this.FindPlaceholderImageSource(resourceFinder), artType, artUri);
            return item;
        }
    }
}
