/*
 * Backs the language-selection wizard page. It owns a LanguageViewModel and turns that model's
 * CurrentLanguage changes into change notifications for Instructions, so bound views re-read the
 * hint text. Instructions is computed on every read from ResourceFinder and
 * LanguageViewModel.LanguageChanged, so no text appears until ResourceFinder has been assigned.
 */
namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    using System.ComponentModel;
    using System.Windows;
    using Welratra.Controller.Desktop.Utilities;

    /// <summary>
    /// WizardPage that only includes one dropdown prompting the user for their language setting.
    /// </summary>
    public class LanguageWizardPageItem : AbstractWizardPageItem
    {
        /// <summary>
        /// Created in the field initializer so it already exists when the constructor subscribes to
        /// it; it is never replaced, so that subscription stays attached to the live model.
        /// </summary>
        private LanguageViewModel languageDetails = new LanguageViewModel();

        public LanguageWizardPageItem()
        {
            this.languageDetails.PropertyChanged += new PropertyChangedEventHandler(languageDetails_PropertyChanged);
        }

        void languageDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "CurrentLanguage")
            {
                this.OnPropertyChanged("Instructions");
            }
        }

        public LanguageViewModel LanguageDetails
        {
            get
            {
                return this.languageDetails;
            }
        }

        public string Instructions
        {
            get
            {
                // The reset warning is returned only when a resource source is set and
                // LanguageChanged reports true; in every other case the property returns null.
                if( this.ResourceFinder != null )
                {
                    PresentationStringHelper stringFinder = new PresentationStringHelper( this.ResourceFinder );
                    if( LanguageViewModel.LanguageChanged() )
                    {
                        return stringFinder[ "ContinueIsReset" ];
                    }
                }

                return null;
            }
        }

        private FrameworkElement resourceFinder;
        public FrameworkElement ResourceFinder
        {
            get
            {
                return this.resourceFinder;
            }

            set
            {
                if( this.resourceFinder != value )
                {
                    this.resourceFinder = value;
                    // Instructions is resolved through the resource source, so bindings are told
                    // to re-read it whenever the source changes.
                    this.OnPropertyChanged( "Instructions" );
                }
            }
        }
    }
}
