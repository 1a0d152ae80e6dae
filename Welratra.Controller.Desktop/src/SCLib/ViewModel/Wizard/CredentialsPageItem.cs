/*
 * View model for a wireless setup credentials page. It pairs a network-name field and a password
 * field with the wizard's two string inputs, and offers the SSIDs from the wizard's scan list in a
 * selector. Each edit to Name or Password is trimmed, written back into its SCIStringInput and
 * revalidated, and then the page's IsValid is recomputed from the wizard. Choosing a name decides
 * whether the password row is shown. When the name matches the original SSID it uses that
 * network's open flag, and otherwise it asks the wizard. Hiding the row also clears the password.
 */
using Welratra.SCLib.Interop;
using System.Collections.ObjectModel;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    internal class CredentialsPageItem : WizardStateInputButton 
    {
        /// <summary>
        /// Holds the same object that is passed to the base constructor, kept with its concrete
        /// type for the wireless-specific calls.
        /// </summary>
        private SCIConfigureWirelessWizard configWizard;
        private SCIStringInput nameInput, passwordInput;
        private string nameLabel, passwordLabel = null;
        private Visibility passwordVisibility = Visibility.Collapsed;
        private Visibility forgotPasswordVisibility = Visibility.Collapsed;

        public CredentialsPageItem(SCIConfigureWirelessWizard wizard, SCIStringInput nameInput, SCIStringInput passwordInput)
            : base(wizard)
        {
            // Assigned before Name is first set below, because the Name setter calls configWizard
            // to decide password visibility.
            configWizard = wizard;

            // Read before Name is set so that the first visibility decision can compare against
            // the original SSID. Without original info, originalSSID stays empty and
            // isOriginalNetworkOpen stays false.
            SCIPropertyBag originalWifiInfo = configWizard.getOriginalWifiInfo();
            if (originalWifiInfo != null)
            {
                originalSSID = originalWifiInfo.getStrProp(sclib.SCI_WIFI_SSID);
                isOriginalNetworkOpen = originalWifiInfo.getBoolProp(sclib.SCI_WIFI_OPEN);
            }
            // Both inputs must be stored before the Name and Password setters run, since those
            // setters write into them.
            this.nameInput = nameInput;
            this.passwordInput = passwordInput;
            // Going through the setters writes the trimmed text back into the inputs. It also
            // fixes the initial password visibility and the validity flags.
            Name = nameInput.getString();
            IsNameValid = nameInput.isValid();
            Password = passwordInput.getString();
            IsPasswordValid = passwordInput.isValid();

            IsValid = wizard.areInputsValid();
            // Every scan entry's SSID is added in scan order, and duplicate SSIDs are kept as
            // separate items.
            SCIEnumerator listEntries = wizard.getScanListEntries();
            Collection<SCINetstartScanListEntry> entries = new Collection<SCINetstartScanListEntry>(listEntries);
            foreach (SCINetstartScanListEntry entry in entries)
            {
                Items.Add(entry.getSSID());
            }
            // A pre-filled name is selected only if it exactly matches a scanned SSID,
            // case-sensitive. An empty name instead takes the first SSID, which through
            // CurrentItem also becomes Name. For example, an empty Name with Items ["A","B"] gives
            // CurrentItem and Name "A".
            if (!string.IsNullOrEmpty(Name))
            {
                if (Items.Contains(Name))
                {
                    CurrentItem = Name;
                }
            }
            else if (Items.Count > 0)
            {
                CurrentItem = Items[0];
            }
            // Set last, so that later CurrentItem changes are ignored until the user opens the
            // drop-down.
            IsSelectorDropDownOpen = false;
        }

        #region Properties

        public string NameLabel
        {
            get { return nameLabel; }
            set
            {
                if (this.nameLabel != value)
                {
                    this.nameLabel = value;
                    OnPropertyChanged("NameLabel");
                }
            }
        }

        public string PasswordLabel
        {
            get { return passwordLabel; }
            set
            {
                if (this.passwordLabel != value)
                {
                    this.passwordLabel = value;
                    OnPropertyChanged("PasswordLabel");
                }
            }
        }

        private string name;
        /// <summary>
        /// Trims the value and, on a real change, picks password visibility before syncing the
        /// input. This way a collapse can clear the password first, and the final IsValid below
        /// reflects both fields.
        /// </summary>
        public string Name
        {
            get { return name; }
            set
            {
                string value2 = value.Trim();
                if (name != value2)
                {
                    this.name = value2;
                    // Compared ignoring case under the current culture, so "homenet" matches an
                    // original SSID of "HomeNet". In that case the original network's open flag is
                    // reused instead of asking the wizard.
                    if (name.Equals(originalSSID, System.StringComparison.CurrentCultureIgnoreCase))
                    {
                        PasswordVisibility = isOriginalNetworkOpen ? Visibility.Collapsed : Visibility.Visible;
                    }
                    else
                    {
                        PasswordVisibility = configWizard.isOpenNetwork(name) ? Visibility.Collapsed : Visibility.Visible;
                    }

                    // The name validity is recomputed after the input is updated. The wizard-wide
                    // check runs last because it depends on both inputs.
                    nameInput.setString(this.name);
                    IsNameValid = nameInput.isValid();
                    IsValid = wizard.areInputsValid();

                    OnPropertyChanged("Name");
                }
            }
        }

        private string password;
        public string Password
        {
            get { return password; }
            set
            {
                // Trimmed like Name, so leading or trailing spaces are never passed to the
                // password input.
                string value2 = value.Trim();
                if (this.password != value2)
                {
                    this.password = value2;
                    passwordInput.setString(password);
                    IsPasswordValid = passwordInput.isValid();
                    IsValid = wizard.areInputsValid();
                    this.OnPropertyChanged("Password");
                }
            }
        }

        private bool isNameValid = false;
        public bool IsNameValid
        {
            get { return isNameValid; }
            set
            {
                if (this.isNameValid != value)
                {
                    this.isNameValid = value;
                    this.OnPropertyChanged("IsNameValid");
                }
            }
        }

        private bool isPasswordValid = false;
        public bool IsPasswordValid
        {
            get { return isPasswordValid; }
            set
            {
                if (this.isPasswordValid != value)
                {
                    this.isPasswordValid = value;
                    this.OnPropertyChanged("IsPasswordValid");
                }
            }
        }

        private bool showPasswordText = false;
        public bool ShowPasswordText
        {
            get { return showPasswordText; }
            set
            {
                if (this.showPasswordText != value)
                {
                    this.showPasswordText = value;
                    this.OnPropertyChanged("ShowPasswordText");
                }
            }
        }

        /// <summary>
        /// Holds the selected SSID. It starts null, which lets the first assignment through
        /// CurrentItem take effect.
        /// </summary>
        private string currentItem = null;
        public bool IsSelectorDropDownOpen
        {
            get { return isSelectorDropDownOpen; }
            set
            {
                if (isSelectorDropDownOpen != value)
                {
                    isSelectorDropDownOpen = value;
                    OnPropertyChanged("IsSelectorDropDownOpen");
                }
            }
        }

        private bool isSelectorDropDownOpen = false;
        private bool isSelectorReadOnly = false;
        public bool IsSelectorReadOnly
        {
            get { return isSelectorReadOnly; }
            set
            {
                if (isSelectorReadOnly != value)
                {
                    this.isSelectorReadOnly = value;
                    this.OnPropertyChanged("IsSelectorReadOnly");
                }
            }
        }

        private bool isSelectorEditable = true;
        private string originalSSID = "";
        private bool isOriginalNetworkOpen;

        public bool IsSelectorEditable
        {
            get { return isSelectorEditable; }
            set
            {
                if (isSelectorEditable != value)
                {
                    this.isSelectorEditable = value;
                    this.OnPropertyChanged("IsSelectorEditable");
                }
            }
        }

        public string CurrentItem
        {
            get { return currentItem; }
            set
            {
                // && binds tighter than ||, so the value is accepted when nothing is selected yet,
                // or when it differs and the drop-down is open. With "A" selected and the
                // drop-down closed, setting "B" changes nothing. With the drop-down open, setting
                // null sets Name to empty.
                if (currentItem == null || !currentItem.Equals(value) && IsSelectorDropDownOpen)
                {
                    currentItem = value;
                    if (currentItem == null)
                    {
                        Name = "";
                    }
                    else
                    {
                        Name = currentItem;
                    }
                }
            }
        }

        private ObservableCollection<string> items;
        /// <summary>
        /// Created on first access, so Items is never null, even before the constructor fills it.
        /// </summary>
        public ObservableCollection<string> Items
        {
            get
            {
                if (items == null)
                {
                    this.items = new ObservableCollection<string>();
                }
                return items;
            }
        }

        public Visibility PasswordVisibility
        {
            get
            {
                return passwordVisibility;
            }
            set
            {
                // Unlike the other setters, this one raises its notification on every assignment,
                // even when the value is unchanged.
                this.passwordVisibility = value;
                this.OnPropertyChanged("PasswordVisibility");
                // Only a nested wizard mirrors the password row's visibility onto the
                // forgot-password link. Otherwise that link keeps its last value, which is
                // initially collapsed.
                if (configWizard.isNested())
                {
                    ForgotPasswordVisibility = value;
                }

                // Clearing goes through the Password setter, so passwordInput receives the empty
                // string and IsPasswordValid and IsValid are recomputed.
                if (value == Visibility.Collapsed)
                {
                    // Clear the password since it's not applicable
                    Password = "";
                }
            }
        }

        public Visibility ForgotPasswordVisibility
        {
            get
            {
                return forgotPasswordVisibility;
            }
            set
            {
                this.forgotPasswordVisibility = value;
                this.OnPropertyChanged("ForgotPasswordVisibility");
            }
        }

        #endregion
    }
}
