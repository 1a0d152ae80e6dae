/*
 * Supplies bindable sample data for a list of alarms, each with a name, a time kept as text and an
 * on/off flag. The SampleDataSource constructor loads its content from a compiled XAML resource if
 * one exists, filling the AlarmList collection that is created with the object; any failure leaves
 * the list empty. Each alarm item reports its own property changes, and the collection reports
 * additions and removals.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;

namespace Expression.Blend.SampleData.SampleDataSource
{
    public class SampleDataSource : INotifyPropertyChanged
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
        /// Never replaced, so bindings to AlarmList stay attached to this one collection for the
        /// object's lifetime.
        /// </summary>
        private AlarmList _AlarmList = new AlarmList();

        /// <summary>
        /// The resource check avoids calling LoadComponent when no resource is present; exceptions
        /// from either call are caught and ignored.
        /// </summary>
        public SampleDataSource()
        {
            try
            {
                Uri resourceLocater = new Uri("/Welratra.Controller.Desktop;component/SampleData/SampleDataSource/SampleDataSource.xaml", System.UriKind.Relative);
                if (Application.GetResourceStream(resourceLocater) != null)
                {
                    System.Windows.Application.LoadComponent(this, resourceLocater);
                }
            }
            catch (Exception)
            {
            }
        }

        public AlarmList AlarmList
        {
            get
            {
                return this._AlarmList;
            }
        }
    }

    public class AlarmListItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        private string _Name = string.Empty;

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

        /// <summary>
        /// Time is stored as a string rather than a time type, so no parsing or formatting happens
        /// here; an empty string is the default.
        /// </summary>
        private string _Time = string.Empty;

        public string Time
        {
            get
            {
                return this._Time;
            }
            set
            {
                if (this._Time != value)
                {
                    this._Time = value;
                    this.OnPropertyChanged("Time");
                }
            }
        }

        /// <summary>
        /// Defaults to false; like the string properties, the setter notifies only when the value
        /// actually flips.
        /// </summary>
        private bool _On;

        public bool On
        {
            get
            {
                return this._On;
            }
            set
            {
                if (this._On != value)
                {
                    this._On = value;
                    this.OnPropertyChanged("On");
                }
            }
        }
    }

    public class AlarmList : ObservableCollection<AlarmListItem>
    {
        public AlarmList()
        {
        }
    }
}
