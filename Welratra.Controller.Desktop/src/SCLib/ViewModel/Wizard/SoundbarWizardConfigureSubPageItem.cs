/*
 * Offers a yes-or-no choice about setting up the sub and writes it to the soundbar wizard.
 * ConfigureSub and SkipConfigureSub are opposites over one field; either setter pushes the
 * resulting configure value to the wizard and raises changes for both names, so two bound options
 * stay in step. The constructor starts on configure, so the wizard receives true before any user
 * input.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    class SoundbarWizardConfigureSubPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard soundbarWizard = null;
        bool configureSub;
        bool imageVisible;
        string chooseConfigureSub;
        string chooseSkipConfigureSub;
        string imageKey;

        public bool ConfigureSub
        {
            get
            {
                return configureSub;
            }
            set
            {
                configureSub = value;
                soundbarWizard.setSoundbarSubSetup(value);
                OnPropertyChanged("ConfigureSub");
                OnPropertyChanged("SkipConfigureSub");
            }
        }

        public bool SkipConfigureSub
        {
            get
            {
                return !configureSub;
            }
            set
            {
                configureSub = !value;
                // Negated so the wizard always receives the configure meaning: SkipConfigureSub =
                // true sends false.
                soundbarWizard.setSoundbarSubSetup(!value);
                OnPropertyChanged("SkipConfigureSub");
                OnPropertyChanged("ConfigureSub");
            }
        }

        public bool ImageVisible
        {
            get { return imageVisible; }
            // This setter and the label setters below raise no change event, so a bound view sees
            // only the value present when it reads them.
            set { imageVisible = value; }
        }

        public string ChooseConfigureSub
        {
            get { return chooseConfigureSub; }
            set { chooseConfigureSub = value; }
        }

        public string ChooseSkipConfigureSub
        {
            get { return chooseSkipConfigureSub; }
            set { chooseSkipConfigureSub = value; }
        }

        public string ImageKey
        {
            get { return imageKey; }
            set
            {
                // Raises a change only when the key actually differs.
                if (imageKey != value)
                {
                    imageKey = value;
                    OnPropertyChanged("ImageKey");
                }
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardConfigureSubPageItem(SCISoundbarWizard wizard)
        {
            // Assigned first because the ConfigureSub setter calls into the wizard; swapping these
            // lines would dereference a null field.
            soundbarWizard = wizard;
            IsValid = true;
            ConfigureSub = true;
        }
    }
}
