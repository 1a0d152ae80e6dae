/*
 * Drives the interop from library start to household queries. Start writes the household text to a
 * new temporary file, points SCLIB_STUB_DATA at it and calls SCLibInit. Each test pairs Start with
 * Stop in a finally block, so the library is terminated, the variable cleared and the file deleted
 * even when an assertion fails. The checks cover room order, lookup by room id, and the room names
 * listed for a group.
 */
namespace Welratra.Tests.Stub
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    using Welratra.SCLib.Interop;

    using Xunit;

    /// <summary>
    /// The program's start through the interop against the stand-in for the native library
    /// (stubs/sclib-csharp), which reads its household from the data file SCLIB_STUB_DATA names.
    /// The library is one per process, so these tests run one after the other.
    /// </summary>
    [Collection("sclib-csharp")]
    public class StartPathTests
    {
        /// <summary>
        /// Groups list room ids, so g1 (R1, R3) resolves to Kitchen then Porch and skips Den in R2.
        /// </summary>
        private const string Household =
            "[household]\nid = HH_Test\ncurrent = g2\n\n" +
            "[room R1]\nname = Kitchen\n\n[room R2]\nname = Den\n\n[room R3]\nname = Porch\n\n" +
            "[group g1]\nmembers = R1, R3\n\n[group g2]\nmembers = R2\n";

        private static SCILibrary Start(out string dataFile)
        {
            // The GUID gives each run its own file, so files left by an earlier run cannot collide
            // with this one.
            dataFile = Path.Combine(Path.GetTempPath(), "welratra-household-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(dataFile, Household);
            // The variable is set before SCLibInit so that the library being started sees this
            // run's file.
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            return sclib.SCLibInit(new SCLibParameters());
        }

        private static void Stop(SCILibrary library, string dataFile)
        {
            // Clearing the variable after termination leaves no setting behind for the next test
            // in the collection.
            sclib.SCLibTerm(library);
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
            File.Delete(dataFile);
        }

        [Fact]
        public void TheHouseholdsRoomsComeFromTheDataFile()
        {
            string dataFile;
            SCILibrary library = Start(out dataFile);
            try
            {
                SCIHousehold household = library.getHousehold();
                Assert.Equal("HH_Test", household.getID());

                var rooms = new List<string>();
                SCIEnumerator devices = household.getDevices(SCIHousehold.DevFilterOpt.DEVICEFILTER_MAINROOM);
                while (devices.moveNext())
                {
                    // getCurrent wraps the item as the interface named, and QueryInterface then
                    // gives the SCIDevice view for getTitle.
                    rooms.Add(devices.getCurrent(sclib.SCIDEVICE_INTERFACE).QueryInterface<SCIDevice>().getTitle());
                }
                // The expected order follows the room sections in the file: R1, R2, R3.
                Assert.Equal(new[] { "Kitchen", "Den", "Porch" }, rooms);
                Assert.Equal("Porch", household.lookupDevice("R3").getTitle());

                SCIStringArray group = SCIZoneGroupMgr.getInterface(household).getZoneGroupNameForID("g1");
                Assert.Equal(2u, group.size());
                Assert.Equal("Kitchen", group.getAt(0));
                Assert.Equal("Porch", group.getAt(1));
            }
            finally
            {
                Stop(library, dataFile);
            }
        }

        [Fact]
        public void TheCurrentItemComesWrappedAsTheInterfaceAskedFor()
        {
            string dataFile;
            SCILibrary library = Start(out dataFile);
            try
            {
                SCIEnumerator devices = library.getHousehold().getDevices(SCIHousehold.DevFilterOpt.DEVICEFILTER_MAINROOM);
                Assert.True(devices.moveNext());
                // A plain cast works here because getCurrent builds its wrapper from the class the
                // interface ID names.
                Assert.Equal("Kitchen", ((SCIDevice)devices.getCurrent(sclib.SCIDEVICE_INTERFACE)).getTitle());
            }
            finally
            {
                Stop(library, dataFile);
            }
        }
    }
}
