/*
 * Holds an image key and a scale factor, and loads the matching artwork the first time Artwork is
 * read. The lookup goes through the shared artwork finder, which is given the FrameworkElement
 * passed to the constructor. Each property raises a change notification only when its value
 * actually changes.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using System.Windows;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.SCLib.Resources;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardArtworkImageComponent : WizardComponent
    {
        /// <summary>
        /// This element is passed to the artwork finder on every lookup.
        /// </summary>
        private FrameworkElement resourceFinder;

        public WizardArtworkImageComponent(FrameworkElement resourceFinder)
        {
            this.resourceFinder = resourceFinder;
        }

        private string imageKey;
        public string ImageKey
        {
            get { return imageKey; }
            set
            {
                if (imageKey != value)
                {
                    imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }

        private double scaleFactor = 1;
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set
            {
                if (scaleFactor != value)
                {
                    scaleFactor = value;
                    OnPropertyChanged("ScaleFactor");
                }
            }
        }

        private BrowseArtItem artwork;
        public BrowseArtItem Artwork
        {
            get
            {
                // The lookup runs only while artwork is null. If the finder returns null, every
                // later read tries again.
                if (imageKey != null && artwork == null)
                {
                    DownloadArt(SCIBrowseItem.SCAlbumArtType.ART_URL, imageKey);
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
            // The result goes through the Artwork setter, so a read that triggers a lookup also
            // raises the Artwork change notification.
            this.Artwork = Listener.Singleton.Root.ArtworkFinder.FindBrowseArt(artType, artSCUri, resourceFinder);
        }
    }
}
