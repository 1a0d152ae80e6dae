namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The firewall sub-wizard's states.
    /// </summary>
    public enum FirewallSubWizardState
    {
        ACTION_CHOOSE = 4200,
        CONFIGURE_REQUIRED_NOTICE,
        CONFIGURE_COMPLETE
    }
}
