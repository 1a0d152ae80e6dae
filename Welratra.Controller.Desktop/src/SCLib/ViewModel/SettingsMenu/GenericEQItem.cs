using System;
using System.Collections.Generic;
using System.Linq;
using Welratra.SCLib.Interop;
using Welratra.Controller.Desktop.Utilities;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// EQBooleanItem
    /// </summary>
    public class EQBooleanItem : EQItem<bool>
    {

        // localized label string
        // public so it can be bound to
        public string LabelString { get; protected set; }

        // "Automation" AutomationProperties.AutomationId of element
        public string AutomationText { get; protected set; }

        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="headerStringId">Headerstring id for the item header</param>
        /// <param name="isFirstInGroup">If the item is first in its group; called isHeaderVisible in other place worth unifying</param>
        /// <param name="methodToCallToSetValueToSCLib">method to call when values are picked</param>
        /// <param name="labelStringId">resource id of the text to appear beneath the header</param>
        public EQBooleanItem(String headerStringId, bool isFirstInGroup, Action<bool> methodToCallToSetValueToSCLib, String labelStringId)
            : this(headerStringId, isFirstInGroup, methodToCallToSetValueToSCLib, labelStringId, null)
        {
        }

        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="headerStringId">Headerstring id for the item header</param>
        /// <param name="isFirstInGroup">If the item is first in its group; called isHeaderVisible in other place worth unifying</param>
        /// <param name="methodToCallToSetValueToSCLib">method to call when values are picked</param>
        /// <param name="labelStringId">resource id of the text to appear beneath the header</param>
        /// <param name="automationStringId">resource id of the automation id</param>
        public EQBooleanItem(String headerStringId, bool isFirstInGroup, Action<bool> methodToCallToSetValueToSCLib, String labelStringId, String automationStringId)
            : base(headerStringId, isFirstInGroup, methodToCallToSetValueToSCLib)
        {
            // Labels are resolved once, at construction, from the settings view model's resource
            // finder; if any link in that chain is null, both texts stay null.
            FrameworkElement resourceProvider = null;
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Household != null && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceProvider = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceProvider != null)
            {
                if (labelStringId != null)
                {
                    // A missing resource or a non-string resource gives null rather than an
                    // exception, because TryFindResource returns null and "as" yields null.
                    this.LabelString = resourceProvider.TryFindResource(labelStringId) as String;
                }
                // Raised even when no id was given, so bindings created before construction
                // finished still refresh.
                this.OnPropertyChanged("LabelString");

                if (automationStringId != null)
                {
                    this.AutomationText = resourceProvider.TryFindResource(automationStringId) as String;
                }
                this.OnPropertyChanged("AutomationText");
            }
        }
    }

    /// <summary>
    /// EQListItem
    /// </summary>
    public class EQListItem : EQItem<EQListSelectionItem>
    {
        /// <summary>
        /// standard constructor
        /// </summary>
        /// <param name="headerStringId">Headerstring id for the item header</param>
        /// <param name="isFirstInGroup">If the item is first in its group; called isHeaderVisible in other place worth unifying</param>
        /// <param name="methodToCallToSetValueToSCLib">method to call when values are picked</param>
        /// <param name="indexLabels">the labels of the selectable options</param>
        public EQListItem(String headerStringId, bool isFirstInGroup, Action<EQListSelectionItem> methodToCallToSetValueToSCLib, SCIStringArray indexLabels)
            : base(headerStringId, isFirstInGroup, methodToCallToSetValueToSCLib)
        {
            // Each option's Index is its position in indexLabels, so list position and the index
            // sent to SCLib always match; an empty array gives an empty list.
            for (uint i = 0; i < indexLabels.size(); ++i)
            {
                string indexLabel = indexLabels.getAt(i);

                this.Items.Add(new EQListSelectionItem() { Index = (int)i, Text = indexLabel });
            }
            this.OnPropertyChanged("Items"); // take care of a possible late initialization
        }

        ObservableCollection<EQListSelectionItem> items;

        public ObservableCollection<EQListSelectionItem> Items
        {
            get
            {
                if (items == null)
                {
                    items = new ObservableCollection<EQListSelectionItem>();
                }
                return items;
            }
        }

        /// <summary>
        /// SCLib may hand over a new EQListSelectionItem with only the Index meaningful; swapping
        /// in the instance from Items lets a bound combo box match by reference and show the stored
        /// Text.
        /// </summary>
        public override void SetValueFromSCLib(EQListSelectionItem value)
        {
            EQListSelectionItem itemToSelect = value;
            foreach (EQListSelectionItem thisItem in this.Items)
            {
                if (EqualityComparer<EQListSelectionItem>.Default.Equals(thisItem, value))
                {
                    itemToSelect = thisItem;
                    break;
                }
            }
            // If no entry has a matching Index, the passed value is used as is.
            base.SetValueFromSCLib(itemToSelect);
        }
    }
    /// <summary>
    /// Encapsulates the need to select from among multiple options; provides human-readable labels and machine-readable indices
    /// </summary>
    public class EQListSelectionItem : IImageComboBoxItem, INotifyPropertyChanged, IEquatable<EQListSelectionItem>
    {
        private string text;
        private int index;

        public string Text
        {
            get
            {
                return text;
            }
            set
            {
                if (text != value)
                {
                    text = value;
                    OnPropertyChanged("Text");
                }
            }
        }

        public int Index
        {
            get
            {
                return index;
            }
            set
            {
                if (index != value)
                {
                    index = value;
                    OnPropertyChanged("Index");
                }
            }
        }

        /// <summary>
        /// List options carry no images, so both image properties always return null.
        /// </summary>
        public System.Windows.Media.ImageSource Image
        {
            get
            {
                return null;
            }
        }

        public System.Windows.Media.ImageSource AlternateImage
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Equality compares Index only, so two items with different Text but the same Index are
        /// equal. GetHashCode is not overridden, so these items are unsuitable as dictionary or
        /// hash set keys.
        /// </summary>
        public bool Equals(EQListSelectionItem other)
        {
            return (other != null && other.Index == this.Index);
        }

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion
    }
}
