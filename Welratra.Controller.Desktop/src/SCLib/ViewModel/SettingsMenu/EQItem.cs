/*
 * Rows that make up the EQ tabs. EQItem resolves its header text from the settings view model's
 * resource finder and raises change events for its Visibility. EQActionItem adds a button label,
 * found the same way, and a handler that runs a library action. If the Listener singleton chain or
 * the string id is null, the text stays null. It also stays null when the resource found is not a
 * string.
 */
using System;
using System.ComponentModel;
using System.Windows;
using Welratra.Controller.Desktop.Actions;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    /// <summary>
    /// One row of an EQ tab: a header looked up by its string id, shown on the first row of a
    /// group, and a visibility the tab switches.
    /// </summary>
    public class EQItem : INotifyPropertyChanged
    {
        /// <summary>
        /// Rows start visible. Tabs collapse them later, for example the balance row when the
        /// device reports ShowBalance false.
        /// </summary>
        private Visibility visibility = Visibility.Visible;

        public event PropertyChangedEventHandler PropertyChanged;

        public EQItem(string headerStringId, bool isFirstInGroup)
        {
            this.IsFirstInGroup = isFirstInGroup;
            FrameworkElement resourceFinder = null;
            if (Listener.Singleton.Root != null
                    && Listener.Singleton.Root.Household != null
                    && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceFinder != null && headerStringId != null)
            {
                this.HeaderString = resourceFinder.TryFindResource(headerStringId) as string;
            }
        }

        public string HeaderString { get; protected set; }

        public bool IsFirstInGroup { get; private set; }

        public Visibility Visibility
        {
            get { return visibility; }
            set
            {
                // The event is raised only on a real change, so setting the same value again from
                // each device update does not trigger a relayout.
                if (visibility != value)
                {
                    visibility = value;
                    OnPropertyChanged("Visibility");
                }
            }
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
    /// An EQ row with a button that performs a library action (e.g. the surround balance wizard).
    /// </summary>
    public class EQActionItem : EQItem
    {
        private SCIActionContext action;

        public EQActionItem(string headerStringId, string buttonLabelStringId, SCIActionContext action)
            : base(headerStringId, false)
        {
            this.action = action;
            FrameworkElement resourceFinder = null;
            if (Listener.Singleton.Root != null
                    && Listener.Singleton.Root.Household != null
                    && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceFinder = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceFinder != null && buttonLabelStringId != null)
            {
                this.ButtonLabel = resourceFinder.TryFindResource(buttonLabelStringId) as string;
            }
        }

        public string ButtonLabel { get; private set; }

        /// <summary>
        /// A new delegate bound to OnButtonPressed is made on each read.
        /// </summary>
        public Action<Window> ActionHandler
        {
            get { return new Action<Window>(OnButtonPressed); }
        }

        /// <summary>
        /// The launching window is put in the action's property bag before perform, so the action
        /// can find its owner window. With a null action the press does nothing.
        /// </summary>
        public void OnButtonPressed(Window launchingWindow)
        {
            if (action != null)
            {
                AbstractAction.AddLaunchingWindowToPropertyBag(action, launchingWindow);
                action.perform();
            }
        }
    }
}
