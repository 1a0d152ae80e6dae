using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Welratra.Controller.Desktop.Logging;
using Welratra.Controller.Desktop.Utilities;
using Welratra.SCLib.Interop;

namespace Welratra.Controller.Desktop.SCLib.ViewModel.MusicLibrary
{
    /// <summary>
    /// Adds folders to the music library and takes them out, for the music library setup. A local
    /// folder is shared under its net name: ShareTracker keeps its record and the TalraVel service
    /// serves it (its share list, ShareConfig.xml, is written through the admin helper); a network
    /// folder is added as it is. Each share is then added to (or removed from) the household's
    /// share manager, and the callback hears how that ended.
    /// </summary>
    public class ShareManagerWrapper
    {
        /// <summary>
        /// The name of the TalraVel service, as the firewall knows it.
        /// </summary>
        public const string TALRAVEL = "TalraVel";

        public delegate void OnOperationCompleted(OperationEndState endState, string resultString, string sharePath);

        private readonly SCIShareManager shareManager;
        private readonly OperationWrapper<SCIOp> operation = new OperationWrapper<SCIOp>();

        /// <summary>
        /// The resource finder (the wizard window) is taken as the callers give it; the wrapper
        /// shows nothing itself, so it needs no WPF type.
        /// </summary>
        public ShareManagerWrapper(SCIShareManager shareManager, object resourceFinder)
        {
            this.shareManager = shareManager;
        }

        /// <summary>
        /// The UNC path a local folder is shared under.
        /// </summary>
        public static string LocalUncPath(string netName)
        {
            return string.Format(@"\\{0}\{1}", Environment.MachineName, netName);
        }

        /// <summary>
        /// The share name for a folder: its last part, without the characters a share name cannot hold.
        /// </summary>
        public static string ShareNameFromPathName(string pathName)
        {
            if (string.IsNullOrEmpty(pathName))
            {
                return pathName;
            }

            string name = Path.GetFileName(pathName.TrimEnd('\\', '/'));
            if (string.IsNullOrEmpty(name))
            {
                name = pathName.TrimEnd('\\', '/', ':');
            }

            char[] invalid = "\\/[]:|<>+=;,?*\"%".ToCharArray();
            return new string(name.Where(c => !invalid.Contains(c)).ToArray());
        }

        /// <summary>
        /// Whether the household's music library holds a share with this path.
        /// </summary>
        public static bool IsInLibrary(string uncPath)
        {
            if (string.IsNullOrEmpty(uncPath) || Listener.Singleton == null || Listener.Singleton.Library == null || Listener.Singleton.Library.Library == null)
            {
                return false;
            }

            SCIShareManager manager = Listener.Singleton.Library.Library.getHousehold().getShareManager();
            return LibraryShares(manager).Any(share => string.Equals(share.getPath(), uncPath, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<SCIShare> LibraryShares(SCIShareManager manager)
        {
            return manager != null ? new Collection<SCIShare>(manager.getShares()) : Enumerable.Empty<SCIShare>();
        }

        public void AddShare(bool isLocalShare, string path, string netName, string userName, string password, OnOperationCompleted onOperationCompleted)
        {
            string sharePath = path;
            if (isLocalShare)
            {
                if (string.IsNullOrEmpty(netName))
                {
                    netName = ShareNameFromPathName(path);
                }

                sharePath = LocalUncPath(netName);
                ShareTracker.Singleton.AddShare(new ShareRecord(path, netName, sharePath, userName, true));
            }

            Run(() => shareManager.createAddShareOp(sharePath, userName ?? "", password ?? ""), isLocalShare ? path : sharePath, (endState, resultString, addedPath) =>
            {
                // TalraVel serves a local folder once the library holds it.
                if (isLocalShare && endState == OperationEndState.CompletedSuccessfully)
                {
                    WriteShareConfig(config => config.AddShare(netName, path));
                }

                if (onOperationCompleted != null)
                {
                    onOperationCompleted(endState, resultString, addedPath);
                }
            });
        }

        /// <summary>
        /// Adds several local folders; the callback hears of the last one, or of the first that fails.
        /// </summary>
        public void AddLocalShares(List<ShareRecord> shares, OnOperationCompleted onOperationCompleted)
        {
            var pending = new Queue<ShareRecord>(shares);
            OnOperationCompleted next = null;
            next = (endState, resultString, sharePath) =>
            {
                if (endState != OperationEndState.CompletedSuccessfully || pending.Count == 0)
                {
                    onOperationCompleted(endState, resultString, sharePath);
                    return;
                }

                ShareRecord record = pending.Dequeue();
                new ShareManagerWrapper(shareManager, null).AddShare(true, record.LocalPath, record.NetName, "", "", next);
            };
            next(OperationEndState.CompletedSuccessfully, string.Empty, null);
        }

        /// <summary>
        /// Takes the share of this folder (local) or path (network) out of the library and out of
        /// the shares this program serves.
        /// </summary>
        public void RemoveShareByPath(string path, OnOperationCompleted onOperationCompleted)
        {
            ShareRecord record = ShareTracker.Singleton.ShareForPath(path);
            string uncPath = record != null && record.UncPath != null ? record.UncPath : path;
            SCIShare share = LibraryShares(shareManager).FirstOrDefault(s => string.Equals(s.getPath(), uncPath, StringComparison.OrdinalIgnoreCase));
            if (record != null)
            {
                ShareTracker.Singleton.RemoveShare(record);
                WriteShareConfig(config => config.RemoveShare(record.NetName));
            }
            else if (uncPath.StartsWith(LocalUncPath(""), StringComparison.OrdinalIgnoreCase))
            {
                // A local folder shared in an earlier run: its entry goes by its net name.
                WriteShareConfig(config => config.RemoveShare(uncPath.Substring(LocalUncPath("").Length)));
            }

            if (share == null)
            {
                onOperationCompleted(OperationEndState.NotCreated, string.Empty, path);
                return;
            }

            Run(() => shareManager.createRemoveShareOp(share), path, onOperationCompleted);
        }

        private void Run(Func<SCIOp> createOperation, string sharePath, OnOperationCompleted onOperationCompleted)
        {
            operation.Start(createOperation, (endState, serialNumber, result, resultString) =>
            {
                LogManager.Logger.LogDebug(m => m("ShareManagerWrapper: {0} ended {1} ({2})", sharePath, endState, resultString));
                if (onOperationCompleted != null)
                {
                    onOperationCompleted(endState, resultString, sharePath);
                }
            });
        }

        /// <summary>
        /// Changes one entry of TalraVel's share list as the file stands, keeping the shares it
        /// already holds.
        /// </summary>
        private static void WriteShareConfig(Action<ShareConfigWrapper> change)
        {
            var config = new ShareConfigWrapper();
            change(config);
            config.Commit();
        }
    }
}
