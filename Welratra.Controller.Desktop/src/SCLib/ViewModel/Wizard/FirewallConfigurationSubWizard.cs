/*
 * Runs a three-state sub wizard inside a parent SCIWizard: it asks the Listener whether the
 * firewall can be configured and, if so, offers to do it. enter stores the parent and picks the
 * first state. getNextStateID and getWizardComponents both read the parent's current state, so
 * they only work between enter and exit, and exit clears the parent. Each state's page is built
 * from title, text and button components whose strings come from ResourceFinder's resources, and
 * every path ends in SC_WIZSTATE_SUBWIZ_COMPLETE.
 */
using System;
using System.Windows;
using Welratra.SCLib.Interop;
using WizInputSelection = Welratra.SCLib.Interop.SCIWizard.WizInputSelection;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard
{
    /// <summary>
    /// The firewall sub-wizard's states.
    /// </summary>
    public enum FirewallSubWizardState
    {
        /// <summary>
        /// The values count on from 4096, so CONFIGURE_REQUIRED_NOTICE is 4097 and
        /// CONFIGURE_COMPLETE is 4098. These are the ids that the parent's getState returns while
        /// this sub wizard runs.
        /// </summary>
        ACTION_CHOOSE = 4096,
        CONFIGURE_REQUIRED_NOTICE,
        CONFIGURE_COMPLETE
    }

    /// <summary>
    /// Sub wizard that lets the program through the firewall when the firewall keeps the players
    /// out: the user chooses to configure it now (elevated, through the Listener), or is told it
    /// must be done before the household can be found. A firewall that already lets the program
    /// through ends the sub wizard at once.
    /// </summary>
    public class FirewallConfigurationSubWizard : SCICustomSubWizardSwigBase
    {
        private SCIWizard parent;
        private readonly SCIPropertyBag propertyBag;

        public FrameworkElement ResourceFinder { get; set; }

        public FirewallConfigurationSubWizard(FrameworkElement resourceFinder)
        {
            this.propertyBag = sclib.createPropertyBag();
            this.ResourceFinder = resourceFinder;
        }

        public override int enter(SCIWizard pParentWizard)
        {
            this.parent = pParentWizard;
            // When ConfigureFirewallCanExecute reports false there is nothing to offer, so the sub
            // wizard completes without showing a page.
            return Listener.Singleton.ConfigureFirewallCanExecute()
                ? (int)FirewallSubWizardState.ACTION_CHOOSE
                : sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
        }

        public override void exit()
        {
            this.parent = null;
        }

        public override int getNextStateID()
        {
            // Before enter or after exit there is no state to read, so asking for the next state
            // then throws.
            if (this.parent == null)
            {
                throw new InvalidOperationException("parent is null at getNextStateID");
            }

            switch ((FirewallSubWizardState)this.parent.getState())
            {
                case FirewallSubWizardState.ACTION_CHOOSE:
                    // Only the first button (configure now) runs the configuration. The second
                    // button, or any other selection, leads to the notice that configuration is
                    // still required.
                    if (this.parent.getSelection() != WizInputSelection.WIZ_INPUT_1)
                    {
                        return (int)FirewallSubWizardState.CONFIGURE_REQUIRED_NOTICE;
                    }

                    Listener.Singleton.ConfigureFirewallExecuted();
                    // The user may have declined the elevation: the firewall is asked again.
                    return Listener.Singleton.ConfigureFirewallCanExecute()
                        ? (int)FirewallSubWizardState.CONFIGURE_REQUIRED_NOTICE
                        : (int)FirewallSubWizardState.CONFIGURE_COMPLETE;

                // The notice and the completion page are both last pages: moving on from either
                // ends the sub wizard.
                default:
                    return sclib.SC_WIZSTATE_SUBWIZ_COMPLETE;
            }
        }

        public override bool canClientTransitionToNextState()
        {
            return true;
        }

        public override bool canClientTransitionToPreviousState()
        {
            // Going back is refused on the first page, which has nothing of this sub wizard behind
            // it, and also while no parent is set.
            return this.parent != null && this.parent.getState() != (int)FirewallSubWizardState.ACTION_CHOOSE;
        }

        public override bool canClientCancelWizard()
        {
            return true;
        }

        public override bool isStateDone()
        {
            return false;
        }

        public override SCIPropertyBag getPropertyBag()
        {
            return this.propertyBag;
        }

        /// <summary>
        /// Returns null when no ResourceFinder is set or the key finds no string resource, and the
        /// component then gets a null text.
        /// </summary>
        private string Text(string key)
        {
            return this.ResourceFinder != null ? this.ResourceFinder.TryFindResource(key) as string : null;
        }

        public override SCIEnumerator getWizardComponents()
        {
            if (this.parent == null)
            {
                return null;
            }

            // A state with no case below gets the builder's enumerator with nothing added.
            SCIWizardComponentBuilder builder = sclib.createSCIWizardComponentBuilder();
            switch ((FirewallSubWizardState)this.parent.getState())
            {
                case FirewallSubWizardState.ACTION_CHOOSE:
                    builder.addTitleComponent(Text("ConfigureFirewallWindowTitle"));
                    builder.addTextComponent(Text("ConfigureFirewallWindowMessage"));
                    builder.addButtonComponent(Text("FirewallConfigureNowLabel"), WizInputSelection.WIZ_INPUT_1);
                    // WIZ_INPUT_2 is marked as the secondary button, and getNextStateID treats it
                    // like any input other than WIZ_INPUT_1.
                    builder.addButtonComponent(Text("FirewallConfigureLaterLabel"), WizInputSelection.WIZ_INPUT_2).setBoolProp(sclib.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON, true);
                    break;
                case FirewallSubWizardState.CONFIGURE_REQUIRED_NOTICE:
                    builder.addTitleComponent(Text("ConfigureFirewallWindowTitle"));
                    builder.addTextComponent(Text("FirewallConfigureRequiredText"));
                    break;
                case FirewallSubWizardState.CONFIGURE_COMPLETE:
                    builder.addTitleComponent(Text("ConfigureFirewallWindowTitle"));
                    builder.addTextComponent(Text("FirewallConfigureCompleteText"));
                    break;
            }
            return builder.getEnumerator();
        }

        public override void raiseEvent(string eventName)
        {
        }

        public override SCIStringInput getStringInput(WizInputSelection input)
        {
            return null;
        }

        public override bool skipStateOnBacktracking()
        {
            return false;
        }
    }
}
