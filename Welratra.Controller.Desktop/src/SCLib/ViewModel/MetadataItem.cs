/*
 * Holds one bindable metadata entry: a label, a property string and a flag for an explicit badge.
 * Each setter stores its value and raises PropertyChanged with the property's name, so bound views
 * refresh. Equals and GetHashCode compare items by these values rather than by reference.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    using System.ComponentModel;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.SCLib.Interop;

    public class MetadataItem : INotifyPropertyChanged
    {
        #region Attributes

        private string label;
        private string property;
        private bool showExplicitBadge;

        public string Label
        {
            get
            {
                return this.label;
            }

            set
            {
                // The string comparison is by value, so assigning identical text stores nothing
                // and raises no PropertyChanged.
                if (this.label != value)
                {
                    this.label = value;
                    this.OnPropertyChanged("Label");
                }
            }
        }

        public string Property
        {
            get
            {
                return this.property;
            }

            set
            {
                if (this.property != value)
                {
                    this.property = value;
                    this.OnPropertyChanged("Property");
                }
            }
        }

        public bool ShowExplicitBadge
        {
            get
            {
                return this.showExplicitBadge;
            }

            set
            {
                // Unlike the two string setters, this one raises PropertyChanged on every
                // assignment, even when the value is unchanged.
                this.showExplicitBadge = value;
                this.OnPropertyChanged("ShowExplicitBadge");
            }
        }

        #endregion

        #region Public interface

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #endregion

        #region Nonpublic interface

        protected void OnPropertyChanged(string propertyName)
        {
            // With no handlers attached the event is null, and invoking it would throw a
            // NullReferenceException.
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            MetadataItem item = obj as MetadataItem;
            if (item == null)
            {
                return false;
            }
            // String == compares contents, so two separately built items with the same texts and
            // flag are equal.
            return ((item.Label == this.Label) &&
                (item.Property == this.Property) &&
                (item.ShowExplicitBadge == this.showExplicitBadge));
        }

        /// <summary>
        /// Only Label and Property feed the hash. Equal items still get equal hashes. A null Label
        /// gives 0 whatever Property holds; a null Property gives just Label's hash.
        /// </summary>
        public override int GetHashCode()
        {
            if (this.Label == null)
            {
                return 0;
            }
            if (this.Property == null)
            {
                return this.Label.GetHashCode();
            }
            return (this.Label.GetHashCode() ^ this.Property.GetHashCode());
        }

        #endregion
    }
}
