/*
 * Builds a wizard page from the components the SCIWizard reports for its current state, and keeps
 * the page in step as they change. fromSCIWizard enumerates the components as property bags, takes
 * the page flags from the title-text-and-validity component, and adds every bag to a new
 * WizardComponentContainer. The container's validity becomes the page's IsValid, and later
 * container changes are relayed through container_PropertyChanged. StateUpdate re-enumerates in
 * the same way and hands each bag to updateComponent. In both paths the busy spinner follows the
 * title component's busy flag unless the container has a busy component, whose state wins.
 */
using System;
using System.ComponentModel;
using Welratra.SCLib.Interop;
using System.Windows;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    public class WizardComponentPageItem : AbstractWizardPageItem
    {
        private WizardComponentContainer pageContent;
        private bool showBusySpinner;

        public WizardComponentPageItem()
        {
            // Starts valid so a page is usable before any container exists; _fromSCIWizard
            // overwrites this with the container's validity.
            IsValid = true;
        }

        public WizardComponentContainer PageContent
        {
            get { return pageContent; }
            set
            {
                if (pageContent != value)
                {
                    // Unsubscribing first keeps a replaced container from still driving this
                    // page's IsValid.
                    if (pageContent != null)
                    {
                        pageContent.PropertyChanged -= container_PropertyChanged;
                    }

                    pageContent = value;
                    this.OnPropertyChanged("PageContent");

                    if (pageContent != null)
                    {
                        pageContent.PropertyChanged += container_PropertyChanged;
                    }
                }
            }
        }

        public bool ShowBusySpinner
        {
            get
            {
                return showBusySpinner;
            }
            set
            {
                // Raised on every assignment; StateUpdate assigns this on each update, so
                // listeners are notified even when the value is the same.
                showBusySpinner = value;
                OnPropertyChanged("ShowBusySpinner");
            }
        }

        /// <summary>
        /// Throws when wizard is null rather than returning an empty page; resourceFinder is passed
        /// to the container as given.
        /// </summary>
        public static WizardComponentPageItem fromSCIWizard(SCIWizard wizard, FrameworkElement resourceFinder)
        {
            if (wizard == null)
            {
                throw new Exception("WizardComponentPageItem.fromSCIWizard: wizard is null");
            }

            WizardComponentPageItem item = new WizardComponentPageItem();
            item._fromSCIWizard(wizard, resourceFinder);

            return item;
        }

        private void _fromSCIWizard(SCIWizard wizard, FrameworkElement resourceFinder)
        {
            WizardComponentContainer container = new WizardComponentContainer
                                                     {
                                                         ResourceFinder = resourceFinder
                                                     };
            // Stays false if no title-text-and-validity component appears and the container has no
            // busy component.
            bool initialBusySpinner = false;

            SCIEnumerator components = wizard.getWizardComponentsForCurrentState();
            if (components != null)
            {
                // The enumerator is reset and then advanced with moveNext, so the loop visits the
                // components from the start.
                components.reset();

                while (components.moveNext())
                {
                    SCIObj objectInterface = components.getCurrent(typeof(SCIPropertyBag).Name);
                    // Components that do not yield a property bag are skipped without error.
                    if (objectInterface != null)
                    {
                        SCIPropertyBag componentPropBag = objectInterface.QueryInterface<SCIPropertyBag>();
                        if (componentPropBag != null)
                        {
                            int componentType = componentPropBag.getIntProp(sclib.WIZARD_COMPONENT_KEY_TYPE);
                            // Only this component type sets page flags. A key that is absent
                            // leaves its flag at the default false instead of overwriting it.
                            if (componentType == (int)WizardComponentType.WIZARD_COMPONENT_TYPE_TITLETEXTANDVALIDITY)
                            {
                                // This one has our attributes that we know how to apply.
                                if (componentPropBag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_HIDE_PREVIOUS))
                                {
                                    DisablePrevious = componentPropBag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_PREVIOUS);
                                }

                                if (componentPropBag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_HIDE_NEXT))
                                {
                                    DisableNext = componentPropBag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_HIDE_NEXT);
                                }

                                // this is a subproperty not defined in sclib.  it resides in the propbag
                                // of the wizard componet that encapsulates the state...
                                if (componentPropBag.doesPropExist("NextStateCausesUACPrompt"))
                                {
                                    NextStateCausesUACPrompt = componentPropBag.getBoolProp("NextStateCausesUACPrompt");
                                }

                                // The busy flag is read directly, with no existence check like the
                                // keys above.
                                initialBusySpinner = componentPropBag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_IS_BUSY);
                            }

                            // Not an else because text and validity can have an accompanying image component!
                            container.addComponent(componentPropBag, wizard);
                        }
                    }
                }
            }

            // A busy component takes precedence: if the title component says busy but the
            // container's spinner is off, the page shows no spinner.
            if (container.HasBusyComponent)
            {
                initialBusySpinner = container.ShowBusySpinner;
            }

            ShowBusySpinner = initialBusySpinner;
            // Validity is copied before PageContent is assigned, so the page is already consistent
            // when the container subscription begins relaying changes.
            IsValid = container.IsValid;
            PageContent = container;
        }

        private void container_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "IsValid")
            {
                WizardComponentContainer sendingContainer = sender as WizardComponentContainer;
                if (sendingContainer != null)
                {
                    // Only IsValid is relayed; other container property changes leave the page
                    // untouched.
                    IsValid = sendingContainer.IsValid;
                }
            }
        }

        /// <summary>
        /// Requires PageContent to have been set, as fromSCIWizard does. The spinner is recomputed
        /// from scratch on each update.
        /// </summary>
        public override void StateUpdate(SCIWizard wizard)
        {
            bool state = false;

            SCIEnumerator components = wizard.getWizardComponentsForCurrentState();
            if (components != null)
            {
                components.reset();

                while (components.moveNext())
                {
                    SCIObj objectInterface = components.getCurrent(typeof(SCIPropertyBag).Name);
                    if (objectInterface != null)
                    {
                        SCIPropertyBag objectAsPropBag = objectInterface.QueryInterface<SCIPropertyBag>();
                        if (objectAsPropBag != null)
                        {
                            var type = objectAsPropBag.getIntProp(sclib.WIZARD_COMPONENT_KEY_TYPE);
                            if( type == (int)WizardComponentType.WIZARD_COMPONENT_TYPE_TITLETEXTANDVALIDITY)
                            {
                                state = objectAsPropBag.getBoolProp( sclib.WIZARD_COMPONENT_KEY_IS_BUSY );
                            }
                            // Every bag, including the title component, is passed on so the
                            // container can refresh its matching component.
                            PageContent.updateComponent(objectAsPropBag);
                        }
                    }
                }
            }

            // Uses the same precedence as page creation: a busy component overrides the title
            // component's busy flag.
            if ( PageContent.HasBusyComponent)
            {
                state = PageContent.ShowBusySpinner;
            }

            ShowBusySpinner = state;
        }

    }
}
