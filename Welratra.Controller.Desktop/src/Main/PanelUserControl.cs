using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;

namespace Welratra.Controller.Desktop.Main
{
    /// <summary>
    /// Base of the main window's panels. The window hands each panel the household; the panel
    /// sees it as UsableHousehold only while its model is valid, and is told of each change
    /// through OnUsableHouseholdChanged.
    /// </summary>
    public class PanelUserControl : UserControl
    {
        public static readonly DependencyProperty HouseholdProperty =
            DependencyProperty.Register("Household", typeof(HouseholdViewModel), typeof(PanelUserControl),
                                        new UIPropertyMetadata(null, OnHouseholdPropertyChanged));

        private HouseholdViewModel usableHousehold;

        public PanelUserControl()
        {
        }

        /// <summary>
        /// A panel that stands outside the main window (the mini window's) registers itself with
        /// the Listener, which hands it what its I*User interfaces ask for.
        /// </summary>
        public PanelUserControl(bool registerWithListener)
        {
            IListenerUser user = this as IListenerUser;
            if (registerWithListener && user != null)
            {
                Listener.Singleton.RegisterUser(user);
            }
        }

        public HouseholdViewModel Household
        {
            get { return (HouseholdViewModel)GetValue(HouseholdProperty); }
            set { SetValue(HouseholdProperty, value); }
        }

        /// <summary>
        /// The household while its model is valid, else null.
        /// </summary>
        public HouseholdViewModel UsableHousehold
        {
            get { return this.usableHousehold; }
        }

        protected virtual void OnUsableHouseholdChanged(HouseholdViewModel newValue)
        {
        }

        private static void OnHouseholdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            PanelUserControl panel = (PanelUserControl)d;
            HouseholdViewModel oldHousehold = e.OldValue as HouseholdViewModel;
            HouseholdViewModel newHousehold = e.NewValue as HouseholdViewModel;
            if (oldHousehold != null)
            {
                oldHousehold.PropertyChanged -= panel.Household_PropertyChanged;
            }
            if (newHousehold != null)
            {
                newHousehold.PropertyChanged += panel.Household_PropertyChanged;
            }
            panel.UpdateUsableHousehold();
        }

        private void Household_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == "IsModelValid")
            {
                UpdateUsableHousehold();
            }
        }

        private void UpdateUsableHousehold()
        {
            HouseholdViewModel household = this.Household;
            HouseholdViewModel usable = (household != null && household.IsModelValid) ? household : null;
            if (!object.ReferenceEquals(usable, this.usableHousehold))
            {
                this.usableHousehold = usable;
                OnUsableHouseholdChanged(usable);
            }
        }
    }
}
