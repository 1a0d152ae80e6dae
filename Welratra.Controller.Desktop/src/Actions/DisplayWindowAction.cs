/*
 * Declares the base for actions that show a window, where each open window decides whether it is
 * the one that launched the action.
 */
using System.Windows;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.Actions
{
    public abstract class DisplayWindowAction: AbstractAction
    {
        public abstract void ShowIfLaunchedFromThisWindow(Window launchingWindow);
    }
    
    /// <summary>
    /// This override is empty and shows nothing.
    /// </summary>
    public abstract class DisplayWindowActionContracts: DisplayWindowAction
    {
        public override void ShowIfLaunchedFromThisWindow(Window launchingWindow)
        {
        }
    }
}
