using System.Windows.Controls;

namespace Welratra.Controller.Desktop.Wizard {
    
    /// <summary>
    /// WizardBridgePressConnectImageControl
    /// </summary>
    public partial class WizardBridgePressConnectImageControl : UserControl {
        
        public WizardBridgePressConnectImageControl() {
            InitializeComponent();
        }
    }
}
