/*
 * The steps of adding several shares to the music library. Their uint values come from the mwx
 * constants, so a cast to or from them keeps the value. Between Start and Finished, creating a
 * Windows share and adding to the library each have a first step and a next step.
 */
using Welratra.Controller.Desktop.MusicServices;
using Welratra.Controller.Desktop.SCLib.Wrappers.appframework2003;
using Welratra.Controller.Desktop.Utilities;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.UI;
using Welratra.Controller.Desktop.UI.Controls;
using Welratra.Controller.Desktop.ExtensionMethods;
using System.Windows;
using Welratra.Controller.Desktop.UI.Controls.Wizard;
using Welratra.SCLib.Interop;
using Microsoft.Win32;
using System.Windows.Controls;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    public enum AddingMultipleSharesState : uint
    {
        Start = mwx.MWX_AMSS_Start,
        CreatingShare = mwx.MWX_AMSS_CreateWindowsShare,
        CreateNextShare = mwx.MWX_AMSS_CreateNextWindowsShare,
        AddingShare = mwx.MWX_AMSS_AddToLibrary,
        AddNextShare = mwx.MWX_AMSS_AddNextToLibrary,
        Finished = mwx.MWX_AMSS_Finished
    }
}
