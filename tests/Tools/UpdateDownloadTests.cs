/*
 * Drives the shared update download manager through three downloads and gathers its failure and
 * completion events into blocking collections, so each assertion waits for the event a download
 * raises. A loopback HttpListener serves a single response of random bytes on a port just freed by
 * a probe. The test checks three things: a malformed URL and a null URL each fail with their own
 * reason, and the unsigned body is refused with no completion event. It then checks that neither
 * the named file nor temp_download is left in the runtime directory. The handlers are detached in
 * finally, so later users of the same instance do not feed these collections.
 */
namespace Welratra.Tests.Tools
{
    using System;
    using System.Collections.Concurrent;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Threading;
    using System.Threading.Tasks;

    using Welratra.Controller.Desktop.SCLib;
    using Welratra.Controller.Desktop.Update;

    using Xunit;

    using DownloadError = Welratra.Controller.Desktop.Update.UpdateDownloadManager.DownloadError;

    public class UpdateDownloadTests
    {
        /// <summary>
        /// Upper bound for each wait; a missing event ends in a false assertion instead of a hang.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(20);

        [Fact]
        public void BadUrlsFailAndAnUnsignedInstallerIsRefusedAndRemoved()
        {
            UpdateDownloadManager manager = UpdateDownloadManager.getInstance();
            var failures = new BlockingCollection<DownloadError>();
            var completed = new BlockingCollection<string>();
            UpdateDownloadManager.UpdateDownloadFailedEventHandler onFailed = (url, reason, ex) => failures.Add(reason);
            UpdateDownloadManager.UpdateDownloadCompletedEventHandler onCompleted = (url, path) => completed.Add(path);
            manager.UpdateDownloadFailed += onFailed;
            manager.UpdateDownloadCompleted += onCompleted;

            // Binding to port 0 lets the system choose a free port; the probe is stopped at once
            // so the HttpListener can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/ctrl/");
            listener.Start();
            // Serves one request: 4096 bytes from a Random seeded with 7, the same bytes on every
            // run, which are not a signed installer.
            Task serving = Task.Run(() =>
            {
                HttpListenerContext context = listener.GetContext();
                byte[] unsigned = new byte[4096];
                new Random(7).NextBytes(unsigned);
                context.Response.ContentLength64 = unsigned.Length;
                context.Response.OutputStream.Write(unsigned, 0, unsigned.Length);
                context.Response.Close();
            });

            try
            {
                DownloadError reason;
                // TryTake waits up to Wait, so the failure may be raised on this thread or on
                // another.
                manager.StartUpdateDownload("not a url");
                Assert.True(failures.TryTake(out reason, Wait));
                Assert.Equal(DownloadError.CouldNotParseUrl, reason);

                manager.StartUpdateDownload(null);
                Assert.True(failures.TryTake(out reason, Wait));
                Assert.Equal(DownloadError.BadUrlArgument, reason);

                // A name new on each run keeps a file from an earlier run from affecting the
                // File.Exists checks below.
                string name = "Setup-" + Guid.NewGuid().ToString("N") + ".exe";
                manager.StartUpdateDownload("http://127.0.0.1:" + port + "/ctrl/" + name);
                Assert.True(failures.TryTake(out reason, Wait));
                Assert.Equal(DownloadError.BadSignature, reason);
                Assert.Empty(completed);
                // The client is dropped just after the event, so the next download can start.
                Assert.True(SpinWait.SpinUntil(() => !manager.IsUpdateDownloading(), Wait));
                Assert.False(File.Exists(Path.Combine(FileSystem.RuntimeDirectory, name)));
                Assert.False(File.Exists(Path.Combine(FileSystem.RuntimeDirectory, "temp_download")));
            }
            finally
            {
                manager.UpdateDownloadFailed -= onFailed;
                manager.UpdateDownloadCompleted -= onCompleted;
                listener.Close();
                try
                {
                    // Close makes a pending GetContext throw when no request arrived; the faulted
                    // task then throws AggregateException from Wait.
                    serving.Wait(Wait);
                }
                catch (AggregateException)
                {
                    // no request came: the assertion above tells why
                }
            }
        }
    }
}
