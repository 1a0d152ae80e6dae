using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// One row of a settings tab, built from a settings browse item. It follows the item's titles
    /// and runs the item's no-argument action to store what the user chose.
    /// </summary>
    public abstract class SettingsItem : INotifyPropertyChanged
    {
        private SCIBrowseItem browseItem;
        private BrowseItemEventSink browseItemEventSink;
        private GroupedSettingsHeader header;
        private string title;

        public event PropertyChangedEventHandler PropertyChanged;

        public SCIBrowseItem BrowseItem
        {
            get { return browseItem; }
        }

        /// <summary>
        /// The group header shown above this row; null when the row starts no group.
        /// </summary>
        public GroupedSettingsHeader Header
        {
            get { return header; }
            set
            {
                if (header != value)
                {
                    header = value;
                    OnPropertyChanged("Header");
                }
            }
        }

        /// <summary>
        /// The item's primary title, the row's label.
        /// </summary>
        public string Title
        {
            get { return title; }
            protected set
            {
                if (title != value)
                {
                    title = value;
                    OnPropertyChanged("Title");
                }
            }
        }

        public void Update(SCIBrowseItem item)
        {
            DetachSink();
            browseItem = item;
            if (item != null)
            {
                browseItemEventSink = new BrowseItemEventSink(item);
                browseItemEventSink.ItemChanged.Event += ItemChanged;
            }
        }

        public virtual void Invalidate()
        {
            DetachSink();
            browseItem = null;
        }

        private void DetachSink()
        {
            if (browseItemEventSink != null)
            {
                browseItemEventSink.ItemChanged.Event -= ItemChanged;
                browseItemEventSink = null;
            }
        }

        private void ItemChanged(object sender, BrowseItemEventArgs e)
        {
            if (e != null)
            {
                Title = e.PrimaryTitle;
            }
            OnItemChanged(e);
        }

        protected virtual void OnItemChanged(BrowseItemEventArgs e)
        {
        }

        /// <summary>
        /// The action of the browse item's no-argument descriptor: performing it stores the value
        /// put in its property bag. Null when the item has none.
        /// </summary>
        protected SCIActionContext GetNoArgsAction()
        {
            if (browseItem == null)
            {
                return null;
            }
            SCIEnumerator actions = browseItem.getActions();
            while (actions != null && actions.moveNext())
            {
                SCIObj current = actions.getCurrent(sclib.SCIACTION_NOARG_DESCRIPTOR_INTERFACE);
                SCIActionNoArgDescriptor descriptor = current != null ? current.QueryInterface<SCIActionNoArgDescriptor>() : null;
                if (descriptor != null)
                {
                    return descriptor.getAction();
                }
            }
            return null;
        }

        /// <summary>
        /// The first property of the item when it is a settings browse item.
        /// </summary>
        protected SCISettingsProperty GetSettingsProperty()
        {
            SCISettingsBrowseItem settingsItem = browseItem != null ? browseItem.QueryInterface<SCISettingsBrowseItem>() : null;
            return settingsItem != null ? settingsItem.getProperty(0) : null;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// A settings row with a value: read from the item's settings property when the item changes,
    /// stored through StoreValueFromUI when the user sets Value.
    /// </summary>
    public abstract class SettingsItem<T> : SettingsItem
    {
        private T value;

        protected abstract T ExtractValueFromBrowse(SCISettingsProperty sp);

        protected virtual void StoreValueFromUI(T value)
        {
        }

        public virtual T Value
        {
            get { return value; }
            set
            {
                if (!EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    this.value = value;
                    OnPropertyChanged("Value");
                    StoreValueFromUI(value);
                }
            }
        }

        /// <summary>
        /// Sets the value as the library reports it, without storing it back.
        /// </summary>
        protected virtual void UpdateValue(T newVal)
        {
            if (!EqualityComparer<T>.Default.Equals(value, newVal))
            {
                value = newVal;
                OnPropertyChanged("Value");
            }
        }

        protected override void OnItemChanged(BrowseItemEventArgs e)
        {
            base.OnItemChanged(e);
            SCISettingsProperty sp = GetSettingsProperty();
            if (sp != null)
            {
                UpdateValue(ExtractValueFromBrowse(sp));
            }
        }
    }

    /// <summary>
    /// A settings row edited first and stored on Apply: Cancel goes back to the value the library
    /// holds. SaveCurrentItem stores the value through the item's action.
    /// </summary>
    public abstract class ApplyCancelSettingsItem<T> : SettingsItem<T>
    {
        private ActionContextWrapper runningAction;
        private T savedValue;

        protected abstract void SaveCurrentItem();

        protected abstract bool IsLegal(T value);

        public abstract bool IsValid { get; }

        /// <summary>
        /// Gives the control that edits this row the focus it needs when the row is applied.
        /// </summary>
        protected virtual void FocusControl(Window sender, Control control)
        {
        }

        public void Apply(Window sender, Control control)
        {
            FocusControl(sender, control);
            if (IsValid)
            {
                SaveCurrentItem();
            }
        }

        public void Cancel()
        {
            UpdateValue(savedValue);
            OnPropertyChanged("IsValid");
        }

        protected override void UpdateValue(T newVal)
        {
            savedValue = newVal;
            base.UpdateValue(newVal);
        }

        /// <summary>
        /// Performs the action; IsActionRunning holds until it reports completion.
        /// </summary>
        protected void PerformAction(SCIActionContext action)
        {
            ActionContextWrapper wrapper = new ActionContextWrapper(action);
            runningAction = wrapper;
            wrapper.ActionCompleted += (sender, e) =>
            {
                if (runningAction == wrapper)
                {
                    runningAction = null;
                }
            };
            wrapper.Perform();
        }

        protected bool IsActionRunning()
        {
            return runningAction != null;
        }
    }
}
