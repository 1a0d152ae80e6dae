/*
 * Gives the remote timeout page the four-line text and title layout of its base type; the empty
 * constructor adds no state and no link to the wizard.
 */
using Welratra.SCLib.Interop;
using System.Diagnostics.CodeAnalysis;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    class SoundbarWizardRemoteTimeoutPageItem : FourLineTextAndTitlePageItem
    {
        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "http://social.msdn.microsoft.com/Forums/en-US/codecontracts/thread/f5832d74-ff17-4ca0-b69c-d579e1f54506/")]
        public SoundbarWizardRemoteTimeoutPageItem()
        {
        }
    }
}
