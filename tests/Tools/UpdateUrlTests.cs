/*
 * Checks how UpdateUrl.GetUpdateUrl turns an update URL into a Uri and a file name. In the plain
 * form the last path segment is the file name. In the caret form a final segment that starts with
 * ^ is replaced by a name built from it. Null gives NoUrl, and malformed input gives CouldNotParse
 * with null outputs.
 */
namespace Welratra.Tests.Tools
{
    using System;

    using Welratra.Controller.Desktop.SCLib.ViewModel.Wizard;
    using Welratra.Controller.Desktop.Update;

    using Xunit;

    public class UpdateUrlTests
    {
        [Fact]
        public void PlainAndCaretFormsGiveTheDownloadUrlAndFileName()
        {
            Uri url;
            string fileName;

            Assert.Equal(UpgradeUrlResult.Success, UpdateUrl.GetUpdateUrl("https://dl.example.test/ctrl/Setup-7.exe", out url, out fileName));
            Assert.Equal("https://dl.example.test/ctrl/Setup-7.exe", url.AbsoluteUri);
            Assert.Equal("Setup-7.exe", fileName);

            // "^Setup" becomes "Setup-1-3.exe" and the base path before it is kept.
            Assert.Equal(UpgradeUrlResult.Success, UpdateUrl.GetUpdateUrl("https://dl.example.test/ctrl/^Setup", out url, out fileName));
            Assert.Equal("https://dl.example.test/ctrl/Setup-1-3.exe", url.AbsoluteUri);
            Assert.Equal("Setup-1-3.exe", fileName);
        }

        [Fact]
        public void MissingOrMalformedUrlsAreRefused()
        {
            Uri url;
            string fileName;

            Assert.Equal(UpgradeUrlResult.NoUrl, UpdateUrl.GetUpdateUrl(null, out url, out fileName));
            Assert.Null(url);

            // Text that is not a URL, two carets, a caret with no base and a caret with nothing
            // after it are all refused, with both outputs null.
            foreach (string bad in new[] { "not a url", "https://dl.example.test/^a^b", "^Setup", "https://dl.example.test/^" })
            {
                Assert.Equal(UpgradeUrlResult.CouldNotParse, UpdateUrl.GetUpdateUrl(bad, out url, out fileName));
                Assert.Null(url);
                Assert.Null(fileName);
            }

            // A relative base in the caret form fails only at the Uri, after the name was built.
            Assert.Equal(UpgradeUrlResult.CouldNotParse, UpdateUrl.GetUpdateUrl("dl/ctrl/^Setup", out url, out fileName));
            Assert.Null(url);
            // The file name survives even though the Uri failed, so callers must check the result,
            // not fileName.
            Assert.Equal("Setup-1-3.exe", fileName);
        }
    }
}
