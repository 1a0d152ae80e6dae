/*
 * Runs TalraVel's Service against a temporary share folder, with one instance serving a fixed
 * share list on a free loopback port for the whole class. The tests check range header parsing and
 * how request URLs map to files inside a share. They also check HTTP responses for whole files and
 * byte ranges, and a service that rereads its share list file as it changes. Rejection reasons and
 * a missing list are checked in TalraVel.log beside the Service assembly.
 */
namespace Welratra.Tests.TalraVel
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Http;
    using System.Net.Sockets;

    using global::TalraVel;

    using Xunit;

    /// <summary>
    /// A share folder with two files, served on a free loopback port for the tests of this class.
    /// </summary>
    public class ServedShare : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "talravel-" + Guid.NewGuid().ToString("N"));
        public readonly Service Service = new Service();
        public readonly int Port;

        /// <summary>
        /// xUnit builds this fixture once for ServiceTests and disposes it after the last test, so
        /// every test shares the same folder and port. song.mp3 holds 20 known bytes so that ranges
        /// can be checked by content.
        /// </summary>
        public ServedShare()
        {
            Directory.CreateDirectory(Path.Combine(Root, "music", "Sub Dir"));
            File.WriteAllText(Path.Combine(Root, "music", "Sub Dir", "song.mp3"), "0123456789abcdefghij");
            File.WriteAllText(Path.Combine(Root, "ShareConfig.xml"), "<shares><share name=\"Music\" path=\"" + Path.Combine(Root, "music") + "\"/></shares>");

            Port = FreePort();
            Service.StartServing(Path.Combine(Root, "ShareConfig.xml"), "127.0.0.1", Port);
        }

        public static int FreePort()
        {
            // Port 0 makes the system pick an unused port, which is read back and released for the
            // service to bind.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            return port;
        }

        public void Dispose()
        {
            Service.StopServing();
            Directory.Delete(Root, true);
        }
    }

    public class ServiceTests : IClassFixture<ServedShare>
    {
        readonly ServedShare share;

        public ServiceTests(ServedShare share)
        {
            this.share = share;
        }

        /// <summary>
        /// Each row gives the expected result and the out values as the parser leaves them. A value
        /// that was never set stays -1, and the parsed numbers remain even when the range is
        /// refused, as 9 and 3 for a reversed range. A number that failed to parse reads 0, so
        /// bytes=3-x gives 3 and 0, and an open end stays -1.
        /// </summary>
        [Theory]
        [InlineData("bytes=0-499", true, 0, 499)]
        [InlineData("bytes=500-", true, 500, -1)]      // open end
        [InlineData("500-600", false, -1, -1)]         // no bytes prefix
        [InlineData("bytes=-500", false, -1, -1)]      // suffix
        [InlineData("bytes=1-2-3", false, -1, -1)]     // too many parts
        [InlineData("bytes=x-3", false, 0, -1)]        // start not a number
        [InlineData("bytes=3-x", false, 3, 0)]         // end not a number
        [InlineData("bytes=9-3", false, 9, 3)]         // reversed
        [InlineData("bytes=5-5", true, 5, 5)]          // one byte
        public void RangeHeaderRules(string header, bool valid, long start, long end)
        {
            Assert.Equal(valid, WelratraLibraryUtils.IsRangeHeaderValid(header, null, out long startByte, out long endByte));
            Assert.Equal(start, startByte);
            Assert.Equal(end, endByte);
        }

        /// <summary>
        /// With %2520 the first decoding gives %20 and the second gives a space. The query is
        /// dropped, and the result sits under the folder music, which is found through the share
        /// name Music.
        /// </summary>
        [Theory]
        [InlineData("/Music/Sub%20Dir/song.mp3?x=1", "Sub Dir/song.mp3")]
        [InlineData("/Music/Sub%2520Dir/song.mp3", "Sub Dir/song.mp3")]         // decoded until it stops changing
        [InlineData("/Music/..%2F..%2Fetc%255Cpasswd", "....etcpasswd")]        // encoded separators are stripped
        [InlineData("/Music/../../etc/passwd", null)]                           // leaves the share's folder
        [InlineData("/Other/song.mp3", null)]                                   // no such share
        [InlineData("/Music", null)]                                            // no file named
        public void RequestPathsNameFilesInsideTheirShare(string rawUrl, string expected)
        {
            Assert.Equal(expected == null ? null : Path.Combine(share.Root, "music", expected), share.Service.GetFilePath(rawUrl));
        }

        [Fact]
        public void ServesWholeFilesAndRangesAndRefusesMalformedRanges()
        {
            string url = "http://127.0.0.1:" + share.Port + "/Music/Sub%20Dir/song.mp3";
            using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
            {
                Assert.Equal("0123456789abcdefghij", client.GetStringAsync(url).Result);

                var request = new HttpRequestMessage(HttpMethod.Get, url);
                request.Headers.TryAddWithoutValidation("Range", "bytes=3-7");
                var response = client.SendAsync(request).Result;
                Assert.Equal(HttpStatusCode.PartialContent, response.StatusCode);
                // The range end is inclusive, so bytes 3 to 7 are five characters, and the header
                // also reports the full length, 20.
                Assert.Equal("bytes 3-7/20", response.Content.Headers.ContentRange.ToString());
                Assert.Equal("34567", response.Content.ReadAsStringAsync().Result);

                // bytes=1-2-3 fails parsing, and bytes=20- starts one past the last byte (index
                // 19), so both get 416.
                foreach (string range in new[] { "bytes=1-2-3", "bytes=20-" })
                {
                    request = new HttpRequestMessage(HttpMethod.Get, url);
                    request.Headers.TryAddWithoutValidation("Range", range);
                    Assert.Equal(HttpStatusCode.RequestedRangeNotSatisfiable, client.SendAsync(request).Result.StatusCode);
                }
            }
            // The log file sits beside the Service assembly and records why each range was
            // refused.
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), "TalraVel.log"));
            Assert.Contains("rejected, too many ranges specified", log);
            Assert.Contains("rejected, start byte beyond the end", log);
        }

        /// <summary>
        /// Started before the desktop has written its share list, TalraVel serves nothing, then the
        /// shares as the file stands after each change, without a restart, and while the file is
        /// emptied for a rewrite the shares it served.
        /// </summary>
        [Fact]
        public void ServesTheShareListAsTheFileStands()
        {
            // A second Service runs on its own port with a list file inside the fixture's folder.
            // The file does not exist yet and is removed with the folder on Dispose.
            string config = Path.Combine(share.Root, "Later.xml");
            int port = ServedShare.FreePort();
            string url = "http://127.0.0.1:" + port + "/Later/Sub%20Dir/song.mp3";
            var service = new Service();
            service.StartServing(config, "127.0.0.1", port);
            try
            {
                using (var client = new HttpClient { Timeout = TimeSpan.FromSeconds(10) })
                {
                    Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(url).Result.StatusCode);
                    File.WriteAllText(config, "<shares><share name=\"Later\" path=\"" + Path.Combine(share.Root, "music") + "\"/></shares>");
                    // No wait follows the write, because the next request already sees the new
                    // list.
                    Assert.Equal("0123456789abcdefghij", client.GetStringAsync(url).Result);
                    // Emptied for a moment while the desktop rewrites it: the list read last stays.
                    File.WriteAllText(config, "");
                    Assert.Equal("0123456789abcdefghij", client.GetStringAsync(url).Result);
                    // An empty shares element replaces the list with no shares, unlike the empty
                    // file.
                    File.WriteAllText(config, "<shares />");
                    Assert.Equal(HttpStatusCode.NotFound, client.GetAsync(url).Result.StatusCode);
                }
            }
            finally
            {
                service.StopServing();
            }
            string log = File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), "TalraVel.log"));
            Assert.Contains("The share list " + config + " is missing, serving no shares", log);
        }
    }
}
