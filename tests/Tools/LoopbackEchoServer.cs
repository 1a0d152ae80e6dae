/*
 * Gives tests a websocket peer on loopback for a single connection. The constructor binds a free
 * port, runs Serve on the thread pool and has a timer stop the listener after the lifetime. Serve
 * does the upgrade handshake, sends one text frame, then echoes frames through ReadFrame and
 * WriteFrame until a close frame. Dispose stops the listener and waits up to five seconds.
 */
namespace Welratra.Tests.Tools
{
    using System;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Security.Cryptography;
    using System.Text;
    using System.Text.RegularExpressions;
    using System.Threading.Tasks;

    /// <summary>
    /// A websocket echo server on 127.0.0.1 for one client (Mono's HttpListener has no
    /// AcceptWebSocketAsync, so the handshake and frames are written here, RFC 6455). It accepts the
    /// first sub-protocol asked for, first sends the X-Test-Header request header back as text, then
    /// echoes each message with its type until the client closes. It stops by itself after the
    /// given time.
    /// </summary>
    public sealed class LoopbackEchoServer : IDisposable
    {
        readonly TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        readonly Task serving;

        public LoopbackEchoServer(TimeSpan lifetime)
        {
            listener.Start();
            Url = "ws://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/echo";
            serving = Task.Run(() => Serve());
            // Stopping the listener makes a pending AcceptTcpClient throw, so Serve ends even when
            // no client connects; the serving task then faults, which Dispose absorbs.
            Task.Delay(lifetime).ContinueWith(t => listener.Stop());
        }

        public string Url { get; private set; }

        public string AcceptedProtocol { get; private set; }

        void Serve()
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (NetworkStream stream = client.GetStream())
            {
                // A read that waits more than ten seconds fails and ends Serve instead of hanging
                // the test.
                client.ReceiveTimeout = 10000;
                var request = new StringBuilder();
                // The request is read byte by byte up to the blank line closing the headers, so no
                // frame byte is consumed with it.
                while (!request.ToString().EndsWith("\r\n\r\n"))
                {
                    request.Append((char)stream.ReadByte());
                }
                string key = Header(request.ToString(), "Sec-WebSocket-Key");
                // Only the first of a comma-separated list of sub-protocols is taken, trimmed of
                // spaces, and it is null when none was asked for.
                AcceptedProtocol = Header(request.ToString(), "Sec-WebSocket-Protocol")?.Split(',')[0].Trim();
                // The accept value is the Base64 SHA-1 of the client key joined with the fixed
                // GUID the websocket protocol defines.
                string accept = Convert.ToBase64String(SHA1.Create().ComputeHash(
                    Encoding.ASCII.GetBytes(key + "258EAFA5-E914-47DA-95CA-C5AB0DC85B11")));
                string response = "HTTP/1.1 101 Switching Protocols\r\nUpgrade: websocket\r\nConnection: Upgrade\r\n"
                    + "Sec-WebSocket-Accept: " + accept + "\r\n"
                    + (AcceptedProtocol != null ? "Sec-WebSocket-Protocol: " + AcceptedProtocol + "\r\n" : "") + "\r\n";
                stream.Write(Encoding.ASCII.GetBytes(response), 0, response.Length);

                WriteFrame(stream, 1, Encoding.UTF8.GetBytes(Header(request.ToString(), "X-Test-Header") ?? ""));
                while (true)
                {
                    int opcode;
                    byte[] payload = ReadFrame(stream, out opcode);
                    WriteFrame(stream, opcode, payload);
                    // The close frame is echoed before the loop ends, which completes the closing
                    // handshake.
                    if (opcode == 8)
                    {
                        break;
                    }
                }
            }
        }

        static string Header(string request, string name)
        {
            // Multiline anchors match per header line, and the \r is matched before the line end
            // because lines end in CRLF.
            Match match = Regex.Match(request, "^" + name + ": *(.*?)\r$", RegexOptions.Multiline | RegexOptions.IgnoreCase);
            return match.Success ? match.Groups[1].Value : null;
        }

        static byte[] ReadFrame(Stream stream, out int opcode)
        {
            byte[] head = ReadExactly(stream, 2);
            opcode = head[0] & 0x0F;
            // The low seven bits give the length: 126 means a 16-bit and 127 a 64-bit big-endian
            // length follows. So 300 bytes arrive as 126 then 0x01 0x2C.
            long length = head[1] & 0x7F;
            if (length == 126)
            {
                byte[] ext = ReadExactly(stream, 2);
                length = (ext[0] << 8) | ext[1];
            }
            else if (length == 127)
            {
                byte[] ext = ReadExactly(stream, 8);
                length = 0;
                foreach (byte b in ext)
                {
                    length = (length << 8) | b;
                }
            }
            // Client frames are always masked, so four mask bytes precede the payload, which is
            // unmasked by XOR with mask[i % 4].
            byte[] mask = ReadExactly(stream, 4);
            byte[] payload = ReadExactly(stream, (int)length);
            for (int i = 0; i < payload.Length; i++)
            {
                payload[i] ^= mask[i % 4];
            }
            return payload;
        }

        static void WriteFrame(Stream stream, int opcode, byte[] payload)
        {
            var frame = new MemoryStream();
            // Frames go out with the final bit set and no mask, as a server sends them, and
            // payloads of 126 bytes or more use the 16-bit length form.
            frame.WriteByte((byte)(0x80 | opcode));
            if (payload.Length < 126)
            {
                frame.WriteByte((byte)payload.Length);
            }
            else
            {
                frame.WriteByte(126);
                frame.WriteByte((byte)(payload.Length >> 8));
                frame.WriteByte((byte)payload.Length);
            }
            frame.Write(payload, 0, payload.Length);
            stream.Write(frame.ToArray(), 0, (int)frame.Length);
        }

        static byte[] ReadExactly(Stream stream, int count)
        {
            var bytes = new byte[count];
            // Read can return fewer bytes than asked, so this loops, and a return of 0 means the
            // peer closed.
            for (int read = 0; read < count; )
            {
                int n = stream.Read(bytes, read, count - read);
                if (n == 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return bytes;
        }

        public void Dispose()
        {
            listener.Stop();
            try
            {
                serving.Wait(TimeSpan.FromSeconds(5));
            }
            catch (AggregateException)
            {
            }
        }
    }
}
