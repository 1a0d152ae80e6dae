/*
 * Page of the music service wizard for a promoted service, holding the title, body texts, service
 * logo and two mutually exclusive choices. The two check properties keep each other complementary
 * and pass the remove choice to the wizard on every change. The logo is fetched through the root's
 * artwork finder, which is given the element stored in ResourceFinder.
 */
using Welratra.Controller.Desktop.SCLib.ViewModel.Artwork;
using Welratra.SCLib.Interop;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class MusicServiceWizardPromotedServicePageItem : AbstractWizardPageItem
    {
        /// <summary>
        /// Only stores the wizard, which is first called when one of the check properties changes.
        /// </summary>
        public MusicServiceWizardPromotedServicePageItem(SCIMusicServiceWizard wizard)
        {
            this.wizard = wizard;
        }

        public string BodyTitle
        {
            get { return bodyTitle; }
            set
            {
                if (bodyTitle != value)
                {
                    this.bodyTitle = value;
                    OnPropertyChanged("BodyTitle");
                }
            }
        }

        public BrowseArtItem ServiceLogo
        {
            get
            {
                return serviceLogo;
            }
            set
            {
                if (serviceLogo != value)
                {
                    this.serviceLogo = value;
                    OnPropertyChanged("ServiceLogo");
                }
            }
        }

        /// <summary>
        /// Unlike the other properties, its setter raises no change notification. DownloadArt reads
        /// it when called.
        /// </summary>
        public FrameworkElement ResourceFinder
        {
            get { return resourceFinder; }

            set
            {
                if (resourceFinder != value)
                {
                    resourceFinder = value;
                }
            }
        }

        /// <summary>
        /// Does nothing while ResourceFinder is null, so ResourceFinder must be set before calling.
        /// Otherwise ServiceLogo is replaced by whatever the artwork finder returns for the given
        /// type and URI.
        /// </summary>
        public void DownloadArt(SCIBrowseItem.SCAlbumArtType artType, string artSCUri)
        {
            if (ResourceFinder != null)
            {
                this.ServiceLogo = Listener.Singleton.Root.ArtworkFinder.FindBrowseArt(artType, artSCUri, ResourceFinder);
            }
        }

        public string Body1Text
        {
            get { return body1Text; }
            set
            {
                if (body1Text != value)
                {
                    this.body1Text = value;
                    OnPropertyChanged("Body1Text");
                }
            }
        }

        public string Body2Text
        {
            get { return body2Text; }
            set
            {
                if (body2Text != value)
                {
                    this.body2Text = value;
                    OnPropertyChanged("Body2Text");
                }
            }
        }

        public string ContinueAddAccountText
        {
            get { return continueAddAccountText; }
            set
            {
                if (continueAddAccountText != value)
                {
                    this.continueAddAccountText = value;
                    OnPropertyChanged("ContinueAddAccountText");
                }
            }
        }

        public string RemoveAccountFromMenuText
        {
            get { return removeAccountFromMenuText; }
            set
            {
                if (removeAccountFromMenuText != value)
                {
                    this.removeAccountFromMenuText = value;
                    OnPropertyChanged("RemoveAccountFromMenuText");
                }
            }
        }

        /// <summary>
        /// Writes the opposite field directly, so only this property's change is announced and
        /// RemoveAccountFromMenuChecked raises no notification here. Setting true sends
        /// setRemovePromotedChoice(false) to the wizard.
        /// </summary>
        public bool ContinueAddAccountChecked
        {
            get { return continueAddAccountChecked; }
            set
            {
                if (continueAddAccountChecked != value)
                {
                    this.continueAddAccountChecked = value;
                    this.removeAccountFromMenuChecked = !value;
                    wizard.setRemovePromotedChoice(removeAccountFromMenuChecked);
                    OnPropertyChanged("ContinueAddAccountChecked");
                }
            }
        }

        /// <summary>
        /// Mirror of ContinueAddAccountChecked: setting true clears the other field and sends true
        /// to the wizard.
        /// </summary>
        public bool RemoveAccountFromMenuChecked
        {
            get { return removeAccountFromMenuChecked; }
            set
            {
                if (removeAccountFromMenuChecked != value)
                {
                    this.removeAccountFromMenuChecked = value;
                    this.continueAddAccountChecked = !value;
                    wizard.setRemovePromotedChoice(removeAccountFromMenuChecked);
                    OnPropertyChanged("RemoveAccountFromMenuChecked");
                }
            }
        }

        private string bodyTitle;
        private Welratra.Controller.Desktop.SCLib.ViewModel.Artwork.BrowseArtItem serviceLogo;
        private string body1Text;
        private string body2Text;
        private string continueAddAccountText;
        private string removeAccountFromMenuText;
        /// <summary>
        /// Both flags start false. They become complementary, and the wizard learns the choice,
        /// only after one of the setters has run.
        /// </summary>
        private bool continueAddAccountChecked;
        private bool removeAccountFromMenuChecked;
        private SCIMusicServiceWizard wizard;
        private FrameworkElement resourceFinder;
    }
}
