namespace Welratra.Tests.Start
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.SCLib.ViewModel;
    using Welratra.SCLib.Interop;

    using Xunit;

    using HouseholdState = Welratra.Controller.Desktop.SCLib.ViewModel.HouseholdState;

    /// <summary>
    /// The program's start as App runs it (without the window): the library initialised, Listener
    /// started on it, which builds RootViewModel and joins the household, against the stand-in for
    /// the native library (stubs/sclib-csharp).
    /// </summary>
    [Collection("sclib-csharp")]
    public class StartTests
    {
        private const string TwoRooms =
            "[household]\nid = HH_Start\ncurrent = g1\n\n" +
            "[room R1]\nname = Kitchen\n\n[room R2]\nname = Den\n\n" +
            "[group g1]\nmembers = R1\n\n[group g2]\nmembers = R2\n";

        private static void RunStarted(string household, Action<Listener> check)
        {
            string dataFile = Path.Combine(Path.GetTempPath(), "welratra-start-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(dataFile, household);
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            SCILibrary library = sclib.SCLibInit(new SCLibParameters());
            try
            {
                Listener.Singleton.Start(library);
                check(Listener.Singleton);
            }
            finally
            {
                Listener.Singleton.Stop();
                sclib.SCLibTerm(library);
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                File.Delete(dataFile);
            }
        }

        [Fact]
        public void TheStartJoinsTheHouseholdAndSeesItsRooms()
        {
            RunStarted(TwoRooms, listener =>
            {
                Assert.Equal(HouseholdState.ConnectedAndReady, listener.HouseholdState);
                Assert.Equal(HouseholdState.ConnectedAndReady, listener.Root.HouseholdState.State);
                Assert.Same(listener.Library.Library, listener.Root.Library);

                SCIHousehold household = listener.Root.Library.getHousehold();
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
            RunStarted("[household]\nid = HH_Empty\n", listener =>
            {
                Assert.Equal(HouseholdState.NoEstablishedHousehold, listener.HouseholdState);
                Assert.Equal(HouseholdState.NoEstablishedHousehold, listener.Root.HouseholdState.State);
            });
        }
    }
}
