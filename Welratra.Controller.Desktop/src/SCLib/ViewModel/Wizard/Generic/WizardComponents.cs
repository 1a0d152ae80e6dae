/*
 * Concrete wizard components for a spinner, an image and a selectable list. Each notifies bound
 * views through WizardComponent's OnPropertyChanged. The list forwards every selection change
 * straight to the wizard's selectInput together with its Input, so the wizard sees the user's
 * choice as soon as it is made.
 */
using System;
using System.Linq;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;
using System.Collections.ObjectModel;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    internal class WizardSpinnerComponent : WizardComponent
    {
        public WizardSpinnerComponent ()
        {

        }
    }

    internal class WizardImageComponent : WizardComponent
    {
        private string imageKey;
        public string ImageKey
        {
            get { return imageKey; }
            set { if (imageKey != value) { imageKey = value; OnPropertyChanged("ImageKey"); } }
        }

        private double scaleFactor = 1.0;
        public double ScaleFactor
        {
            get { return scaleFactor; }
            set { if (scaleFactor != value) { scaleFactor = value; OnPropertyChanged("ScaleFactor"); } }
        }

        public WizardImageComponent()
        {

        }
    }

    internal class WizardListComponent : WizardComponent
    {
        private SCIWizard wizard;
        /// <summary>
        /// -1 means nothing is selected. The setter never restores it, because it rejects negative
        /// values.
        /// </summary>
        private int selectedIndex = -1;

        public WizardListComponent(SCIWizard wizard)
        {
            this.wizard = wizard;

            Items = new ObservableCollection<string>();
        }

        public ObservableCollection<string> Items { get; private set; }

        public void addItem( string item )
        {
            // Null or empty items are dropped, so an index refers only to the non-empty items
            // added.
            if( String.IsNullOrEmpty( item ) == false )
            {
                Items.Add( item );
                OnPropertyChanged( "Items" );
            }
        }

        public SCIWizard.WizInputSelection Input { get; set; }

        public Int32 SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (selectedIndex != value)
                {
                    // Checked only on a real change. For example, with 3 items, 2 is accepted
                    // while 3 or -1 throws.
                    if (value < 0 || value >= Items.Count)
                        throw new InvalidOperationException("Cannot set the selection outside the range of items.");

                    selectedIndex = value;
                    // The wizard is told of the selection before listeners are notified.
                    wizard.selectInput(Input, selectedIndex);
                    OnPropertyChanged("SelectedIndex");
                }
            }
        }
    }
}
