namespace Welratra.Controller.Desktop.SCLib
{
    using System;
    using System.Collections.Generic;

    using Welratra.Controller.Desktop.Logging;

    /// <summary>
    /// Describes a shared folder by its local path, share name and UNC path.
    /// </summary>
    public class ShareRecord : IEquatable<ShareRecord>
    {
        /// <summary>
        /// Takes the three paths as given, with no check on any of them, so this constructor never
        /// throws an ArgumentException; the catch in AddShare(string, string, string) therefore has
        /// nothing to catch.
        /// </summary>
        internal ShareRecord(string localPath, string netName, string uncPath)
        {
            this.LocalPath = localPath;
            this.NetName = netName;
            this.UncPath = uncPath;
            this.UserName = "";
            this.IsLocalHttpShare = false;
        }

        private void ContractInvariants()
        {
        }

        /// <summary>
        /// Chains to the three-path constructor, then sets the user name and HTTP flag. Setting
        /// LocalPath again writes the same value and changes nothing.
        /// </summary>
        public ShareRecord(string localPath, string netName, string uncPath, string userName, bool isHttpShare)
            : this(localPath, netName, uncPath)
        {
            this.LocalPath = localPath;
            this.UserName = userName;
            this.IsLocalHttpShare = isHttpShare;
        }

        internal string LocalPath { get; private set; }

        internal string UncPath { get; private set; }

        internal string NetName { get; private set; }

        internal string UserName { get; private set; }

        internal bool IsLocalHttpShare { get; private set; }

        /// <summary>
        /// Returns false for a relative path or any other text that Uri cannot parse, because the
        /// UriFormatException is swallowed. A null path still throws ArgumentNullException from the
        /// Uri constructor.
        /// </summary>
        internal static bool IsUncPath(string path)
        {
            bool isUncPath = false;

            try
            {
                isUncPath = new Uri(path).IsUnc;
            }
            catch (UriFormatException)
            {
            }
            return isUncPath;
        }

        /// <summary>
        /// Equality rests on LocalPath alone, matched by ordinal, case-sensitive comparison. Two
        /// records with the same local path but different UNC paths or user names count as equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            return this.Equals(obj as ShareRecord);
        }

        /// <summary>
        /// Hashes the same single field that Equals compares, so records that are equal also share
        /// a hash code. A null LocalPath hashes to 0.
        /// </summary>
        public override int GetHashCode()
        {
            return this.LocalPath == null ? 0 : this.LocalPath.GetHashCode();
        }

        #region IEquatable<ShareRecord> Members

        public bool Equals(ShareRecord other)
        {
            if (other == null)
            {
                return false;
            }

            return string.Equals(this.LocalPath, other.LocalPath);
        }

        #endregion
    }

    ///<summary>
    /// A class which tracks which files we are sharing locally.
    ///</summary>
    public class ShareTracker
    {
        #region Fields

        private List<ShareRecord> shares;

        private static ShareTracker instance;

        #endregion

        #region Constructor

        private ShareTracker()
        {
            this.shares = new List<ShareRecord>();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Lazy creation with no lock. Two threads that first read this at the same moment can each
        /// build their own tracker, and shares added to the one that is dropped are lost.
        /// </summary>
        public static ShareTracker Singleton
        {
            get
            {
                if (instance == null)
                {
                    instance = new ShareTracker();
                }

                return instance;
            }
        }

        private void ContractInvariants()
        {
        }

        ///<summary>
        /// A boolean to indicate whether the tracker has any shares registered.
        ///</summary>
        ///<value><c>true</c> if this instance is empty; otherwise, <c>false</c>.</value>
        public bool IsEmpty { get { return this.shares.Count == 0; } }

        ///<summary>
        /// This adds a share that the tracker will manage.
        ///</summary>
        ///<param name="netName">The UNC name of the share. If local, this must be null.</param>
        ///<param name="uncPath">The UNC path to the share or null if local share</param>
        ///<param name="localPath">The local path of the share. If a network share, this must be null.</param>
        public void AddShare(string netName, string uncPath, string localPath)
        {
            ShareRecord share = null;
            try
            {
                share = new ShareRecord(localPath, netName, uncPath);
                this.shares.Add(share);
            }
            catch (ArgumentException ae)
            {
                LogManager.Logger.LogError(ae);
            }
        }

        ///<summary>
        /// Adds a ShareRecord to the managed list
        ///</summary>
        ///<param name="share">the share record to add</param>
        public void AddShare(ShareRecord share)
        {
            // Uses ShareRecord.Equals, so a second record with an identical LocalPath, compared
            // case-sensitively, is dropped. Paths that differ only in case are both kept.
            if (!shares.Contains(share))
            {
                shares.Add(share);
            }
        }

        ///<summary>
        /// Removes the share from the tracker.
        ///</summary>
        ///<param name="path">The local path to the file or null if a network path.</param>
        public void RemoveShare(string path)
        {
            // Removes at most one record, the first that ShareForPath finds. A duplicate left
            // behind by the string overload of AddShare stays in the list.
            ShareRecord localShare = ShareForPath(path);
            if (localShare != null)
            {
                RemoveShare(localShare);
            }
        }

        public void RemoveShare(ShareRecord localShare)
        {
            // Remove also goes by Equals, so it deletes the first record whose LocalPath matches,
            // even if that is not the same instance that was passed in.
            this.shares.Remove(localShare);
        }

        /// <summary>
        /// Removes all of the tracked shares from the tracker.
        /// </summary>
        public void RemoveAllShares()
        {
            this.shares.Clear();
        }

        ///<summary>
        /// Gets the ShareRecord for the share at the specified path.
        ///</summary>
        ///<param name="path">The local or UNC path of the share.</param>
        ///<returns>The ShareRecord that is associated with the share path.</returns>
        public ShareRecord ShareForPath(string path)
        {
            // A null path throws here, and the catch in IsUncPath does not cover it. Any path that
            // Uri does not report as UNC falls through to the local-path search below.
            bool isUncPath = ShareRecord.IsUncPath(path);
            ShareRecord localShare = null;

            if (isUncPath)
            {
                // Turns a forward-slash form such as "//host/share" into "\\host\share" so that it
                // can match the backslash form stored in UncPath. A mixed-slash path that starts
                // with a backslash is left unchanged.
                if (path.StartsWith("//"))
                {
                    path = path.Replace('/', '\\');
                }
                foreach (ShareRecord share in shares)
                {
                    // Null records and records without a UNC path are skipped. The match ignores
                    // case using the current culture, so the result can depend on the machine's
                    // locale.
                    if (share != null && !string.IsNullOrEmpty(share.UncPath)
                        && share.UncPath.Equals(path, StringComparison.CurrentCultureIgnoreCase))
                    {
                        localShare = share;
                        break;
                    }
                }
            }
            else
            {
                // Drops only one trailing backslash, so "C:\Music\" matches a stored "C:\Music". A
                // drive root like "C:\" becomes "C:", and it matches only if "C:" was stored
                // exactly like that.
                if (path.EndsWith("\\"))
                {
                    path = path.Substring(0, path.Length - 1);
                }

                foreach (ShareRecord share in shares)
                {
                    if (share != null && !string.IsNullOrEmpty(share.LocalPath)
                        && share.LocalPath.Equals(path, StringComparison.CurrentCultureIgnoreCase))
                    {
                        localShare = share;
                        break;
                    }
                }
            }

            return localShare;
        }

        /// <summary>
        /// Hands out the live list rather than a copy. Changes made through it skip the duplicate
        /// check in AddShare, and changing it while a lookup is looping over it makes that loop
        /// throw.
        /// </summary>
        internal ICollection<ShareRecord> Shares
        {
            get { return shares; }
        }
        #endregion


        internal bool IsLocallyManaged(string path)
        {
            return ShareForPath(path) != null;
        }

        /// <summary>
        /// Gets or sets a value indicating if we should fix the share permissions when we
        /// close our connection to this Controller.
        /// </summary>
        /// <value>
        /// A bool value. True indicates that we should fix the share permissions on our local
        /// music library upon exit. 
        /// </value>
        public bool ShouldFixSharePermissions { get; set; }
    }
}
