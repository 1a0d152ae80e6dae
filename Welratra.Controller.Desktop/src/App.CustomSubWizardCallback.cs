/*
 * Hands the library the program's sub-wizard callback, held through Keep so it stays referenced.
 */
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop
{
    public partial class App
    {
        partial void SetCustomSubWizardCallback(SCLibParameters libraryParameters)
        {
            libraryParameters.m_pCustomSubWizardCallback = Keep(new CustomSubWizardCallback());
        }
    }
}
