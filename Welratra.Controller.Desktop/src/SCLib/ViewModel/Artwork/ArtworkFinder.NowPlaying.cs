using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    /// <summary>
    /// The album art and now playing button images: requested from the library's artwork cache and
    /// shown by AlbumArtItems, which show the placeholder until the art is there (or for good, when
    /// there is none). A recycled item stops listening to its download.
    /// </summary>
    public partial class ArtworkFinder
    {
        private const uint AlbumArtCacheId = 1;
        private const uint AlbumArtSize = 512;
        private const uint AlbumArtCacheBytes = 16 * 1024 * 1024;

        private static ImageSource placeholder;
        private SCIArtworkCache albumArtCache;

        /// <summary>
        /// The cache the album art is requested from, set up on first use; null while the library
        /// has no artwork cache manager.
        /// </summary>
        private SCIArtworkCache AlbumArtCache
        {
            get
            {
                if (this.albumArtCache == null)
                {
                    SCIArtworkCacheManager manager = this.system.QueryInterface<SCIArtworkCacheManager>();
                    if (manager != null)
                    {
                        this.albumArtCache = manager.getArtworkCache(AlbumArtCacheId)
                            ?? manager.setUpNewArtworkCache(AlbumArtCacheId, AlbumArtSize, AlbumArtCacheBytes);
                    }
                }
                return this.albumArtCache;
            }
        }

        /// <summary>
        /// The art of what the source plays. The previous item's art stays on show until the new
        /// art is there; with nextTrack the next track's art is fetched ahead too.
        /// </summary>
        public AlbumArtItem FindAlbumArt(SCINowPlayingSource source, FrameworkElement resourceFinder, AlbumArtItem previousItem, bool nextTrack)
        {
            AlbumArtItem item = new AlbumArtItem();
            ArtworkDataEventSink nextArtworkData = nextTrack ? this.RequestArtwork(source.getNextAlbumArt(AlbumArtSize)) : null;
            item.Initialize(this.RequestArtwork(source.getAlbumArt(AlbumArtSize)), this.FindPlaceholderImageSource(resourceFinder),
                previousItem, nextArtworkData, SCIBrowseItem.SCAlbumArtType.ART_URL, source.getAlbumArtURL());
            return item;
        }

        public void RecycleAlbumArtItem(AlbumArtItem item)
        {
            if (item != null)
            {
                item.CancelDownloads();
            }
        }

        /// <summary>
        /// The image of a rating button, as the ratings give it.
        /// </summary>
        public AbstractArtItem FindNowPlayingButton(SCINowPlayingRatings ratings, int index, FrameworkElement resourceFinder)
        {
            AlbumArtItem item = new AlbumArtItem();
            item.Initialize(this.RequestArtwork(ratings.getRatingImage(index)), this.FindPlaceholderImageSource(resourceFinder),
                null, null, ratings.getRatingImageType(index), ratings.getRatingImageURL(index));
            return item;
        }

        /// <summary>
        /// The library has no image for the night sound setting: the button shows the placeholder
        /// and its text.
        /// </summary>
        public AbstractArtItem FindNightModeButton(bool isOn, FrameworkElement resourceFinder)
        {
            return this.PlaceholderItem(resourceFinder);
        }

        /// <summary>
        /// The library has no image for the speech enhancement setting: the button shows the
        /// placeholder and its text.
        /// </summary>
        public AbstractArtItem FindTVDialogButton(bool isOn, FrameworkElement resourceFinder)
        {
            return this.PlaceholderItem(resourceFinder);
        }

        public void RecycleNowPlayingButtonArtItem(AbstractArtItem item)
        {
            if (item != null)
            {
                item.CancelDownloads();
            }
        }

        /// <summary>
        /// The art shown while there is none: a blank image.
        /// </summary>
        public ImageSource FindPlaceholderImageSource(FrameworkElement element)
        {
            if (placeholder == null)
            {
                BitmapSource blank = BitmapSource.Create(1, 1, 96, 96, PixelFormats.Bgra32, null, new byte[4], 4);
                blank.Freeze();
                placeholder = blank;
            }
            return placeholder;
        }

        private AlbumArtItem PlaceholderItem(FrameworkElement resourceFinder)
        {
            AlbumArtItem item = new AlbumArtItem();
            item.Initialize(null, this.FindPlaceholderImageSource(resourceFinder), null, null, SCIBrowseItem.SCAlbumArtType.ART_NONE, null);
            return item;
        }

        private ArtworkDataEventSink RequestArtwork(SCImageResource image)
        {
            SCIArtworkCache cache = this.AlbumArtCache;
            if (cache == null || image == null)
            {
                return null;
            }
            SCIArtworkData artworkData = cache.requestArtwork(image);
            return artworkData != null ? new ArtworkDataEventSink(artworkData) : null;
        }
    }
}
