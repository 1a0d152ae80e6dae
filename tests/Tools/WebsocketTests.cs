namespace Welratra.Tests.Tools
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.Threading;

    using WebSocketSharp;

    using Xunit;

    public class WebsocketTests
    {
        static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);

        [Fact]
        public void SocketAsTheDelegateSetsItUpSendsTextAndBytesAndClosesOverLoopback()
        {
            using (var server = new LoopbackEchoServer(TimeSpan.FromSeconds(30)))
            {
                var messages = new BlockingCollection<MessageEventArgs>();
                var opened = new ManualResetEventSlim();
                var closed = new ManualResetEventSlim();
                var errors = new ConcurrentQueue<Exception>();

                // As WebsocketDelegate.connect: protocols joined with ", ", custom headers, handlers.
                var socket = new WebSocket(server.Url, "control.v1, control.v0");
                socket.OnOpen += (s, e) => opened.Set();
                socket.OnClose += (s, e) => closed.Set();
                socket.OnError += (s, e) => errors.Enqueue(e.Exception);
                socket.OnMessage += (s, e) => messages.Add(e);
                socket.CustomHeaders = new Dictionary<string, string> { { "X-Test-Header", "household-1" } };
                Assert.False(socket.IsSecure);
                socket.ConnectAsync();

                Assert.True(opened.Wait(Wait), "not opened: " + string.Join("; ", errors));
                Assert.Equal("control.v1", server.AcceptedProtocol);

                MessageEventArgs message;
                Assert.True(messages.TryTake(out message, Wait));
                Assert.True(message.IsText);
                Assert.Equal("household-1", message.Data);

                socket.Send("héllo");
                Assert.True(messages.TryTake(out message, Wait));
                Assert.True(message.IsText);
                Assert.Equal("héllo", message.Data);

                socket.Send(new byte[] { 0, 1, 2, 255 });
                Assert.True(messages.TryTake(out message, Wait));
                Assert.True(message.IsBinary);
                Assert.Equal(new byte[] { 0, 1, 2, 255 }, message.RawData);

                socket.Close();
                Assert.True(closed.Wait(Wait));
                Assert.Empty(errors);
            }
        }
    }
}
