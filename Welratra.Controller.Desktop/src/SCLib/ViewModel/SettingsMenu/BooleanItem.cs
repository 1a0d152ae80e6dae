/*
 * Models a boolean settings entry. An optional constructor looks up a localized automation id
 * through the settings view model's resource finder. Reads take the value from the property's
 * boolean interface. UI writes run the item's no-argument action with its message popups
 * suppressed.
 */
using System;
using System.Linq;
using Welratra.Controller.Desktop.Actions;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class BooleanItem : SettingsItem<bool>
    {
        private string automationText;

        public BooleanItem()
        {
        }

        public BooleanItem(string automationStringId)
        {
            FrameworkElement resourceProvider = null;
            // Each link is null-checked, so an item built before the household or settings model
            // exists keeps a null AutomationText.
            if (Listener.Singleton.Root != null && Listener.Singleton.Root.Household != null && Listener.Singleton.Root.Household.SettingsViewModel != null)
            {
                resourceProvider = Listener.Singleton.Root.Household.SettingsViewModel.ResourceFinder;
            }
            if (resourceProvider != null && automationStringId != null)
            {
                // A missing key or a non-string resource leaves AutomationText null.
                this.AutomationText = resourceProvider.TryFindResource(automationStringId) as String;
            }
        }

        /// <summary>
        /// When returning a value from SCLib, convert it to a boolean for consumption by DataBinding
        /// </summary>
        protected override bool ExtractValueFromBrowse(SCISettingsProperty sp)
        {
            SCIBooleanSettingsProperty sp2 = sp.QueryInterface<SCIBooleanSettingsProperty>();
            return sp2.getValue();
        }

        protected override void StoreValueFromUI(bool value)
        {
            // The bool is not passed on; performing this action, when one exists, changes the
            // setting.
            SCIActionContext action = this.GetNoArgsAction();
            if (action != null)
            {
                // Registered before perform so popups raised by this action are suppressed.
                DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(action);
                action.perform();
            }
        }

        /// <summary>
        /// "Automation" AutomationProperties.AutomationId of element
        /// </summary>
        public string AutomationText
        {
            get
            {
                return this.automationText;
            }
            set
            {
                // Only a real change raises PropertyChanged.
                if (automationText != value)
                {
                    automationText = value;
                    OnPropertyChanged("AutomationText");
                }
            }
        }

    }

}
