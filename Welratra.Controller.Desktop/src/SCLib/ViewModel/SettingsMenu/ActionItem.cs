/*
 * Runs this item's action when its button is pressed. If there is a browse item and an action, the
 * action gets the launching window, has its message popups suppressed, and is then performed.
 */
using Welratra.Controller.Desktop.Actions;
using Welratra.SCLib.Interop;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.SettingsMenu
{
    public class ActionItem : SettingsItem
    {
        public Action<Window> ActionHandler
        {
            get
            {
                // Each read builds a new delegate bound to OnButtonPressed.
                return new Action<Window>(OnButtonPressed);
            }
        }

        public virtual void OnButtonPressed(Window launchingWindow)
        {
            if (this.BrowseItem == null)
            {
                return;
            }
            var action = GetNoArgsAction();

            if (action != null)
            {
                AbstractAction.AddLaunchingWindowToPropertyBag(action, launchingWindow);
                DisplayMessagePopupAction.SuppressAnyMessagePopupsFromThisAction(action);
                action.perform();
            }
        }
    }
}
