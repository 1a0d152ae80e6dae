using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceProcess;
using System.Threading;
using System.Xml.Linq;

namespace TalraVel
{
    /// <summary>
    /// Serves the files of each share in ShareConfig.xml over HTTP at /&lt;share name&gt;/&lt;path&gt;.
    /// </summary>
    public class Service : ServiceBase
    {
        const string WELRATRA_DIRECTORY_NAME = "WelratraV2,_Inc";
        const string RUNTIME_DIRECTORY_NAME = "runtime";
        const string CONFIG_FILE = "ShareConfig.xml";

        readonly object logLock = new object();
        readonly object sharesLock = new object();
        string logPath;
        string configPath;
        // The share list's text as last read; null while the file is missing.
        string sharesText = "";
        Dictionary<string, string> shares = new Dictionary<string, string>();
        HttpListener listener;

        public Service()
        {
            ServiceName = "TalraVel";
            logPath = ConfigurationManager.AppSettings["LogPath"];
            if (string.IsNullOrEmpty(logPath))
                logPath = Path.Combine(Path.GetDirectoryName(typeof(Service).Assembly.Location), ServiceName + ".log");
        }

        protected override void OnStart(string[] args)
        {
            // Start parameters (share config path, port) take the place of the app.config settings.
            string configPath = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["ShareConfigPath"];
            // An empty setting means the file the desktop writes, in CommonApplicationData.
            if (string.IsNullOrEmpty(configPath))
                configPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), WELRATRA_DIRECTORY_NAME, RUNTIME_DIRECTORY_NAME, CONFIG_FILE);
            int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Port"]);
            StartServing(configPath, ConfigurationManager.AppSettings["Host"] ?? "127.0.0.1", port);
        }

        protected override void OnStop()
        {
            StopServing();
        }

        public void StartServing(string configPath, string host, int port)
        {
            this.configPath = configPath;
            listener = new HttpListener();
            listener.Prefixes.Add("http://" + host + ":" + port + "/");
            listener.Start();
            WriteToLog("Serving the shares of " + configPath + " on port " + port);
            ReadShares();

            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = listener.GetContext();
                    }
                    catch (Exception)
                    {
                        // The listener was stopped.
                        return;
                    }
                    ThreadPool.QueueUserWorkItem(_ => HandleRequest(context));
                }
            }) { IsBackground = true }.Start();
        }

        /// <summary>
        /// The share list as the file stands: read again when its text has changed. A missing file
        /// serves no shares until the desktop writes it; text that does not parse keeps the list read last.
        /// </summary>
        Dictionary<string, string> ReadShares()
        {
            lock (sharesLock)
            {
                try
                {
                    string text = File.Exists(configPath) ? File.ReadAllText(configPath) : null;
                    if (text != sharesText)
                    {
                        // The list read last stays served until the new text parses: the desktop's
                        // rewrite leaves the file empty for a moment.
                        var read = new Dictionary<string, string>();
                        foreach (XElement shareElement in text == null ? Enumerable.Empty<XElement>() : XElement.Parse(text).Elements("share"))
                        {
                            // Names are matched without separators, as the first part of a request's path is.
                            read[WelratraLibraryUtils.StripDirectorySeparators((string)shareElement.Attribute("name"))] = (string)shareElement.Attribute("path");
                        }
                        sharesText = text;
                        shares = read;
                        WriteToLog(text == null ? "The share list " + configPath + " is missing, serving no shares" : "Serving " + shares.Count + " shares from " + configPath);
                    }
                }
                catch (Exception e)
                {
                    WriteToLog("The share list " + configPath + " could not be read: " + e.Message);
                }
                return shares;
            }
        }

        public void StopServing()
        {
            if (listener != null)
                listener.Close();
            WriteToLog("Stopped");
        }

        public void WriteToLog(string message)
        {
            lock (logLock)
            {
                File.AppendAllText(logPath, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }

        /// <summary>
        /// Gives the file a request's path names, or null when it names no share or leaves its folder.
        /// </summary>
        public string GetFilePath(string rawUrl)
        {
            // Each part is decoded on its own, so an encoded '/' or '\' only ever joins a name and
            // is then stripped.
            string[] parts = rawUrl.Split('?')[0].Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(part => WelratraLibraryUtils.StripDirectorySeparators(WelratraLibraryUtils.DecodeUrlString(part))).ToArray();

            string sharePath;
            if (parts.Length < 2 || !ReadShares().TryGetValue(parts[0], out sharePath))
                return null;

            string root = Path.GetFullPath(sharePath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string filePath = Path.GetFullPath(Path.Combine(root, Path.Combine(parts.Skip(1).ToArray())));
            return filePath.StartsWith(root, StringComparison.OrdinalIgnoreCase) ? filePath : null;
        }

        void HandleRequest(HttpListenerContext context)
        {
            HttpListenerResponse response = context.Response;
            try
            {
                string filePath = GetFilePath(context.Request.RawUrl);
                if (filePath == null || !File.Exists(filePath))
                {
                    WriteToLog("Request for " + context.Request.RawUrl + " was rejected, no such file");
                    response.StatusCode = (int)HttpStatusCode.NotFound;
                    return;
                }

                using (FileStream file = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    long length = file.Length;
                    long startByte = 0;
                    long endByte = length - 1;
                    string rangeHeader = context.Request.Headers["Range"];
                    response.AddHeader("Accept-Ranges", "bytes");

                    if (rangeHeader != null)
                    {
                        if (!WelratraLibraryUtils.IsRangeHeaderValid(rangeHeader, this, out startByte, out endByte) || startByte >= length)
                        {
                            if (startByte >= length)
                                WriteToLog("Range request was rejected, start byte beyond the end of " + filePath);
                            response.StatusCode = (int)HttpStatusCode.RequestedRangeNotSatisfiable;
                            response.AddHeader("Content-Range", "bytes */" + length);
                            return;
                        }
                        // An open range, or one past the end, runs to the last byte.
                        if (endByte == -1 || endByte >= length)
                            endByte = length - 1;
                        response.StatusCode = (int)HttpStatusCode.PartialContent;
                        response.AddHeader("Content-Range", "bytes " + startByte + "-" + endByte + "/" + length);
                    }

                    response.ContentType = "application/octet-stream";
                    response.ContentLength64 = endByte - startByte + 1;
                    file.Seek(startByte, SeekOrigin.Begin);
                    byte[] buffer = new byte[65536];
                    long remaining = response.ContentLength64;
                    int read;
                    while (remaining > 0 && (read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, remaining))) > 0)
                    {
                        response.OutputStream.Write(buffer, 0, read);
                        remaining -= read;
                    }
                }
            }
            catch (Exception e)
            {
                WriteToLog("Request for " + context.Request.RawUrl + " failed: " + e.Message);
            }
            finally
            {
                try
                {
                    response.Close();
                }
                catch (Exception)
                {
                    // The client has gone.
                }
            }
        }
    }
}
