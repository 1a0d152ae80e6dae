/*
 * Exercises the ShareTracker singleton on lookup by local or UNC path and on duplicate adds and
 * removals. Each test clears it first because its shares outlive a test.
 */
namespace Welratra.Tests.Share
{
    using Welratra.Controller.Desktop.SCLib;

    using Xunit;

    public class ShareTrackerTests
    {
        [Fact]
        public void ShareForPathLooksUpUncPathsAndLocalPathsWithoutTheirTrailingSeparator()
        {
            var tracker = ShareTracker.Singleton;
            tracker.RemoveAllShares();
            tracker.AddShare("Music", @"\\PC\Music", @"C:\Users\me\Music");
            var record = tracker.ShareForPath(@"C:\Users\me\Music");

            Assert.NotNull(record);
            // Lookups ignore case and match UNC paths as well as local ones, but only the local
            // path may carry a trailing separator.
            Assert.Same(record, tracker.ShareForPath(@"\\pc\music"));
            Assert.Same(record, tracker.ShareForPath(@"c:\users\me\music\"));
            Assert.Null(tracker.ShareForPath(@"\\PC\Music\"));
            Assert.Null(tracker.ShareForPath(@"C:\Users\me"));
            Assert.Null(tracker.ShareForPath("Music"));
            tracker.RemoveAllShares();
        }

        [Fact]
        public void DuplicatesAreDroppedOnlyForRecordsAndRemovalTakesOneAtATime()
        {
            var tracker = ShareTracker.Singleton;
            tracker.RemoveAllShares();
            tracker.AddShare(new ShareRecord(@"D:\Songs", "Songs", "", "", false));
            tracker.AddShare(new ShareRecord(@"D:\Songs", "Other", @"\\PC\Other", "me", true));
            // Both records carry the same path, so the second is dropped on adding and one removal
            // empties the tracker.
            tracker.RemoveShare(@"D:\Songs\");
            Assert.True(tracker.IsEmpty);

            tracker.AddShare("Songs", "", @"D:\Songs");
            tracker.AddShare("Songs", "", @"D:\Songs");
            tracker.RemoveShare(@"D:\Songs");
            // Added by name and paths, the share is kept twice, so one removal leaves one.
            Assert.NotNull(tracker.ShareForPath(@"D:\Songs"));

            tracker.RemoveShare(new ShareRecord(@"D:\Songs", "", "", "", false));
            tracker.RemoveShare(@"D:\Nothing");
            Assert.True(tracker.IsEmpty);
        }
    }
}
