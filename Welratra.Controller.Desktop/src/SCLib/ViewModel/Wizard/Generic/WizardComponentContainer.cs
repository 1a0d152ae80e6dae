/*
 * Builds and refreshes the view models of one generic wizard page from the engine's property bags.
 * addComponent reads a bag's type and either creates a component and appends it to Components or,
 * for a button, adds it to one shared button group. updateComponent later pushes new values into
 * components that are already there. Every appended component is subscribed to, so an IsValid
 * change in any of them is raised again as the container's own IsValid. Browse fields and share
 * lists are also handed to the running music library sub wizard, when there is one.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.Wizard.Generic
{
    /// <summary>
    /// The components of one generic wizard page, made from the property bags the engine gives
    /// for the current state (WIZARD_COMPONENT_KEY_TYPE says which component a bag is). The page
    /// is valid while every component that validates is valid; a spinner component makes it busy.
    /// </summary>
    public class WizardComponentContainer : INotifyPropertyChanged
    {
        /// <summary>
        /// Whether the spinner is turning now; HasBusyComponent only tells whether the page has a
        /// spinner at all.
        /// </summary>
        private bool showBusySpinner;
        /// <summary>
        /// Created with the page's first button and reused for the rest, so all buttons sit in one
        /// group at the place of the first.
        /// </summary>
        private WizardButtonsGroupComponent buttonsGroup;

        public WizardComponentContainer()
        {
            Components = new ObservableCollection<WizardComponent>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public FrameworkElement ResourceFinder { get; set; }

        public ObservableCollection<WizardComponent> Components { get; private set; }

        public bool HasBusyComponent { get; private set; }

        public bool ShowBusySpinner
        {
            get { return showBusySpinner; }
            private set { if (showBusySpinner != value) { showBusySpinner = value; OnPropertyChanged("ShowBusySpinner"); } }
        }

        public bool IsValid
        {
            // With no validating components, All over an empty sequence gives true, so such a page
            // counts as valid.
            get { return Components.OfType<WizardComponentWithValidation>().All(c => c.IsValid); }
        }

        private static SCIWizard.WizInputSelection InputOf(SCIPropertyBag bag)
        {
            // A bag without an input key gives WIZ_INPUT_NONE rather than reading a missing
            // property.
            return bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_INPUT)
                ? (SCIWizard.WizInputSelection)bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_INPUT)
                : SCIWizard.WizInputSelection.WIZ_INPUT_NONE;
        }

        private static string ValueOf(SCIPropertyBag bag)
        {
            // A bag without a value key gives null, which the component then holds as its text,
            // title or image key.
            return bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_VALUE) ? bag.getStrProp(sclib.WIZARD_COMPONENT_KEY_VALUE) : null;
        }

        /// <summary>
        /// Makes the component a property bag describes and adds it; bags of a type this program
        /// does not show are left out.
        /// </summary>
        public void addComponent(SCIPropertyBag bag, SCIWizard wizard)
        {
            WizardComponent component = null;
            // A type with no case here leaves component null, so the bag adds nothing to the page.
            switch ((WizardComponentType)bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_TYPE))
            {
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TITLE:
                    component = new WizardTitleComponent { Title = ValueOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TEXT:
                    component = CreateTextComponent(ValueOf(bag));
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SPEECH_BUBBLE:
                    component = new WizardSpeechBubbleComponent { Text = ValueOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_IMAGE:
                    component = new WizardImagePNGComponent { ImageKey = ValueOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_COMPOSITE_IMAGE:
                    component = CreateCompositeImageComponent(ValueOf(bag));
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_BUTTON:
                    AddButton(bag, wizard);
                    // Returns at once because the group holds the button, so the pin-to-bottom
                    // step below does not apply to buttons.
                    return;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SPINNER:
                    // This class only ever sets it to true; later spinner updates change only
                    // ShowBusySpinner.
                    HasBusyComponent = true;
                    // A spinner is busy unless the bag says otherwise: no IS_BUSY key gives true,
                    // a true key gives true, and a false key gives false.
                    ShowBusySpinner = !bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_IS_BUSY) || bag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_IS_BUSY);
                    component = new WizardSpinnerComponent();
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_LIST:
                    component = new WizardListComponent(wizard) { Input = InputOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TABLE:
                    component = new WizardTableComponent(wizard) { Input = InputOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TEXTFIELD:
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SECURE_TEXTFIELD:
                    // Plain and secure text fields go through one factory, and which class results
                    // depends on the browse-button key, not on the field type.
                    component = CreateTextInputComponent(bag, wizard);
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_CHECKBOX:
                    component = new WizardCheckboxComponent(wizard) { Input = InputOf(bag), CheckBoxText = ValueOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_PROGRESS:
                    component = new WizardProgressComponent { ProgressValue = bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_VALUE) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SUB_PHASE:
                    component = new WizardSubPhaseComponent(wizard) { Input = InputOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SUB_LEVEL:
                    component = new WizardSubLevelComponent(wizard) { Input = InputOf(bag) };
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_MUSIC_SHARE_LIST:
                    component = CreateShareListComponent();
                    break;
            }

            if (component != null)
            {
                // Without the key, the component keeps the PinToBottom it was created with.
                if (bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_PIN_BOTTOM))
                {
                    component.PinToBottom = bag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_PIN_BOTTOM);
                }

                Add(component);
            }
        }

        /// <summary>
        /// Takes the engine's new values into the component of the same type already shown.
        /// </summary>
        public void updateComponent(SCIPropertyBag bag)
        {
            // Only titles, texts, progress bars, spinners and share lists are updated, and any
            // other type is ignored. Each case changes just the first matching component and does
            // nothing when the page has none.
            switch ((WizardComponentType)bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_TYPE))
            {
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TITLE:
                    foreach (var title in Components.OfType<WizardTitleComponent>().Take(1))
                        title.Title = ValueOf(bag);
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_TEXT:
                    UpdateText(ValueOf(bag));
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_PROGRESS:
                    foreach (var progress in Components.OfType<WizardProgressComponent>().Take(1))
                        progress.ProgressValue = bag.getIntProp(sclib.WIZARD_COMPONENT_KEY_VALUE);
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_SPINNER:
                    // Uses the same busy rule as addComponent but leaves HasBusyComponent
                    // untouched.
                    ShowBusySpinner = !bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_IS_BUSY) || bag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_IS_BUSY);
                    break;
                case WizardComponentType.WIZARD_COMPONENT_TYPE_MUSIC_SHARE_LIST:
                    // The share list is read again from its share manager; the bag supplies no
                    // values for it.
                    foreach (var shares in Components.OfType<WizardShareListComponent>().Take(1))
                        shares.UpdateShares();
                    break;
            }
        }

        private void Add(WizardComponent component)
        {
            Components.Add(component);
            // Without this subscription, a component's IsValid change would not reach views bound
            // to the container's IsValid.
            component.PropertyChanged += component_PropertyChanged;
        }

        private void component_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // A component's other property changes are not passed on.
            if (e.PropertyName == "IsValid")
            {
                OnPropertyChanged("IsValid");
            }
        }

        private void AddButton(SCIPropertyBag bag, SCIWizard wizard)
        {
            // For the page's first button, the group is created and added to Components now, at
            // this position.
            if (buttonsGroup == null)
            {
                buttonsGroup = new WizardButtonsGroupComponent();
                Add(buttonsGroup);
            }

            // Each button gets the bag's input and value. It is secondary only when the
            // SECONDARY_BUTTON key exists and is true, so a bag without that key gives a primary
            // button.
            buttonsGroup.addButton(new WizardButtonComponent(wizard, InputOf(bag))
            {
                Text = ValueOf(bag),
                IsSecondary = bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON) && bag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_SECONDARY_BUTTON)
            });
        }

        // The components that hold WPF types are made in methods of their own, so that a page made
        // only of plain components needs none of them.
        private static WizardComponent CreateTextComponent(string text)
        {
            return new WizardBodyTextComponent { Text = text };
        }

        private void UpdateText(string text)
        {
            // Only the first body text changes; any further text components keep their text.
            foreach (var body in Components.OfType<WizardBodyTextComponent>().Take(1))
                body.Text = text;
        }

        private static WizardComponent CreateCompositeImageComponent(string imageKey)
        {
            var composite = new WizardCompositeImageComponent();
            // A null or empty key gives a composite with no image added.
            if (!string.IsNullOrEmpty(imageKey))
            {
                composite.addImageKey(imageKey);
            }
            return composite;
        }

        private static WizardComponent CreateTextInputComponent(SCIPropertyBag bag, SCIWizard wizard)
        {
            // The browse variant is chosen only when the key exists and is true. It is a
            // WizardSecureTextInputComponent too, so the rest of the set-up is shared.
            WizardSecureTextInputComponent input =
                bag.doesPropExist(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON) && bag.getBoolProp(sclib.WIZARD_COMPONENT_KEY_TEXT_FIELD_BROWSE_BUTTON)
                    ? new WizardBrowseTextInputComponent()
                    : new WizardSecureTextInputComponent();
            input.Placeholder = ValueOf(bag);
            // The engine's string input is attached only when getStringInput returns one;
            // otherwise SciInput stays as constructed.
            SCIStringInput stringInput = wizard.getStringInput(InputOf(bag));
            if (stringInput != null)
            {
                input.SciInput = stringInput;
            }

            var browse = input as WizardBrowseTextInputComponent;
            // If a music library sub wizard is running, the browse field is handed to it as its
            // BrowseTextComponent.
            if (browse != null && MusicLibrarySetupSubWizard.CurrentSubWizard != null)
            {
                MusicLibrarySetupSubWizard.CurrentSubWizard.BrowseTextComponent = browse;
            }
            return input;
        }

        private static WizardComponent CreateShareListComponent()
        {
            SCIShareManager shareManager = null;
            // Each link from the Listener to its library is checked. If any is missing, the list
            // is made with a null share manager and its Shares then stay empty.
            if (Listener.Singleton != null && Listener.Singleton.Library != null && Listener.Singleton.Library.Library != null)
            {
                shareManager = Listener.Singleton.Library.Library.getHousehold().getShareManager();
            }

            var shareList = new WizardShareListComponent(shareManager);
            // As with the browse field, a running music library sub wizard keeps this list as its
            // ShareListComponent.
            if (MusicLibrarySetupSubWizard.CurrentSubWizard != null)
            {
                MusicLibrarySetupSubWizard.CurrentSubWizard.ShareListComponent = shareList;
            }
            return shareList;
        }
    }
}
