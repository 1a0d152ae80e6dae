/*
 * A bindable now playing button. Index is fixed when the button is built. Images, Text and
 * Visibility raise PropertyChanged under their own names, and only when the new value differs from
 * the stored one.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.ComponentModel;
    using System.Windows;

    using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;

    /// <summary>
    /// One button of the now playing panel (a rating, or a TV sound setting): its place in the row,
    /// its images from the artwork finder, its text and whether it shows.
    /// </summary>
    public class NowPlayingButtonItem : INotifyPropertyChanged
    {
        private AbstractArtItem images;
        private string text;
        /// <summary>
        /// Buttons start visible, while Images and Text stay null until set.
        /// </summary>
        private Visibility visibility = Visibility.Visible;

        public NowPlayingButtonItem(int index)
        {
            this.Index = index;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Set only by the constructor and never announced through PropertyChanged.
        /// </summary>
        public int Index { get; private set; }

        public AbstractArtItem Images
        {
            get { return this.images; }
            set
            {
                // Compares references, so assigning the same art item again raises nothing.
                if (this.images != value)
                {
                    this.images = value;
                    this.OnPropertyChanged("Images");
                }
            }
        }

        public string Text
        {
            get { return this.text; }
            set
            {
                if (this.text != value)
                {
                    this.text = value;
                    this.OnPropertyChanged("Text");
                }
            }
        }

        public Visibility Visibility
        {
            get { return this.visibility; }
            set
            {
                if (this.visibility != value)
                {
                    this.visibility = value;
                    this.OnPropertyChanged("Visibility");
                }
            }
        }

        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps the null check and the call on the same handler
            // list.
            PropertyChangedEventHandler handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
