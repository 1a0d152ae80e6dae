namespace Welratra.Tests.Tools
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Welratra.Controller.Desktop.Debug;
    using Welratra.Controller.Desktop.SCLib;
    using Welratra.SCLib.Interop;

    using Xunit;

    /// <summary>
    /// Text truncation detection as far as it loads under Mono (TextBlockTruncationService is WPF):
    /// the truncations the service records on the running library (LibraryManager) are read back
    /// and cleared through the truncated-strings callback App gives the library, against the
    /// stand-in for the native library.
    /// </summary>
    [Collection("sclib-csharp")]
    public class TruncationTests
    {
        [Fact]
        public void RecordedTruncationsAreReadBackAsErrorsAndWarningsAndCleared()
        {
            string dataFile = Path.Combine(Path.GetTempPath(), "welratra-truncation-" + Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(dataFile, "[household]\nid = HH_Trunc\ncurrent = g1\n\n[room R1]\nname = Kitchen\n\n[group g1]\nmembers = R1\n");
            Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", dataFile);
            // As App sets it on the library's parameters.
            TruncatedStringsCallback callback = new TruncatedStringsCallback
            {
                GetHandler = () => Listener.Singleton.Library.GetTruncatedStrings(),
                ClearHandler = () => Listener.Singleton.Library.ClearTruncatedStrings()
            };
            SCLibParameters parameters = new SCLibParameters();
            parameters.m_pTruncatedStringsCallback = callback;
            SCILibrary library = sclib.SCLibInit(parameters);
            try
            {
                Listener.Singleton.Start(library);

                // What the service records when a text block is cut off.
                Listener.Singleton.Library.AddTruncatedString(new TextBlockTruncationError { Name = "title", Uid = "u1", Data = "A very long title", Reason = TruncationReason.Clipped });
                Listener.Singleton.Library.AddTruncatedString(new TextBlockTruncationWarning { Name = "artist", Uid = "u2", Data = "An artist", Reason = TruncationReason.NoRemediationSet });

                XElement truncations = XElement.Parse(callback.getTruncatedStrings());
                Assert.Equal(new[] { "error", "warning" }, truncations.Elements().Select(e => e.Name.LocalName));
                Assert.Equal("A very long title", (string)truncations.Element("error").Element("Data"));
                Assert.Equal("Clipped", (string)truncations.Element("error").Element("Reason"));

                callback.clearTruncatedStrings();
                Assert.Empty(XElement.Parse(callback.getTruncatedStrings()).Elements());
            }
            finally
            {
                Listener.Singleton.Stop();
                sclib.SCLibTerm(library);
                Environment.SetEnvironmentVariable("SCLIB_STUB_DATA", null);
                File.Delete(dataFile);
            }
        }
    }
}
