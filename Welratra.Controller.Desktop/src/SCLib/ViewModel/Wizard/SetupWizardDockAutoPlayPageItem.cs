using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections.ObjectModel;
using Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// View model for the wizard page that picks the room to start playing when a player is docked.
    /// NoneItem, when first set, is inserted at the top of Items and becomes the current item.
    /// </summary>
    public class SetupWizardDockAutoPlayPageItem : BodyTextAndTitlePageItem
    {
        private const string noneIconKey = "none";

        private SCISetupWizard wizard;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupWizardDockAutoPlayPageItem"/> class.
        /// </summary>
        /// <param name="wizard">The wizard.</param>
        public SetupWizardDockAutoPlayPageItem(SCISetupWizard wizard)
        {
            this.wizard = wizard;
            // The page always counts as valid, since a null or empty choice is passed to the
            // wizard as an empty device id.
            this.IsValid = true;
        }

        private string groupCheckBoxLabel;
        /// <summary>
        /// Gets or sets the group check box label.
        /// </summary>
        /// <value>The group check box label.</value>
        public string GroupCheckBoxLabel
        {
            get { return this.groupCheckBoxLabel; }
            set
            {
                if (groupCheckBoxLabel != value)
                {
                    groupCheckBoxLabel = value;
                    OnPropertyChanged("GroupCheckBoxLabel");
                }
            }
        }

        private bool isGroupCheckBoxEnabled;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is group check box enabled.
        /// </summary>
        /// <value>
        /// <c>true</c> if this instance is group check box enabled; otherwise, <c>false</c>.
        /// </value>
        public bool IsGroupCheckBoxEnabled
        {
            get { return this.isGroupCheckBoxEnabled; }
            set
            {
                if (isGroupCheckBoxEnabled != value)
                {
                    isGroupCheckBoxEnabled = value;
                    OnPropertyChanged("IsGroupCheckBoxEnabled");
                }
            }
        }


        private ObservableCollection<ListSelectionItem> items;
        /// <summary>
        /// Gets the items.
        /// </summary>
        /// <value>The items.</value>
        public ObservableCollection<ListSelectionItem> Items
        {
            get
            {
                if (items == null)
                {
                    items = new ObservableCollection<ListSelectionItem>();
                }
                return items;
            }
        }

        private string currentIconKey;
        /// <summary>
        /// Gets or sets the key for the image to display in the selector.
        /// </summary>
        /// <value>The key for the image to display in the selector.</value>
        public string CurrentIconKey
        {
            get { return this.currentIconKey; }
            set
            {
                if (currentIconKey != value)
                {
                    currentIconKey = value;
                    OnPropertyChanged("CurrentIconKey");
                }
            }
        }

        private string chooseAutoPlayZoneLabel;
        /// <summary>
        /// Gets or sets the choose auto play zone label.
        /// </summary>
        /// <value>The choose auto play zone label.</value>
        public string ChooseAutoPlayZoneLabel
        {
            get { return chooseAutoPlayZoneLabel; }
            set
            {
                if (chooseAutoPlayZoneLabel != value)
                {
                    chooseAutoPlayZoneLabel = value;
                    OnPropertyChanged("ChooseAutoPlayZoneLabel");
                }
            }
        }

        /// <summary>
        /// Real current selected item
        /// </summary>
        private ListSelectionItem currentItem;
        /// <summary>
        /// Gets or sets the current selected item.
        /// </summary>
        /// <value>The current selected item.</value>
        public ListSelectionItem CurrentItem
        {
            get { return this.currentItem; }
            set
            {
                // The default comparer calls ListSelectionItem.Equals, so a value equal to the
                // current item is ignored and neither the wizard nor the selection flags are
                // touched.
                if (!EqualityComparer<ListSelectionItem>.Default.Equals(currentItem, value))
                {
                    // A selection is accepted only while the drop-down is open or the selector is
                    // read-only; any other change is dropped without raising CurrentItem, so a
                    // bound control keeps showing the old item.
                    if (this.IsSelectorDropDownOpen || this.IsSelectorReadOnly)
                    {
                        // The previous item is cleared before the new one is marked so that at
                        // most one item has IsSelected set.
                        if (currentItem != null)
                        {
                            currentItem.IsSelected = false;
                        }
                        currentItem = value;
                        if (currentItem != null)
                        {
                            this.CurrentIconKey = value.IconKey;
                            currentItem.IsSelected = true;
                            // The wizard gets the item's Id as it is, which may be empty or
                            // whitespace, as for the none item.
                            wizard.setAutoplayDevice(currentItem.Id);
                            // Grouping only applies when a real device id was picked; an empty or
                            // whitespace Id disables the group check box.
                            if (!string.IsNullOrWhiteSpace(currentItem.Id))
                            {
                                this.IsGroupCheckBoxEnabled = true;
                            }
                            else
                            {
                                this.IsGroupCheckBoxEnabled = false;
                            }
                        }
                        else
                        {
                            // A null selection is sent to the wizard as an empty device id, the
                            // same as choosing an item with no Id.
                            wizard.setAutoplayDevice("");
                            this.IsGroupCheckBoxEnabled = false;
                        }
                        OnPropertyChanged("CurrentItem");
                    }
                }
            }
        }

        private bool isSelectorDropDownOpen;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selector drop down open.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selector drop down open; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectorDropDownOpen
        {
            get { return this.isSelectorDropDownOpen; }
            set
            {
                if (isSelectorDropDownOpen != value)
                {
                    isSelectorDropDownOpen = value;
                    OnPropertyChanged("IsSelectorDropDownOpen");
                }
            }
        }
        

        private bool isSelectorReadOnly;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selector read only.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selector read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectorReadOnly
        {
            get { return this.isSelectorReadOnly; }
            set
            {
                if (isSelectorReadOnly != value)
                {
                    isSelectorReadOnly = value;
                    OnPropertyChanged("IsSelectorReadOnly");
                }
            }
        }

        private bool isSelectorEditable;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is selector editable.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is selector editable; otherwise, <c>false</c>.
        /// </value>
        public bool IsSelectorEditable
        {
            get { return this.isSelectorEditable; }
            set
            {
                if (isSelectorEditable != value)
                {
                    isSelectorEditable = value;
                    OnPropertyChanged("IsSelectorEditable");
                }
            }
        }

        private bool isGroupChecked;
        /// <summary>
        /// Gets or sets a value indicating whether this instance is group checked.
        /// </summary>
        /// <value><c>true</c> if this instance is group checked; otherwise, <c>false</c>.</value>
        public bool IsGroupChecked
        {
            get
            {
                return this.isGroupChecked;
            }
            set
            {
                if (isGroupChecked != value)
                {
                    isGroupChecked = value;
                    // The wizard is told before PropertyChanged is raised, so handlers of the
                    // event see the wizard already updated.
                    wizard.setAutoplayGroupedZones(isGroupChecked);
                    OnPropertyChanged("IsGroupChecked");
                }
            }
        }

        private ListSelectionItem noneItem;
        /// <summary>
        /// Gets or sets the none item.
        /// </summary>
        /// <value>The none item.</value>
        public ListSelectionItem NoneItem
        {
            get { return this.noneItem; }
            set
            {
                // A null value passes both checks when the field is already set and clears the
                // field, but it removes nothing from Items.
                if (!object.ReferenceEquals(this.noneItem, value))
                {
                    if ((this.noneItem == null) || (!this.noneItem.Equals(value)))
                    {
                        this.noneItem = value;

                        //do not permit multiple inserts
                        if (this.noneItem != null && !this.Items.Contains(this.noneItem))
                        {
                            //force the none item to top of list
                            this.Items.Insert(0, this.noneItem);
                            // The backing field is written directly because the CurrentItem setter
                            // would drop the change unless the drop-down is open or the selector
                            // is read-only; the old item's IsSelected flag is left untouched and
                            // the wizard is not told.
                            this.currentItem = this.noneItem;
                            // The icon key comes from noneIconKey rather than from the item's
                            // IconKey.
                            this.CurrentIconKey = noneIconKey;
                            OnPropertyChanged("CurrentItem");
                        }
                    }
                }
            }
        }
    }
}
