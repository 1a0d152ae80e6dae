namespace Welratra.Tests.Share
{
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml.Linq;

    using Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary;
    using Welratra.SCLib.Interop;

    using Xunit;

    /// <summary>
    /// TalraVel's share list (ShareConfig.xml, where ShareConfigWrapper keeps it) as the music
    /// library setup changes it through ShareManagerWrapper, against the stand-in's household.
    /// </summary>
    [Collection("sclib-csharp")]
    public class ShareConfigTests
    {
        private sealed class QueuedUIThread : SCLibCallUIThreadCallback
        {
            public override void callSCLibOnUIThread()
            {
            }
        }

        private static readonly QueuedUIThread uiThread = new QueuedUIThread();

        [Fact]
        public void ALocalFolderIsAddedToAndTakenOutOfAShareListThatAlreadyHoldsAShare()
        {
            string file = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "WelratraV2,_Inc", "runtime", "ShareConfig.xml");
            string folder = Path.Combine(Path.GetTempPath(), "ShareConfigTestsMusic");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            Directory.CreateDirectory(folder);
            string before = File.Exists(file) ? File.ReadAllText(file) : null;
            // A share added in an earlier run: this run's ShareTracker does not know it.
            File.WriteAllText(file, "<shares><share name=\"Earlier\" path=\"/srv/earlier\" /></shares>");
            Func<string[]> names = () => XElement.Load(file).Elements("share").Select(s => (string)s.Attribute("name")).ToArray();
            SCILibrary library = sclib.SCLibInit(new SCLibParameters { m_pCallUIThreadCB = uiThread });
            try
            {
                var wrapper = new ShareManagerWrapper(library.getHousehold().getShareManager(), null);
                wrapper.AddShare(true, folder, null, null, null, null);
                library.SCLibUIThreadCallback();
                Assert.Equal(new[] { "Earlier", "ShareConfigTestsMusic" }, names());

                // Another folder under the same net name: the library refuses it, and the list keeps the first.
                wrapper.AddShare(true, folder + "2", "ShareConfigTestsMusic", null, null, null);
                library.SCLibUIThreadCallback();
                Assert.Equal(new[] { "Earlier", "ShareConfigTestsMusic" }, names());
                Assert.Equal(folder, (string)XElement.Load(file).Elements("share").Last().Attribute("path"));

                wrapper.RemoveShareByPath(folder, (state, result, path) => { });
                library.SCLibUIThreadCallback();
                Assert.Equal(new[] { "Earlier" }, names());

                // The earlier run's local share, taken out by its library path.
                wrapper.RemoveShareByPath(ShareManagerWrapper.LocalUncPath("Earlier"), (state, result, path) => { });
                Assert.Empty(names());
            }
            finally
            {
                sclib.SCLibTerm(library);
                if (before != null) File.WriteAllText(file, before); else File.Delete(file);
                Directory.Delete(folder);
            }
        }
    }
}
