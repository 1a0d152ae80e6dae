/*
 * An action that carries a new-wizard controller in a settable property and adds no behaviour.
 */
using System.Windows;
using Welratra.Controller.Desktop.Logging;
using Welratra.SCLib.Interop;
using Thread = System.Threading.Thread;

namespace Welratra.Controller.Desktop.Actions
{
    public class SummonNewWizAction : AbstractAction
    {
        public SCINewWizController Controller { get; set; }
    }
}
