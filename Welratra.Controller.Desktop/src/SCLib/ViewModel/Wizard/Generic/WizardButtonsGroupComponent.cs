/*
 * Holds an ordered, observable list of button view-models plus top and bottom spacing for the
 * group. It always reports itself as pinned to the bottom. By default the top space is one star
 * and the bottom space is zero, so the top takes the spare height.
 */
using System.Collections.ObjectModel;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardButtonsGroupComponent : WizardComponent
    {

        public WizardButtonsGroupComponent()
        {
            Buttons = new ObservableCollection<WizardButtonComponent>();
        }

        private GridLength topSpace = new GridLength(1, GridUnitType.Star);
        public GridLength TopSpace
        {
            get
            {
                return topSpace;
            }
            set
            {
                // GridLength equality compares both value and unit type, so changing 1 star to 1
                // pixel still notifies.
                if (!topSpace.Equals(value))
                {
                    topSpace = value;
                    OnPropertyChanged("TopSpace");
                }
            }
        }

        private GridLength bottomSpace = new GridLength(0);
        public GridLength BottomSpace
        {
            get
            {
                return bottomSpace;
            }
            set
            {
                if (!bottomSpace.Equals(value))
                {
                    bottomSpace = value;
                    OnPropertyChanged("BottomSpace");
                }
            }
        }

        public override bool PinToBottom
        {
            get
            {
                return true;
            }
        }

        public ObservableCollection<WizardButtonComponent> Buttons { get; private set; }

        /// <summary>
        /// The collection already raises its own change events. The added notification also
        /// refreshes bindings on the Buttons property itself.
        /// </summary>
        public void addButton(WizardButtonComponent buttonComponent)
        {
            Buttons.Add(buttonComponent);
            OnPropertyChanged("Buttons");
        }
    }
}
