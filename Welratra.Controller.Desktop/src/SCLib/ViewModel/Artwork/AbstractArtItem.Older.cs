/*
 * Base for artwork view models that start from an initial image and swap in downloaded art when an
 * artwork sink reports it. Initialize detaches any earlier sink, resets the cache-miss and failure
 * flags and subscribes to the new sink. Each sink event updates CacheMiss and then either installs
 * the image or calls the subclass hook for the still-working or failed state. Once a sink reports
 * it is no longer working, the handler detaches itself, just as CancelDownloads does. Artwork,
 * CacheMiss and DownloadFailed raise PropertyChanged only when their value changes.
 */
using System;
using System.ComponentModel;
using System.Windows.Media;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{
    public abstract class AbstractArtItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Sink currently being listened to; null when nothing is pending.
        /// </summary>
        private ArtworkDataEventSink artworkData;

        private ImageSource artwork;

        private bool cacheMiss;

        /// <summary>
        /// Art type and URL of the current request, kept for HasArtworkChanged and for the handling
        /// after a successful download.
        /// </summary>
        private SCIBrowseItem.SCAlbumArtType artType;
        private string artUrl;

        private bool downloadFailed;

        protected abstract void ArtworkDownloadStillWorking();
        protected abstract void ArtworkDownloadFailed();

        protected void Initialize(ArtworkDataEventSink artworkData, ImageSource initialArtwork, SCIBrowseItem.SCAlbumArtType artType, string artUrl)
        {
            // Detach from any previous sink first so a late event from it cannot overwrite the new
            // artwork.
            CancelDownloads();

            this.Artwork = initialArtwork;
            CacheMiss = false;
            DownloadFailed = false;
            this.artworkData = artworkData;
            if (this.artworkData != null)
            {
                this.artworkData.ArtworkDataChanged.Event += new EventHandler<ArtworkDataEventArgs>(ArtworkDataChanged_Event);
            }

            this.artType = artType;
            this.artUrl = artUrl;
        }

        public ImageSource Artwork
        {
            get
            {
                return artwork;
            }
            protected set
            {
                if (artwork != value)
                {
                    artwork = value;
                    OnPropertyChanged("Artwork");
                }
            }
        }

        public bool CacheMiss
        {
            get
            {
                return cacheMiss;
            }
            set
            {
                if (cacheMiss != value)
                {
                    cacheMiss = value;
                    OnPropertyChanged("CacheMiss");
                }
            }
        }

        public bool HasArtworkChanged(SCIBrowseItem.SCAlbumArtType newArtType, string newArtUrl)
        {
            // Returns true if either the art type or the URL differs; string inequality compares
            // contents, so an equal URL held in a different string instance counts as unchanged.
            if (newArtType != this.artType)
            {
                return true;
            }
            if (newArtUrl != this.artUrl)
            {
                return true;
            }
            return false;
        }

        public void CancelDownloads()
        {
            if (artworkData != null)
            {
                // A new delegate with the same target and method compares equal to the one added
                // in Initialize, so this removes it.
                artworkData.ArtworkDataChanged.Event -= new EventHandler<ArtworkDataEventArgs>(ArtworkDataChanged_Event);
                artworkData = null;
            }
        }

        public bool DownloadFailed
        {
            get
            {
                return downloadFailed;
            }
            set
            {
                if (downloadFailed != value)
                {
                    downloadFailed = value;
                    OnPropertyChanged("DownloadFailed");
                }
            }
        }

        private void ArtworkDataChanged_Event(object sender, ArtworkDataEventArgs e)
        {
            // CacheMiss is taken from every event, including intermediate ones.
            CacheMiss = e.CacheMiss;
            // No image yet: either loading continues and the subclass shows its interim state, or
            // loading has ended without art and is logged and flagged as failed.
            if (null == e.AlbumArt)
            {
                if (e.StillWorking)
                {
                    ArtworkDownloadStillWorking();
                }
                else
                {
                    LogManager.Logger.LogWarning(m => m("Failed to download album art: {0}", e.Url));
                    DownloadFailed = true;
                    ArtworkDownloadFailed();
                }
            }
            else
            {
                Artwork = e.AlbumArt;
                ArtworkDownloadSucceeded();
            }

            // only remove the event handler when we have everything we can get
            if (!e.StillWorking)
            {
                artworkData.ArtworkDataChanged.Event -= new EventHandler<ArtworkDataEventArgs>(ArtworkDataChanged_Event);
                artworkData = null;
            }
        }
        protected virtual void ArtworkDownloadSucceeded()
        {
            // Only the GoodBrowse art type triggers the file system cache check after a successful
            // download.
            if (artType == SCIBrowseItem.SCAlbumArtType.SCAlbumArtTypeGoodBrowse)
            {
                FileSystem.EnsureCache();
            }
        }
        #region PropertyChanged event and helpers

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
