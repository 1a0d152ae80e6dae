/*
 * Holds an artwork image for a wizard page, identified by a key and loaded lazily. Reading Artwork
 * while a key is set and no artwork is held asks the root listener's artwork finder for it,
 * passing the element given at construction. Key, scale and artwork changes are announced to
 * bindings.
 */
using System.Windows;
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardArtworkImageComponent : WizardComponent
    {
        /// <summary>
        /// Handed unchanged to FindBrowseArt on each fetch.
        /// </summary>
        private FrameworkElement resourceFinder;
        public WizardArtworkImageComponent(FrameworkElement resourceFinder)
        {
            this.resourceFinder = resourceFinder;
        }

        private string imageKey = null;
        public string ImageKey
        {
            get
            {
                return imageKey;
            }
            set
            {
                if (imageKey != value)
                {
                    imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }

        private double scaleFactor = 1.0;
        public double ScaleFactor
        {
            get
            {
                return scaleFactor;
            }
            set
            {
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    OnPropertyChanged("ScaleFactor");
                }
            }
        }

        BrowseArtItem artwork = null;
        public BrowseArtItem Artwork
        {
            get {
                // The first read with a key starts the fetch, and its result is announced through
                // the Artwork setter. If the finder returns null, every later read tries again.
                // Once artwork is held, changing ImageKey does not fetch new artwork.
                if (imageKey != null && artwork == null) {
                    DownloadArt (SCIBrowseItem.SCAlbumArtType.ART_URL, imageKey);
                }

                return artwork;
            }
            set
            {
                if (artwork != value)
                {
                    artwork = value;
                    OnPropertyChanged("Artwork");
                }
            }
        }

        private void DownloadArt(SCIBrowseItem.SCAlbumArtType artType, string artSCUri)
        {
            Artwork = Listener.Singleton.Root.ArtworkFinder.FindBrowseArt(artType, artSCUri, resourceFinder);
        }
    }
}
