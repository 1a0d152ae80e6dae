/*
 * Page shown when a share's network name clashes. It keeps the current name for display, validates
 * each new name typed, and writes only valid names back to the sub-wizard.
 */
using Welratra.SCLib.Interop;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class MusicLibrarySetupWizardNameCollisionPage : BodyTextAndTitlePageItem 
    {
        private string newNetName;
        private string oldNetName;
        private MusicLibrarySetupSubWizard subWizard;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public MusicLibrarySetupWizardNameCollisionPage(MusicLibrarySetupSubWizard subWizard)
        {
            // Captured once here, before any new name is accepted. OldShareName therefore keeps
            // the colliding name even after ShareNetName changes.
            this.subWizard = subWizard;
            OldShareName = subWizard.ShareNetName;
        }

        public string NewNetNameText
        {
            get
            {
                return newNetName;
            }

            set
            {
                if (newNetName != value)
                {
                    newNetName = value;
                    // IsNullOrWhiteSpace is checked first, so null never reaches the later checks.
                    // For example, "Music:1" fails on the colon: IsValid turns false and the
                    // sub-wizard keeps its previous name.
                    this.IsValid = !string.IsNullOrWhiteSpace(newNetName) && !subWizard.IsShareNetNameCollision(newNetName) && !StringContainsInvalidChars(newNetName);
                    if (this.IsValid)
                    {
                        subWizard.ShareNetName = this.newNetName;
                    }
                    OnPropertyChanged("NewNetNameText");
                }
            }
        }

        /// <summary>
        /// Returns true on the first of the nine listed characters found in s, and false if none
        /// appear.
        /// </summary>
        private bool StringContainsInvalidChars(string s)
        {
            char[] invalidNetNameChars = "\\/:*?\"<>|".ToCharArray();
            foreach (char illegal in invalidNetNameChars)
            {
                if (s.Contains(illegal.ToString()))
                {
                    return true;
                }
            }
            return false;
        }

        public string OldShareName
        {
            get
            {
                return oldNetName;
            }

            set
            {
                if (oldNetName != value)
                {
                    oldNetName = value;
                    OnPropertyChanged("OldShareName");
                }
            }
        }
    }
}
