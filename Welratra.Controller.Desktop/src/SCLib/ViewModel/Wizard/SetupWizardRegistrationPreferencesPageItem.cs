/*
 * Backs the registration page where the user chooses a country and enters a postal code. Choosing
 * a country from Countries sends its code to the wizard and revalidates the current postal code
 * against that country's postal code input. Changing the postal code revalidates it against the
 * selected country. After either change, IsValid is taken from the wizard's overall check; the
 * remaining string properties are display text. Countries must be filled before SelectedIndex is
 * set, because the index is checked against the collection.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using Welratra.SCLib.Interop;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.Utilities;
    using Welratra.Controller.Desktop.Utilities.Collections;

    /// <summary>
    /// Page item for the setup wizard Registration Preferences page.
    /// </summary>
    public class SetupWizardRegistrationPreferencesPageItem : AbstractWizardPageItem
    {
        /// <summary>
        /// -1 means no country is chosen. The setter never accepts -1 back, so once a country is
        /// chosen the selection cannot be cleared through it.
        /// </summary>
        int selectedIndex = -1;
        SCISetupWizard wizard;
        /// <summary>
        /// Both validity flags start false, so the page reports invalid fields until a country is
        /// chosen and a postal code is accepted.
        /// </summary>
        bool isCountryCodeValid = (false);
        bool isZipCodeValid = (false);
        /// <summary>
        /// Nothing in this class adds countries. The instance is created once and exposed without a
        /// setter, so bindings to Countries stay attached to the same collection.
        /// </summary>
        private ObservableCollection<CountryItem> countries = new ObservableCollection<CountryItem>();
        string zipCode;
        private string locationPreferencesTitle;
        private string locationPreferencesText;
        private string locationPreferencesCountryLabel;
        private string locationPreferencesZipCodeLabel;
        private string wizardInstructions;
        private string locationPreferencesInvalidCountryTooltip;
        private string locationPreferencesInvalidZipCodeTooltip;


        public SetupWizardRegistrationPreferencesPageItem(SCISetupWizard wizard)
        {
            this.wizard = wizard;
        }

        public ObservableCollection<CountryItem> Countries
        {
            get { return this.countries; }
        }

        public int SelectedIndex
        {
            get
            {
                return this.selectedIndex;
            }
            set
            {
                if (this.selectedIndex != value)
                {
                    // With 3 countries, indexes 0 to 2 pass; 3 or -1 throw and leave the previous
                    // selection in place.
                    if (value < 0 || value >= this.Countries.Count)
                    {
                        throw new InvalidOperationException("Cannot set the selection outside the range of countries.");
                    }
                    this.selectedIndex = value;

                    if (this.selectedIndex >= 0 && this.selectedIndex < this.Countries.Count)
                    {
                        CountryItem selectedCountry = this.Countries[this.selectedIndex];
                        if (selectedCountry != null)
                        {
                            // The wizard gets the country code before the postal code is checked.
                            // The postal code status is refreshed because a code valid for one
                            // country may be invalid for another.
                            this.wizard.setUserCountryCode(selectedCountry.Code);
                            this.UpdateZipCodeStatus(selectedCountry.Code);
                            this.IsCountryCodeValid = true; // We have the country code, so we're all set.
                        }
                        else
                        {
                            this.IsCountryCodeValid = false; // Say what!  Why would the country code not be set?!
                        }
                    }
                    else
                    {
                        this.IsCountryCodeValid = false; // It's an invalid index, so, sure, it's invalid.
                    }
                    // Computed after both the country and the postal code have been pushed to the
                    // wizard, so the overall result covers both.
                    this.IsValid = this.wizard.areInputsValid();
                    OnPropertyChanged("SelectedIndex");
                }
            }
        }

        private void UpdateZipCodeStatus(string countryCode)
        {
            // The wizard supplies a postal code input specific to the country; the current ZipCode
            // is written into it, and that input's own check decides validity.
            SCIStringInput inputString = wizard.getUserPostalCodeInput(countryCode);
            inputString.setString(this.ZipCode);
            IsZipCodeValid = inputString.isValid();
        }

        public string ZipCode
        {
            get
            {
                return this.zipCode;
            }
            set
            {
                if (this.zipCode != value)
                {
                    this.zipCode = value;
                    // If they've changed the ZipCode, then also recalculate the validation of the zip code.
                    // Otherwise you could indicate there are inputs that are valid when we didn't actually
                    // get the latest version of the post code here.
                    if ((this.SelectedIndex >= 0) && (this.SelectedIndex < this.Countries.Count))
                    {
                        CountryItem c = this.Countries[this.SelectedIndex];
                        if (c != null)
                        {
                            string countryCode = c.Code;
                            SCIStringInput input = this.wizard.getUserPostalCodeInput(countryCode);
                            input.setString(zipCode);
                            this.IsZipCodeValid = input.isValid();
                        }
                    }
                    // Runs even when no country is selected, so IsValid still follows the wizard's
                    // view after any postal code edit.
                    this.IsValid = this.wizard.areInputsValid();

                    OnPropertyChanged("ZipCode");
                }
            }
        }

        /// <summary>
        /// Set only by SelectedIndex; it becomes true once a non-null country item has been chosen.
        /// </summary>
        public bool IsCountryCodeValid
        {
            get { return isCountryCodeValid; }
            set
            {
                if (this.isCountryCodeValid != value)
                {
                    this.isCountryCodeValid = value;
                    OnPropertyChanged("IsCountryCodeValid");
                }
            }
        }

        /// <summary>
        /// Set from the country-specific postal code input; it is true only when that input accepts
        /// the current code for the selected country.
        /// </summary>
        public bool IsZipCodeValid
        {
            get { return isZipCodeValid; }
            set
            {
                if (this.isZipCodeValid != value)
                {
                    this.isZipCodeValid = value;
                    OnPropertyChanged("IsZipCodeValid");
                }
            }
        }

        /// <summary>
        /// The title for the location and language preferences page
        /// </summary>
        public string LocationPreferencesTitle
        {
            get { return this.locationPreferencesTitle; }
            set
            {
                if (this.locationPreferencesTitle != value)
                {
                    this.locationPreferencesTitle = value;
                    OnPropertyChanged("LocationPreferencesTitle");
                }
            }
        }

        /// <summary>
        /// Text explaining what this page does
        /// </summary>
        public string LocationPreferencesText
        {
            get { return this.locationPreferencesText; }
            set
            {
                if (this.locationPreferencesText != value)
                {
                    this.locationPreferencesText = value;
                    OnPropertyChanged("LocationPreferencesText");
                }
            }
        }

        /// <summary>
        /// The label for the country code drop down
        /// </summary>
        public string LocationPreferencesCountryLabel
        {
            get { return this.locationPreferencesCountryLabel; }
            set
            {
                if (this.locationPreferencesCountryLabel != value)
                {
                    this.locationPreferencesCountryLabel = value;
                    OnPropertyChanged("LocationPreferencesCountryLabel");
                }
            }
        }

        /// <summary>
        /// The label for the zip code package field
        /// </summary>
        public string LocationPreferencesZipCodeLabel
        {
            get { return this.locationPreferencesZipCodeLabel; }
            set
            {
                if (this.locationPreferencesZipCodeLabel != value)
                {
                    this.locationPreferencesZipCodeLabel = value;
                    OnPropertyChanged("LocationPreferencesZipCodeLabel");
                }
            }
        }

        /// <summary>
        /// The wizard instructions at the bottom of the page
        /// </summary>
        public string WizardInstructions
        {
            get { return this.wizardInstructions; }
            set
            {
                if (this.wizardInstructions != value)
                {
                    this.wizardInstructions = value;
                    OnPropertyChanged("WizardInstructions");
                }
            }
        }
        /// <summary>
        /// Tooltip text for an invalid country; it is only stored and announced, and nothing here
        /// picks it based on IsCountryCodeValid.
        /// </summary>
        public string LocationPreferencesInvalidCountryTooltip
        {
            get { return this.locationPreferencesInvalidCountryTooltip; }
            set
            {
                if (this.locationPreferencesInvalidCountryTooltip != value)
                {
                    this.locationPreferencesInvalidCountryTooltip = value;
                    OnPropertyChanged("LocationPreferencesInvalidCountryTooltip");
                }
            }
        }

        public string LocationPreferencesInvalidZipCodeTooltip
        {
            get { return this.locationPreferencesInvalidZipCodeTooltip; }
            set
            {
                if (this.locationPreferencesInvalidZipCodeTooltip != value)
                {
                    this.locationPreferencesInvalidZipCodeTooltip = value;
                    OnPropertyChanged("LocationPreferencesInvalidZipCodeTooltip");
                }
            }
        }
    }
}
