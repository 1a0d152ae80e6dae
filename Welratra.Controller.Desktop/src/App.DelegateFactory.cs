/*
 * Gives the library the program's DelegateFactory, held through Keep so it stays referenced.
 */
using Welratra.Controller.Desktop.SCLib;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop
{
    public partial class App
    {
        partial void SetDelegateFactory(SCLibParameters libraryParameters)
        {
            libraryParameters.m_pSCLibDelegateFactory = Keep(new DelegateFactory());
        }
    }
}
