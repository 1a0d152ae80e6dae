using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Welratra.Controller.Desktop.SCLib;
using Welratra.Controller.Desktop.SCLib.ViewModel;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    /// <summary>
    /// Base of the actions the library asks the program to perform (ActionFactory creates them).
    /// perform hands the action to the ActionViewModel, which routes it to the window or code that
    /// carries it out; the library waits until Completed is called. A window that starts a library
    /// action records itself in the action's property bag, so that what the action shows is owned
    /// by that window.
    /// </summary>
    public abstract class AbstractAction : SCIActionSwigBase
    {
        private const string LaunchingWindowProperty = "WDCR_LaunchingWindow";

        /// <summary>
        /// Tells the library that the action has completed. Null until the library performs it.
        /// </summary>
        public Action Completed { get; set; }

        /// <summary>
        /// The property bag of the context performing the action: what the library passes in and
        /// what the action answers. Null when the action is performed without a context.
        /// </summary>
        public SCIPropertyBag PropertyBag { get; private set; }

        public override SCActionCompletionStatus perform(SCIActionContext pActionCtxt)
        {
            PropertyBag = pActionCtxt != null ? pActionCtxt.getPropertyBag() : null;
            Completed = () =>
            {
                if (pActionCtxt != null)
                {
                    pActionCtxt.actionHasCompleted(this);
                }
            };

            ActionViewModel actionViewModel = Listener.Singleton.Root != null ? Listener.Singleton.Root.Action : null;
            if (actionViewModel == null || !actionViewModel.Perform(this))
            {
                // Nothing in the program carries out this action: it is answered as cancelled
                // at once.
                if (PropertyBag != null)
                {
                    PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
                }
                return SCActionCompletionStatus.DONE_WITH_ACTION;
            }
            return SCActionCompletionStatus.WAIT_FOR_CALLBACK;
        }

        /// <summary>
        /// The action could not be carried out: the library gets it back as cancelled.
        /// </summary>
        public void CouldNotBePerformed()
        {
            if (PropertyBag != null)
            {
                PropertyBag.setBoolProp(sclib.SCACTN_BOOLPROP_MENU_CANCEL, true);
            }
            if (Completed != null)
            {
                Completed();
            }
        }

        /// <summary>
        /// True when window started the action, or when no window is recorded and window is the
        /// main window.
        /// </summary>
        public bool IsLaunchingWindow(Window window)
        {
            if (window == null)
            {
                return false;
            }
            string launchingWindow = PropertyBag != null && PropertyBag.doesPropExist(LaunchingWindowProperty)
                ? PropertyBag.getStrProp(LaunchingWindowProperty)
                : null;
            if (string.IsNullOrEmpty(launchingWindow))
            {
                return Application.Current != null && window == Application.Current.MainWindow;
            }
            return launchingWindow == WindowId(window);
        }

        public static void AddLaunchingWindowToPropertyBag(SCIPropertyBag propertyBag, Window window)
        {
            if (propertyBag != null && window != null)
            {
                propertyBag.setStrProp(LaunchingWindowProperty, WindowId(window));
            }
        }

        public static void AddLaunchingWindowToPropertyBag(SCIActionContext actionContext, Window window)
        {
            if (actionContext != null)
            {
                AddLaunchingWindowToPropertyBag(actionContext.getPropertyBag(), window);
            }
        }

        private static string WindowId(Window window)
        {
            return RuntimeHelpers.GetHashCode(window).ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
