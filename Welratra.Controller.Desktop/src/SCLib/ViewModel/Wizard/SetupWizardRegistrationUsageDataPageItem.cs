/*
 * Holds the state of a setup wizard page about sharing usage data: whether sharing is required,
 * the checkbox value, and the checkbox label. Setting the checkbox value passes it on to the
 * wizard when that wizard is a music-service wizard. When sharing is required, the page is valid
 * only while the box is checked. IsRequireShareUsageData should be set before the user toggles the
 * box, because the validity rule is applied only when IsShareUsageData changes.
 */
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SetupWizardRegistrationUsageDataPageItem : SetupWizardPageItem
    {
        public SetupWizardRegistrationUsageDataPageItem(SCIWizard wizard)
        {
            this.wizard = wizard;
        }

        /// <summary>
        /// Raises no change notification. It only decides whether changes to IsShareUsageData drive
        /// IsValid.
        /// </summary>
        public bool IsRequireShareUsageData
        {
            get
            {
                return isRequireShareUsageData;
            }
            set
            {
                if (isRequireShareUsageData != value)
                {
                    isRequireShareUsageData = value;
                }
            }
        }

        public bool IsShareUsageData
        {
            get
            {
                return isShareUsageData;
            }

            set
            {
                if (isShareUsageData != value)
                {
                    isShareUsageData = value;
                    
                    SCIMusicServiceWizard msw = wizard as SCIMusicServiceWizard;
                    if (msw != null)
                    {
                        msw.setShareUsage(isShareUsageData);
                    }

                    // When sharing is optional, IsValid is left as it was, so unchecking the box
                    // does not block the page.
                    if (IsRequireShareUsageData)
                    {
                        IsValid = isShareUsageData;
                    }

                    OnPropertyChanged("IsShareUsageData");
                }
            }
        }

        public string ShareCheckBoxLabel
        {
            get
            {
                return shareCheckBoxLabel;
            }

            set
            {
                if (shareCheckBoxLabel != value)
                {
                    shareCheckBoxLabel = value;
                    OnPropertyChanged("ShareCheckBoxLabel");
                }
            }
        }

        private bool isShareUsageData;
        private bool isRequireShareUsageData;
        private string shareCheckBoxLabel;
        private SCIWizard wizard;
    }
}
