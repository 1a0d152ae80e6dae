using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// While IsValid is false, change notices are held back and only recorded. Setting it back to
    /// true sends one summary in their place, however many changes were made.
    /// </summary>
    public class ObservableCollectionWithIsValid<T> : ObservableCollection<T>
    {
        public bool IsValid {
            get { 
                return isValid;
            }
            set {
                if (isValid != value) {
                    // The field must be set before re-firing, or the overrides below would swallow
                    // these notices again and just re-set the flags.
                    isValid=value;
                    // Because most Collection bound controls (e.g. ListBox, ComboBox) are IsSynchronized, they will
                    // not respond to notifications while the Collection is being updated.  If one or more
                    // notifications have been fired while the Collection is updating, re-fire those notifications
                    // here when 'releasing' the update lock.
                    if (isValid) {
                        if (propertyChangedHasFiredWhileInvalid) {
                            this.OnPropertyChanged(new PropertyChangedEventArgs("Count"));
                            this.OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
                            propertyChangedHasFiredWhileInvalid=false;
                        }
                        if (collectionChangeHasFiredWhileInvalid) {
                            // The held-back notices were dropped, so listeners get a Reset and
                            // must re-read the whole list.
                            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
                            collectionChangeHasFiredWhileInvalid=false;
                        }
                    }
                }
            }
        }

        private bool isValid=true;

        override protected void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (IsValid) {
                base.OnCollectionChanged(e);
            } else {
                // Set flag so that when IsValid is reset, relevant events can be fired
                collectionChangeHasFiredWhileInvalid=true;
                return;
            }
        }
        private bool collectionChangeHasFiredWhileInvalid;

        override protected void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (IsValid) {
                base.OnPropertyChanged(e);
            } else {
                // Set flag so that when IsValid is reset, relevant events can be fired
                propertyChangedHasFiredWhileInvalid=true;
                return;
            }
        }
        private bool propertyChangedHasFiredWhileInvalid;
    }
}
