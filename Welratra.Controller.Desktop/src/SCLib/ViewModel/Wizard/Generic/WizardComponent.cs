using System.ComponentModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// Base of the parts a generic wizard page is built from (title, text, image, buttons...).
    /// The page's data templates bind to the concrete classes.
    /// </summary>
    public class WizardComponent : INotifyPropertyChanged
    {
        private bool isTabStop;
        private string accessibilityStringOverride;

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Pinned components stand at the bottom of the page, under the others.
        /// </summary>
        public virtual bool PinToBottom { get; set; }

        /// <summary>
        /// A component that fills the height left on the page.
        /// </summary>
        public virtual bool UseAvailableHeight
        {
            get { return false; }
        }

        public bool IsTabStop
        {
            get { return isTabStop; }
            set { if (isTabStop != value) { isTabStop = value; OnPropertyChanged("IsTabStop"); } }
        }

        /// <summary>
        /// What a screen reader says for the component.
        /// </summary>
        public string AccessibilityStringOverride
        {
            get { return accessibilityStringOverride; }
            set { if (accessibilityStringOverride != value) { accessibilityStringOverride = value; OnPropertyChanged("AccessibilityStringOverride"); } }
        }
    }
}
