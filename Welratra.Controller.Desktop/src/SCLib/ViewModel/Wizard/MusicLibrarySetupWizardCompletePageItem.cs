/*
 * Completion page of the music library setup, holding extra body text lines, the path of an added
 * share and two flags for the view to bind to. It computes nothing itself. The caller fills each
 * property, and every setter raises its change notification only when the value actually differs.
 */
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    internal class MusicLibrarySetupWizardCompletePageItem : BodyTextAndTitlePageItem 
    {
        /// <summary>
        /// The constructor is empty, so all fields start at null or false until the caller sets
        /// them.
        /// </summary>
        public MusicLibrarySetupWizardCompletePageItem()
        {
            
        }

        # region Properties
        /// <summary>
        /// The setter compares with the stored text before notifying, so repeated identical
        /// assignments stay silent.
        /// </summary>
        public string BodyText2
        {
            get { return bodyText2; }
            set
            {
                if (bodyText2 != value)
                {
                    this.bodyText2 = value;
                    OnPropertyChanged("BodyText2");
                }
            }
        }

        public string BodyText3
        {
            get { return bodyText3; }
            set
            {
                if (bodyText3 != value)
                {
                    this.bodyText3 = value;
                    OnPropertyChanged("BodyText3");
                }
            }
        }

        public string BodyText4
        {
            get { return bodyText4; }
            set
            {
                if (bodyText4 != value)
                {
                    this.bodyText4 = value;
                    OnPropertyChanged("BodyText4");
                }
            }
        }

        /// <summary>
        /// String comparison in the setter is ordinal. A path that differs only in letter case
        /// still counts as a change and notifies.
        /// </summary>
        public string AddedSharePath
        {
            get { return addedSharePath; }
            set
            {
                if (addedSharePath != value)
                {
                    addedSharePath = value;
                    OnPropertyChanged("AddedSharePath");
                }
            }
        }

        /// <summary>
        /// Both flags start false, so assigning false first raises no notification.
        /// </summary>
        public bool IsInInitialSetup
        {
            get { return isInInitialSetup; }
            set
            {
                if (isInInitialSetup != value)
                {
                    isInInitialSetup = value;
                    OnPropertyChanged("IsInInitialSetup");
                }
            }
        }


        public bool IsSingleShareAdded
        {
            get { return isSingleShareAdded; }
            set
            {
                if (isSingleShareAdded != value)
                {
                    isSingleShareAdded = value;
                    OnPropertyChanged("IsSingleShareAdded");
                }
            }
        }

        private string bodyText2;
        private string bodyText3;
        private string bodyText4;
        private string addedSharePath;
        private bool isInInitialSetup;
        private bool isSingleShareAdded;

        #endregion

    }
}
