/*
 * Holds the window title for binding and raises PropertyChanged when it changes.
 */
using System.ComponentModel;

namespace Welratra.Controller.Desktop.Flutter
{
    public class FlutterViewModel : INotifyPropertyChanged
    {
        private string title = "";

        public FlutterViewModel()
        {
        }

        public string Title
        {
            get { return this.title; }
            set
            {
                // Equal assignments are ignored, so setting the same title twice raises no event;
                // the title starts empty, not null.
                if (this.title != value)
                {
                    this.title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // Nothing is raised while no handler is attached.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
