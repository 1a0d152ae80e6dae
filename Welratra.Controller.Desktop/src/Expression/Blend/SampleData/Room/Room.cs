/*
 * Holds one room's display name and icon key as a bindable object, filled from a compiled XAML
 * resource of the same name when the constructor can find it. Both properties start as empty
 * strings and notify listeners through PropertyChanged only when the new value differs from the
 * old one.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Expression.Blend.SampleData.Room
{
    public class Room : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given property name; with no subscribers it does
        /// nothing.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private string _Name = string.Empty;
        private string _RoomIconKey = string.Empty;

        /// <summary>
        /// Loads property values from the XAML resource into this instance only if the resource
        /// stream exists; any exception from the lookup or the load is swallowed, so the object
        /// stays usable with its empty defaults.
        /// </summary>
        public Room()
        {
            try
            {
                Uri resourceLocater = new Uri("/Welratra.Controller.Desktop;component/SampleData/Room/Room.xaml", System.UriKind.Relative);
                if (Application.GetResourceStream(resourceLocater) != null)
                {
                    System.Windows.Application.LoadComponent(this, resourceLocater);
                }
            }
            catch (Exception)
            {
            }
        }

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
    }
}
