/*
 * Presents a list of named rows for a wizard step and reports the chosen row to the shared
 * SCIWizard through Input. addItem appends rows, setting SelectedIndex sends the new row index,
 * and a double click sends -1 instead. The component asks for all available height.
 */
using Welratra.SCLib.Interop;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    class WizardTableComponent : WizardComponent
    {
        /// <summary>
        /// -1 means no row is selected; once a row is chosen the setter cannot return to -1,
        /// because it rejects any index outside the items.
        /// </summary>
        private int selectedIndex = -1;
        private ObservableCollection<TableItem> items = new ObservableCollection<TableItem>();

        public class TableItem : System.ComponentModel.INotifyPropertyChanged
        {
            private string name;

            public TableItem(string name)
            {
                Name = name;
            }

            public string Name
            {
                get
                {
                    return name;
                }
                set
                {
                    if (name != value)
                    {
                        name = value;
                        OnPropertyChanged("Name");
                    }
                }
            }

            public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

            protected void OnPropertyChanged(string propertyName)
            {
                if (PropertyChanged != null)
                    PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }

        private SCIWizard wizard;

        public WizardTableComponent(SCIWizard wizard)
        {
            this.wizard = wizard;
        }

        public SCIWizard.WizInputSelection Input { get; set; }

        public void addItem(string item)
        {
            // Null or empty names are skipped silently.
            if (!string.IsNullOrEmpty(item))
            {
                Items.Add(new TableItem(item));
                OnPropertyChanged("Items");
            }
        }

        public void DoubleClickDetected()
        {
            // Sends -1 rather than the row index and leaves selectedIndex as it was; the
            // notification makes bindings re-read the current selection.
            this.wizard.selectInput(Input, -1);
            OnPropertyChanged("SelectedIndex");
        }

        public int SelectedIndex
        {
            get
            {
                return selectedIndex;
            }
            set
            {
                // Assigning the current index, including -1 before any selection, returns early
                // without a range check or a wizard call; otherwise, with three items for example,
                // 0 to 2 are accepted and 3 throws.
                if(selectedIndex != value)
                {
                    if (value < 0 || value >= Items.Count)
                    {
                        throw new System.InvalidOperationException("Cannot set the selection outside the range of items.");
                    }
                    selectedIndex = value;
                    wizard.selectInput(Input, selectedIndex);
                    OnPropertyChanged("SelectedIndex");
                }
            }
        }

        public ObservableCollection<TableItem> Items
        {
            get
            {
                return items;
            }
        }

        public override bool UseAvailableHeight
        {
            get
            {
                return true;
            }
        }
    }
}
