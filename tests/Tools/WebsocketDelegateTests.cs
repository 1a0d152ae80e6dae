/*
 * Exercises WebsocketDelegate against a loopback echo server, with Recorder taking the callbacks
 * the library's websocket callback would get. A SynchronizationContext is installed before the
 * delegate is made, because the delegate posts its callbacks to the context it was made on.
 * OrderedContext runs posts in order on one background thread; HeldContext keeps them until the
 * test runs them, which lets a test order a disconnect and destroy against the queued close. One
 * test covers connecting with protocols and headers, text and binary echo and the close report.
 * The other shows that a close still queued at destroy reaches no callback. Each test restores the
 * previous context in finally.
 */
namespace Welratra.Tests.Tools
{
    using System;
    using System.Collections.Concurrent;
    using System.Runtime.InteropServices;
    using System.Threading;

    using Welratra.Controller.Desktop.SCLib;
    using Welratra.SCLib.Interop;

    using Xunit;

    public class WebsocketDelegateTests
    {
        /// <summary>
        /// Bound on each wait; Next returns "(nothing)" on timeout, so a failing assertion shows
        /// what was missing instead of blocking.
        /// </summary>
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        /// <summary>
        /// Stands where the library's websocket callback stands: records what the delegate hands on.
        /// </summary>
        class Recorder : SCIWebsocketCallbackSwigBase
        {
            /// <summary>
            /// Events in arrival order; the blocking collection lets the test thread wait for
            /// events added on the context's thread.
            /// </summary>
            public readonly BlockingCollection<string> Events = new BlockingCollection<string>();

            public override void onWebsocketConnected(SCIWebsocketDelegate pSender) { Events.Add("connected"); }

            public override void onWebsocketDisconnected(SCIWebsocketDelegate pSender) { Events.Add("disconnected"); }

            public override void onWebsocketError(SCIWebsocketDelegate pSender) { Events.Add("error"); }

            public override void receivedString(string sStr, SCIWebsocketDelegate pSender) { Events.Add("text:" + sStr); }

            public override bool receivedData(DirectByteBuffer dataBuffer, SCIWebsocketDelegate pSender)
            {
                // Copies bufferSize bytes out of unmanaged memory; {0, 1, 2, 255} is recorded as
                // "bytes:00-01-02-FF".
                byte[] bytes = new byte[dataBuffer.bufferSize];
                Marshal.Copy(dataBuffer.buffer, bytes, 0, bytes.Length);
                Events.Add("bytes:" + BitConverter.ToString(bytes));
                return true;
            }

            public string Next()
            {
                string next;
                return Events.TryTake(out next, Wait) ? next : "(nothing)";
            }
        }

        /// <summary>
        /// Runs what is posted to it one at a time, in order, as the UI thread's dispatcher does.
        /// </summary>
        class OrderedContext : SynchronizationContext
        {
            readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

            public OrderedContext()
            {
                // One background consumer runs actions one at a time in posting order; the
                // collection is never completed, so the thread waits for more work for the life of
                // the process without keeping it alive.
                new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Only Post is overridden; Send keeps the base behaviour.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { work.Add(() => d(state)); }
        }

        /// <summary>
        /// Keeps what is posted to it until the test runs it, as a UI thread busy with the caller.
        /// </summary>
        class HeldContext : SynchronizationContext
        {
            public readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

            /// <summary>
            /// Nothing posted here runs until the test takes it from Work and invokes it.
            /// </summary>
            public override void Post(SendOrPostCallback d, object state) { Work.Add(() => d(state)); }
        }

        [Fact]
        public void ACloseStillQueuedWhenTheLibraryDestroysTheDelegateReachesNoCallback()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            var ui = new HeldContext();
            SynchronizationContext.SetSynchronizationContext(ui);
            try
            {
                using (var server = new LoopbackEchoServer(TimeSpan.FromSeconds(30)))
                {
                    var recorder = new Recorder();
                    var websocket = new WebsocketDelegate();
                    websocket.setCallback(recorder);
                    SCIPropertyBag properties = sclib.createPropertyBag();
                    properties.setStrProp(sclib.SCI_WS_URL, server.Url);
                    websocket.connect(properties, null);
                    Action posted;
                    // The connect is reported through a post to the held context; "connected"
                    // appears only after the test runs it.
                    Assert.True(ui.Work.TryTake(out posted, Wait));
                    posted();
                    Assert.Equal("connected", recorder.Next());

                    // The library disconnects and destroys in one go; the close is posted between.
                    websocket.disconnect();
                    websocket.destroy();
                    // Runs everything queued, including the close posted by disconnect; destroy
                    // has already run, so these must add nothing to Events.
                    while (ui.Work.TryTake(out posted))
                    {
                        posted();
                    }
                    Assert.Empty(recorder.Events);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }

        [Fact]
        public void DelegateConnectsWithProtocolsAndHeadersEchoesTextAndReportsTheClose()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            // The delegate posts to the context it was made on, as to the UI thread.
            SynchronizationContext.SetSynchronizationContext(new OrderedContext());
            try
            {
                using (var server = new LoopbackEchoServer(TimeSpan.FromSeconds(30)))
                {
                    var recorder = new Recorder();
                    var websocket = new WebsocketDelegate();
                    websocket.setCallback(recorder);

                    SCIPropertyBag properties = sclib.createPropertyBag();
                    properties.setStrProp(sclib.SCI_WS_URL, server.Url);
                    SCIStringArray protocols = sclib.createSCStringArray();
                    protocols.append("control.v1");
                    protocols.append("control.v0");
                    properties.setStrArrayProp(sclib.SCI_WS_PROTOCOLS, protocols);
                    SCIPropertyBag headers = sclib.createPropertyBag();
                    headers.setStrProp("X-Test-Header", "household-1");
                    properties.setPropBagProp(sclib.SCI_WS_HEADERS, headers);

                    websocket.connect(properties, null);
                    Assert.Equal("connected", recorder.Next());
                    // Of the two protocols offered, the server accepted the first.
                    Assert.Equal("control.v1", server.AcceptedProtocol);
                    // The server sends the X-Test-Header value back as text, showing the header
                    // reached it.
                    Assert.Equal("text:household-1", recorder.Next());

                    // A non-ASCII character checks that the text survives the round trip
                    // unchanged.
                    websocket.writeString("héllo");
                    Assert.Equal("text:héllo", recorder.Next());

                    byte[] sent = { 0, 1, 2, 255 };
                    var buffer = new DirectByteBuffer();
                    // The bytes sit in unmanaged memory as a DirectByteBuffer needs; it is freed
                    // as soon as writeData returns, before the echo is awaited.
                    buffer.buffer = Marshal.AllocHGlobal(sent.Length);
                    buffer.bufferSize = (uint)sent.Length;
                    Marshal.Copy(sent, 0, buffer.buffer, sent.Length);
                    Assert.True(websocket.writeData(buffer));
                    Marshal.FreeHGlobal(buffer.buffer);
                    Assert.Equal("bytes:00-01-02-FF", recorder.Next());

                    websocket.disconnect();
                    Assert.Equal("disconnected", recorder.Next());
                    websocket.destroy();
                    // Once the disconnect has been reported, destroy raises no further callback.
                    Assert.Empty(recorder.Events);
                }
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }
        }
    }
}
