/*
 * Gives the TV connection page a Done indicator, which the constructor turns on when the caller
 * passes isDone.
 */
using System.Diagnostics.CodeAnalysis;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    public class SoundbarWizardTVConnectPageItem : BodyTextAndTitlePageItem
    {
        SCISoundbarWizard wizard = null;
        bool doneIsVisible;

        public bool DoneIsVisible
        {
            get { return doneIsVisible; }
            set { doneIsVisible = value; OnPropertyChanged("DoneIsVisible"); }
        }

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardTVConnectPageItem(SCISoundbarWizard wizard, bool isDone)
        {
            this.wizard = wizard;
            IsValid = true;
            // When isDone is false the flag keeps its default of false and no change is raised.
            if (isDone)
            {
                DoneIsVisible = true;
            }
        }
    }
}
