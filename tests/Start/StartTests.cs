namespace Welratra.Tests.Start
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Welratra.Controller.Desktop.Main;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.SCLib.Interop;

    using Xunit;

    using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

    /// <summary>
    /// The program's start as App runs it, as far as it loads under Mono (RootViewModel's household
    /// view model holds WPF types, App and the windows are WPF): the library initialised, Listener
    /// started on it, which sets the program's ActionFactory on the library and joins the household,
    /// and the StartupHouseholdListener registered with it, against the stand-in for the native
    /// library (stubs/sclib-csharp).
    /// </summary>
    [Collection("sclib-csharp")]
    public class StartTests
    {
        private const string TwoRooms =
            "[household]\nid = HH_Start\ncurrent = g1\n\n" +
            "[room R1]\nname = Kitchen\n\n[room R2]\nname = Den\n\n" +
            "[group g1]\nmembers = R1\n\n[group g2]\nmembers = R2\n";

        private static void RunStarted(string household, Action<Listener, StartupHouseholdListener> check)
        {
            string dataFile = Path.Combine(Path.GetTempPath(), "welratra-start-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(dataFile, household);
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            SCILibrary library = sclib.SCLibInit(new SCLibParameters());
            StartupHouseholdListener startupListener = new StartupHouseholdListener();
            Listener.Singleton.RegisterUser(startupListener);
            try
            {
                Listener.Singleton.Start(library);
                check(Listener.Singleton, startupListener);
            }
            finally
            {
                Listener.Singleton.UnregisterUser(startupListener);
                Listener.Singleton.Stop();
                sclib.SCLibTerm(library);
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                File.Delete(dataFile);
            }
        }

        [Fact]
        public void TheStartJoinsTheHouseholdAndSeesItsRooms()
        {
            RunStarted(TwoRooms, (listener, startupListener) =>
            {
                Assert.Equal(HouseholdState.ConnectedAndReady, startupListener.HouseholdState);

                SCIHousehold household = listener.Library.Library.getHousehold();
                Assert.Equal("HH_Start", household.getID());
                var rooms = new List<string>();
                SCIEnumerator devices = household.getDevices(SCIHousehold.DevFilterOpt.DEVICEFILTER_MAINROOM);
                while (devices.moveNext())
                {
                    rooms.Add(devices.getCurrent(sclib.SCIDEVICE_INTERFACE).QueryInterface<SCIDevice>().getTitle());
                }
                Assert.Equal(new[] { "Kitchen", "Den" }, rooms);
            });
        }

        [Fact]
        public void WithoutRoomsThereIsNoEstablishedHousehold()
        {
            RunStarted("[household]\nid = HH_Empty\n", (listener, startupListener) =>
            {
                // App then shows the setup wizard.
                Assert.Equal(HouseholdState.NoEstablishedHousehold, startupListener.HouseholdState);
            });
        }
    }
}
