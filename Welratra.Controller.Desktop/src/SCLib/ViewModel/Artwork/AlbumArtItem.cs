/*
 * Album art view model that picks its starting image from a placeholder or from a previous item it
 * replaces. It falls back to the placeholder whenever the download is still running or fails. It
 * also listens to a second sink, nextArtworkData, only to detach from it once that sink is done.
 * IsPlaceholder tracks whether the image shown is the placeholder.
 */
using System.Windows.Media;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    public class AlbumArtItem : AbstractArtItem
    {
        private ImageSource placeholderArtwork;

        private ArtworkDataEventSink nextArtworkData;

        private bool isPlaceholder;

        public void Initialize(ArtworkDataEventSink artworkData, ImageSource placeholderArtwork, AlbumArtItem previousItem, ArtworkDataEventSink nextArtworkData, SCIBrowseItem.SCAlbumArtType artType, string artUrl)
        {
            IsPlaceholder = false;

            ImageSource initialArtwork = null;

            this.placeholderArtwork = placeholderArtwork;

            // Detach from the earlier next-sink before replacing it, so reusing this item does not
            // leave old handlers attached.
            if (this.nextArtworkData != null)
            {
                this.nextArtworkData.ArtworkDataChanged.Event -= new System.EventHandler<ArtworkDataEventArgs>(NextArtworkDataChanged_Event);
            }
            this.nextArtworkData = nextArtworkData;

            // Initial image rule: with no sink, use the placeholder; otherwise reuse the previous
            // item's image and placeholder flag; if that yields nothing, use the placeholder. For
            // example, with a sink and a previous item showing real art, the item starts with that
            // art and IsPlaceholder false.
            if (artworkData == null)
            {
                initialArtwork = this.placeholderArtwork;
                IsPlaceholder = true;
            }

            if (previousItem != null && initialArtwork == null)
            {
                // The previous item's state is read before that item is handed back for recycling
                // below.
                initialArtwork = previousItem.Artwork;
                IsPlaceholder = previousItem.IsPlaceholder;
            }

            if (previousItem != null)
            {
                Listener.Singleton.Root.ArtworkFinder.RecycleAlbumArtItem(previousItem);
            }

            if (initialArtwork == null)
            {
                initialArtwork = this.placeholderArtwork;
                IsPlaceholder = true;
            }

            if (this.nextArtworkData != null)
            {
                this.nextArtworkData.ArtworkDataChanged.Event += new System.EventHandler<ArtworkDataEventArgs>(NextArtworkDataChanged_Event);
            }

            base.Initialize(artworkData, initialArtwork, artType, artUrl);
        }
        protected override void ArtworkDownloadStillWorking()
        {
            // Replaces whatever initial image was shown, including art taken over from a previous
            // item.
            Artwork = placeholderArtwork;
            IsPlaceholder = true;
        }
        protected override void ArtworkDownloadFailed()
        {
            Artwork = placeholderArtwork;
            IsPlaceholder = true;
        }
        protected override void ArtworkDownloadSucceeded()
        {
            // The image itself has already been set by the base event handler; only the flag is
            // cleared here.
            IsPlaceholder = false;
            base.ArtworkDownloadSucceeded();  // perform base class processing on success                    
        }
        private void NextArtworkDataChanged_Event(object sender, ArtworkDataEventArgs e)
        {
            // only remove the event handler when we have everything we can get
            if (!e.StillWorking)
            {
                nextArtworkData.ArtworkDataChanged.Event -= new System.EventHandler<ArtworkDataEventArgs>(NextArtworkDataChanged_Event);
                nextArtworkData = null;                
            }
        }
        public bool IsPlaceholder
        {
            get
            {
                return isPlaceholder;
            }
            set
            {
                if (isPlaceholder != value)
                {
                    isPlaceholder = value;
                    OnPropertyChanged("IsPlaceholder");
                }
            }
        }
    }
}
