// Stand-in for websocket-sharp. The build NuGet serves (WebSocketSharp-netstandard 1.0.1) lacks
// WebSocket.CustomHeaders, which SCLib/WebsocketDelegate.cs sets, so this small replacement takes its
// place: namespace WebSocketSharp, only the members the program calls, doing the work over the
// framework's System.Net.WebSockets.ClientWebSocket. It is compiled into the desktop project.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Net.WebSockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace WebSocketSharp
{
    /// <summary>
    /// A websocket client. As in websocket-sharp, connecting and receiving run on worker threads
    /// and the events are raised there; Send and Close block until done.
    /// </summary>
    public class WebSocket
    {
        private static readonly TimeSpan CloseTimeout = TimeSpan.FromSeconds(5);

        private readonly Uri uri;
        private readonly List<string> protocols = new List<string>();
        private readonly object sendLock = new object();
        private readonly CancellationTokenSource connectCancel = new CancellationTokenSource();
        private ClientWebSocket client;
        private Task runTask;
        private volatile bool closing;

        public WebSocket(string url, params string[] protocols)
        {
            if (url == null)
            {
                throw new ArgumentNullException("url");
            }

            Uri parsed;
            if (!Uri.TryCreate(url, UriKind.Absolute, out parsed) || (parsed.Scheme != "ws" && parsed.Scheme != "wss"))
            {
                throw new ArgumentException("Not a websocket URL: " + url, "url");
            }
            uri = parsed;

            // Protocols may also come as one comma separated list, the form the header carries.
            foreach (string protocol in protocols ?? new string[0])
            {
                foreach (string name in (protocol ?? "").Split(','))
                {
                    if (name.Trim().Length > 0)
                    {
                        this.protocols.Add(name.Trim());
                    }
                }
            }

            SslConfiguration = new ClientSslConfiguration();
        }

        public event EventHandler OnOpen;
        /// <summary>
        /// OnClose is a plain EventHandler raised with EventArgs.Empty, so handlers get no close
        /// code, reason or clean flag; websocket-sharp's OnClose is
        /// EventHandler&lt;CloseEventArgs&gt; and carries them.
        /// </summary>
        public event EventHandler OnClose;
        public event EventHandler<ErrorEventArgs> OnError;
        public event EventHandler<MessageEventArgs> OnMessage;

        /// <summary>
        /// Extra headers sent with the opening handshake.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> CustomHeaders { get; set; }

        public bool IsSecure
        {
            get { return uri.Scheme == "wss"; }
        }

        public ClientSslConfiguration SslConfiguration { get; private set; }

        /// <summary>
        /// Starts connecting and returns at once: OnOpen follows, or OnError and OnClose when the
        /// connection cannot be made.
        /// </summary>
        public void ConnectAsync()
        {
            if (client != null)
            {
                RaiseError(new InvalidOperationException("The socket has already been connected."));
                return;
            }

            client = new ClientWebSocket();
            foreach (string protocol in protocols)
            {
                client.Options.AddSubProtocol(protocol);
            }
            if (CustomHeaders != null)
            {
                foreach (KeyValuePair<string, string> header in CustomHeaders)
                {
                    client.Options.SetRequestHeader(header.Key, header.Value);
                }
            }
            if (IsSecure)
            {
                SecureSockets.Add(this);
            }

            runTask = Task.Run(() => Run());
        }

        public void Send(string data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            Send(Encoding.UTF8.GetBytes(data), WebSocketMessageType.Text);
        }

        public void Send(byte[] data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            Send(data, WebSocketMessageType.Binary);
        }

        /// <summary>
        /// Sends the closing handshake and waits, up to a bound, for the server's answer; OnClose
        /// follows. A socket still connecting stops connecting.
        /// </summary>
        public void Close()
        {
            if (client == null || closing)
            {
                return;
            }
            closing = true;

            try
            {
                lock (sendLock)
                {
                    if (client.State == WebSocketState.Open)
                    {
                        client.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(CloseTimeout);
                    }
                    else
                    {
                        connectCancel.Cancel();
                    }
                }
            }
            catch (AggregateException ex)
            {
                RaiseError(ex.InnerException);
            }

            if (!runTask.Wait(CloseTimeout))
            {
                client.Abort();
            }
        }

        private void Send(byte[] data, WebSocketMessageType type)
        {
            lock (sendLock)
            {
                if (client == null || client.State != WebSocketState.Open)
                {
                    RaiseError(new InvalidOperationException("The connection is not open."));
                    return;
                }

                try
                {
                    client.SendAsync(new ArraySegment<byte>(data), type, true, CancellationToken.None).Wait();
                }
                catch (AggregateException ex)
                {
                    RaiseError(ex.InnerException);
                }
            }
        }

        private async Task Run()
        {
            try
            {
                try
                {
                    await client.ConnectAsync(uri, connectCancel.Token).ConfigureAwait(false);
                }
                catch (Exception ex)
                {
                    // Close while connecting stops the connect; that is no error.
                    if (!closing)
                    {
                        RaiseError(ex);
                    }
                    return;
                }

                EventHandler open = OnOpen;
                if (open != null)
                {
                    open(this, EventArgs.Empty);
                }

                byte[] buffer = new byte[8192];
                MemoryStream message = new MemoryStream();
                try
                {
                    while (client.State == WebSocketState.Open || client.State == WebSocketState.CloseSent)
                    {
                        WebSocketReceiveResult result = await client.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                        if (result.MessageType == WebSocketMessageType.Close)
                        {
                            // Closed by the server: answer its closing handshake.
                            if (client.State == WebSocketState.CloseReceived)
                            {
                                lock (sendLock)
                                {
                                    client.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None).Wait(CloseTimeout);
                                }
                            }
                            break;
                        }

                        message.Write(buffer, 0, result.Count);
                        if (result.EndOfMessage)
                        {
                            byte[] rawData = message.ToArray();
                            message.SetLength(0);

                            EventHandler<MessageEventArgs> received = OnMessage;
                            if (received != null)
                            {
                                received(this, new MessageEventArgs(result.MessageType == WebSocketMessageType.Text, rawData));
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // An abort after the close timed out is no error of its own.
                    if (!closing)
                    {
                        RaiseError(ex is AggregateException ? ex.InnerException : ex);
                    }
                }
            }
            finally
            {
                SecureSockets.Remove(this);

                EventHandler close = OnClose;
                if (close != null)
                {
                    close(this, EventArgs.Empty);
                }
            }
        }

        private void RaiseError(Exception ex)
        {
            EventHandler<ErrorEventArgs> error = OnError;
            if (error != null)
            {
                error(this, new ErrorEventArgs(ex));
            }
        }

        /// <summary>
        /// On .NET Framework the ClientWebSocket has no TLS options of its own: its handshake goes
        /// through ServicePointManager. The protocols are added there and one process-wide
        /// validation callback hands each handshake to the callback of the socket it belongs to.
        /// </summary>
        private static class SecureSockets
        {
            private static readonly ConcurrentDictionary<string, WebSocket> sockets = new ConcurrentDictionary<string, WebSocket>();
            private static readonly object installLock = new object();
            private static RemoteCertificateValidationCallback previous;
            private static bool installed;

            internal static void Add(WebSocket socket)
            {
                lock (installLock)
                {
                    if (!installed)
                    {
                        previous = ServicePointManager.ServerCertificateValidationCallback;
                        ServicePointManager.ServerCertificateValidationCallback = Validate;
                        installed = true;
                    }
                    if (socket.SslConfiguration.EnabledSslProtocols != SslProtocols.None)
                    {
                        ServicePointManager.SecurityProtocol |= (SecurityProtocolType)socket.SslConfiguration.EnabledSslProtocols;
                    }
                }
                sockets[Key(socket.uri)] = socket;
            }

            internal static void Remove(WebSocket socket)
            {
                ((ICollection<KeyValuePair<string, WebSocket>>)sockets).Remove(new KeyValuePair<string, WebSocket>(Key(socket.uri), socket));
            }

            private static string Key(Uri uri)
            {
                return uri.Host + ":" + uri.Port + uri.PathAndQuery;
            }

            private static bool Validate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
            {
                WebRequest request = sender as WebRequest;
                WebSocket socket;
                if (request != null && sockets.TryGetValue(Key(request.RequestUri), out socket)
                    && socket.SslConfiguration.ServerCertificateValidationCallback != null)
                {
                    return socket.SslConfiguration.ServerCertificateValidationCallback(socket, certificate, chain, sslPolicyErrors);
                }
                if (previous != null)
                {
                    return previous(sender, certificate, chain, sslPolicyErrors);
                }
                return sslPolicyErrors == SslPolicyErrors.None;
            }
        }
    }

    /// <summary>
    /// TLS settings of a client socket; None leaves the protocols to the system.
    /// </summary>
    public class ClientSslConfiguration
    {
        public SslProtocols EnabledSslProtocols { get; set; }

        public RemoteCertificateValidationCallback ServerCertificateValidationCallback { get; set; }
    }

    /// <summary>
    /// There is no IsPing member here: ClientWebSocket answers pings itself and never passes them
    /// to OnMessage, whereas websocket-sharp can pass pings on when its EmitOnPing is set.
    /// </summary>
    public class MessageEventArgs : EventArgs
    {
        private readonly bool isText;
        private readonly byte[] rawData;

        internal MessageEventArgs(bool isText, byte[] rawData)
        {
            this.isText = isText;
            this.rawData = rawData;
        }

        public bool IsText
        {
            get { return isText; }
        }

        public bool IsBinary
        {
            get { return !isText; }
        }

        /// <summary>
        /// The message as text (UTF-8).
        /// </summary>
        public string Data
        {
            get { return Encoding.UTF8.GetString(rawData); }
        }

        public byte[] RawData
        {
            get { return rawData; }
        }
    }

    /// <summary>
    /// Only the exception is carried here; websocket-sharp's ErrorEventArgs also has a Message
    /// string, which code written against that library would not find.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        internal ErrorEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }
}
