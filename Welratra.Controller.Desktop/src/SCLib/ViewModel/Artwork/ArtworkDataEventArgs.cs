/*
 * Carries one artwork-data change: the decoded image or null, whether loading continues, whether
 * the sink had to subscribe natively, and the source URL.
 */
using System;
using System.Windows.Media.Imaging;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Artwork
{ 
    public class ArtworkDataEventArgs : EventArgs
    {
        public BitmapImage AlbumArt
        {
            get; set;
        }

        public bool StillWorking
        {
            get; set;
        }

        public bool CacheMiss
        {
            get; set;
        }

        public string Url
        {
            get;
            set;
        }
    }
}
