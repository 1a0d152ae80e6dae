/*
 * Provides bindable sample data for a list of rooms: a Rooms object with a one-line text field and
 * a collection of items that each carry a name and an icon key. The Rooms constructor fills itself
 * from a compiled XAML resource when one exists. That XAML can add items to the collection because
 * the collection is created with the object and never replaced. Changes reach bound views through
 * PropertyChanged on each object and CollectionChanged on the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Expression.Blend.SampleData.Rooms
{
    public class Rooms : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        /// <summary>
        /// Created once here and exposed without a setter, so the property never changes and raises
        /// no PropertyChanged; additions and removals are reported by the collection itself.
        /// </summary>
        private VisibleZonePlayerViewModels _VisibleZonePlayerViewModels = new VisibleZonePlayerViewModels();
        private string _OneLineMetadata = string.Empty;

        /// <summary>
        /// If the resource is missing or loading throws, the exception is swallowed and the
        /// collection stays empty, with OneLineMetadata left as an empty string.
        /// </summary>
        public Rooms()
        {
            try
            {
                Uri resourceLocater = new Uri("/Welratra.Controller.Desktop;component/SampleData/Rooms/Rooms.xaml", System.UriKind.Relative);
                if (Application.GetResourceStream(resourceLocater) != null)
                {
                    System.Windows.Application.LoadComponent(this, resourceLocater);
                }
            }
            catch (Exception)
            {
            }
        }

        public VisibleZonePlayerViewModels VisibleZonePlayerViewModels
        {
            get
            {
                return this._VisibleZonePlayerViewModels;
            }
        }

        public string OneLineMetadata
        {
            get
            {
                return this._OneLineMetadata;
            }
            set
            {
                // Skips notification when the value is unchanged, so setting the same string twice
                // raises PropertyChanged only once.
                if (this._OneLineMetadata != value)
                {
                    this._OneLineMetadata = value;
                    this.OnPropertyChanged("OneLineMetadata");
                }
            }
        }
    }

    /// <summary>
    /// Gives the generic observable collection a non-generic type name with a parameterless
    /// constructor.
    /// </summary>
    public class VisibleZonePlayerViewModels : ObservableCollection<VisibleZonePlayerViewModelsItem>
    {
        public VisibleZonePlayerViewModels()
        {
        }
    }

    public class VisibleZonePlayerViewModelsItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        string _Name = string.Empty;

        public string Name
        {
            get
            {
                return this._Name;
            }
            set
            {
                if (this._Name != value)
                {
                    this._Name = value;
                    this.OnPropertyChanged("Name");
                }
            }
        }

        string _RoomIconKey = string.Empty;

        public string RoomIconKey
        {
            get
            {
                return this._RoomIconKey;
            }
            set
            {
                if (this._RoomIconKey != value)
                {
                    this._RoomIconKey = value;
                    this.OnPropertyChanged("RoomIconKey");
                }
            }
        }

        public VisibleZonePlayerViewModelsItem()
        {
        }
    }
}
