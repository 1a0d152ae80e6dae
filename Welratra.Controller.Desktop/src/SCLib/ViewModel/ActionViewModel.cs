using System;
using System.Runtime.CompilerServices;
using Welratra.Controller.Desktop.Actions;

namespace Welratra.Controller.Desktop.SCLib.ViewModel
{
    /// <summary>
    /// Routes the actions the library asks for (created by the bound ActionFactory) to what carries
    /// them out: windows to show go to the ShowWindow handlers (the windows registered as
    /// IActionUser), messages to the ShowMessage handlers, wizards to the RunWizard handlers; the
    /// other actions run here.
    /// </summary>
    public class ActionViewModel : AbstractViewModel<ActionFactory>
    {
        public event EventHandler<ActionEventArgs<DisplayWindowAction>> ShowWindow;
        public event EventHandler<ActionEventArgs<DisplayMessagePopupAction>> ShowMessage;
        public event EventHandler<ActionEventArgs<RunWizardAction>> RunWizard;

        public override void Update(ActionFactory model)
        {
            IsModelValid = model != null;
        }

        public override void Invalidate()
        {
            IsModelValid = false;
        }

        /// <summary>
        /// Starts carrying out the action; false when nothing here can, and the action is not
        /// going to complete.
        /// </summary>
        public bool Perform(AbstractAction action)
        {
            if (!IsModelValid)
            {
                return false;
            }

            DisplayWindowAction windowAction = action as DisplayWindowAction;
            if (windowAction != null)
            {
                EventHandler<ActionEventArgs<DisplayWindowAction>> handler = ShowWindow;
                if (handler == null)
                {
                    return false;
                }
                handler(this, new ActionEventArgs<DisplayWindowAction>(windowAction));
                return true;
            }

            RunWizardAction wizardAction = action as RunWizardAction;
            if (wizardAction != null)
            {
                EventHandler<ActionEventArgs<RunWizardAction>> handler = RunWizard;
                if (handler == null)
                {
                    return false;
                }
                handler(this, new ActionEventArgs<RunWizardAction>(wizardAction));
                return true;
            }

            DisplayMessagePopupAction messageAction = action as DisplayMessagePopupAction;
            if (messageAction != null)
            {
                EventHandler<ActionEventArgs<DisplayMessagePopupAction>> handler = ShowMessage;
                if (handler != null && !messageAction.ShouldSuppress())
                {
                    handler(this, new ActionEventArgs<DisplayMessagePopupAction>(messageAction));
                }
                // A message does not wait for the user.
                messageAction.Completed();
                return true;
            }

            if (action is LaunchUriAction)
            {
                ((LaunchUriAction)action).showUri();
                return true;
            }
            if (action is AboutWelratraAction)
            {
                ((AboutWelratraAction)action).ShowAbout();
                return true;
            }
            if (action is RoomSettingsAction)
            {
                ((RoomSettingsAction)action).ShowRoomSettings();
                return true;
            }
            PopBrowseStackAction popAction = action as PopBrowseStackAction;
            if (popAction != null)
            {
                PopBrowse(popAction.NumberOfPagesToPop);
                popAction.PopBrowseStack();
                return true;
            }
            if (action is PushSCUriAction || action is DisplayBrowseStackAction)
            {
                if (ShowInBrowse(action))
                {
                    action.Completed();
                }
                else
                {
                    action.CouldNotBePerformed();
                }
                return true;
            }
            if (action is DisplayTextPaneAction)
            {
                ((DisplayTextPaneAction)action).ShowTextPane();
                return true;
            }
            if (action is ResetControllerAction)
            {
                // The library asks for the reset without saying whether it is a full one: only the
                // configuration files are reset, the directories stay.
                ((ResetControllerAction)action).ResetController(false);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Pops the levels off the browse the main window shows. A method of its own, so that
        /// Perform does not need HouseholdViewModel (which holds WPF types) to run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void PopBrowse(int levels)
        {
            HouseholdViewModel household = Listener.Singleton.Root != null ? Listener.Singleton.Root.Household : null;
            for (int i = 0; household != null && i < levels; i++)
            {
                household.BrowseViewModel.BrowseBack();
            }
        }

        /// <summary>
        /// Pushes the level, or shows the stack, the action names in the browse the main window
        /// shows; false when there is none or it cannot. A method of its own, as PopBrowse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShowInBrowse(AbstractAction action)
        {
            HouseholdViewModel household = Listener.Singleton.Root != null ? Listener.Singleton.Root.Household : null;
            if (household == null)
            {
                return false;
            }
            PushSCUriAction push = action as PushSCUriAction;
            return push != null
                ? household.BrowseViewModel.PushSCUri(push.SCUriToPush, push.Title, push.ClearStack)
                : household.BrowseViewModel.DisplayBrowseStack(((DisplayBrowseStackAction)action).BrowseStack);
        }
    }
}
