using Microsoft.Win32;
using Welratra.Controller.Desktop.Logging;
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceProcess;
using System.Xml.Linq;
using System.IO;

namespace Welratra.Controller.Desktop.Utilities
{
    /// <summary>
    /// Holds the share list and credentials as XML in memory. AddShare, RemoveShare, SetCredentials
    /// and Reset only change this copy; nothing reaches disk until Commit.
    /// </summary>
    class ShareConfigWrapper
    {
        static string CONFIG_FILE = "ShareConfig.xml";
        const string WELRATRA_DIRECTORY_NAME = "WelratraV2,_Inc";
        const string RUNTIME_DIRECTORY_NAME = "runtime";

        XElement configFileElement;
        /// <summary>
        /// Resolves to CommonApplicationData\WelratraV2,_Inc\runtime\ShareConfig.xml. The same path
        /// is used for reading, for the elevated write and for the delete.
        /// </summary>
        string configFilePath = Path.Combine(Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), WELRATRA_DIRECTORY_NAME), RUNTIME_DIRECTORY_NAME), CONFIG_FILE);

        /// <summary>
        /// Creates a new wrapper for the file on disk.  The file on disk is read at this point.
        /// </summary>
        public ShareConfigWrapper()
        {
            configFileElement = null;
            // Refresh always leaves configFileElement set, either to the loaded file or to an
            // empty "shares" root.
            Refresh();
        }

        public bool FileExists
        {
            get
            {
                try
                {
                    return File.Exists(configFilePath);
                }
                catch (IOException e)
                {
                    LogManager.Logger.LogError("Failed to determine if ShareConfig file exists: " + e.ToString());
                    return false;
                }
            }
        }

        /// <summary>
        /// Reads the ShareConfig file from the disk and creates an XML of it.  This is also called by "commit" since the file on disk was updated and this refreshes it.
        /// </summary>
        private void Refresh()
        {
            try
            {
                if (System.IO.File.Exists(configFilePath))
                {
                    configFileElement = XElement.Load(configFilePath);
                }
                else
                {
                    // A missing file starts as an empty "shares" root, so callers can add shares
                    // without a null check.
                    Reset();
                }
            }
            catch (Exception e)
            {
                LogManager.Logger.LogError("Failed to read share config file: " + e.ToString());
                // A read or parse failure also resets. A damaged file is then replaced by an empty
                // list at the next Commit.
                Reset();
            }
        }

        /// <summary>
        /// Gets the username and password for connecting to a samba share.
        /// </summary>
        /// <returns>
        /// A tuple containing username first then password, both can be null.
        /// </returns>
        public Tuple<string, string> GetCredentials()
        {
            string username = null;
            string password = null;

            if (configFileElement != null)
            {
                // Descendants searches the whole tree and takes only the first "credentials"
                // element found at any depth.
                XElement credentialsElement = configFileElement.Descendants("credentials").FirstOrDefault();
                // An empty element such as <credentials/> leaves both values null, just as a
                // missing one does.
                if (credentialsElement != null && !credentialsElement.IsEmpty)
                {
                    XElement usernameElement = credentialsElement.Element("username");
                    if (usernameElement != null)
                    {
                        username = usernameElement.Value;
                    }
                    else
                    {
                        LogManager.Logger.LogError("Failed to retrieve username element from share config file");
                    }

                    XElement passwordElement = credentialsElement.Element("password");
                    if (passwordElement != null)
                    {
                        password = passwordElement.Value;
                    }
                    else
                    {
                        LogManager.Logger.LogError("Failed to retrieve password element from share config file");
                    }
                }
            }

            return Tuple.Create(username, password);
        }

        /// <summary>
        /// Sets the username and password to use when connecting to a samba share.  This is committed to disk when "commit" is called.
        /// </summary>
        /// <param name="username"></param>
        /// <param name="password"></param>
        public void SetCredentials(string username, string password)
        {
            XElement newCredentialsElement = new XElement("credentials");
            XElement newUsernameElement = new XElement("username");
            // The XElement.Value setter rejects null, so both username and password must be
            // non-null.
            newUsernameElement.Value = username;
            XElement newPasswordElement = new XElement("password");
            newPasswordElement.Value = password;

            newCredentialsElement.Add(newUsernameElement);
            newCredentialsElement.Add(newPasswordElement);

            // The old block is removed before the new one is added, so only one credentials
            // element remains for GetCredentials to find.
            XElement oldCredentialsElement = configFileElement == null ? null : configFileElement.Descendants("credentials").FirstOrDefault();
            if (oldCredentialsElement != null)
            {
                oldCredentialsElement.Remove();
            }

            if (configFileElement == null)
            {
                Reset();
            }
            configFileElement.Add(newCredentialsElement);
        }

        /// <summary>
        /// Removes a share from the cached internal XML representation of the ShareConfig file.  This is committed to disk when "commit" is called.
        /// </summary>
        /// <param name="shareName">the name of the share</param>
        public void RemoveShare(string shareName)
        {
            // Only the first share with a matching name is removed; duplicates stay. The break
            // also stops the lazy Elements enumeration straight after the removal.
            foreach (XElement shareElement in configFileElement.Elements("share"))
            {
                XAttribute nameAttribute = shareElement.Attribute("name");
                if (nameAttribute != null && nameAttribute.Value == shareName)
                {
                    shareElement.Remove();
                    break;
                }
            }

            // When the last share goes, the whole root is replaced, which drops the credentials as
            // well.
            if (configFileElement.Elements("share").Count() == 0)
            {
                Reset();
            }
        }

        /// <summary>
        /// Adds a new share entry to the ShareConfig file.  This is stored in memory until "commit" is called.
        /// </summary>
        /// <param name="shareName">the share's user-friendly name</param>
        /// <param name="sharePath">the UNC path to the share: ie \\samba\share</param>
        public void AddShare(string shareName, string sharePath)
        {
            if (configFileElement == null)
            {
                Reset();
            }

            XElement shareElement = new XElement("share");
            shareElement.SetAttributeValue("name", shareName);
            shareElement.SetAttributeValue("path", sharePath);
            // A name already listed keeps one entry: the folder added last.
            configFileElement.Elements("share").Where(s => (string)s.Attribute("name") == shareName).Remove();
            configFileElement.Add(shareElement);
        }

        /// <summary>
        /// Sends the updated XML of the ShareConfig file to the disk.
        /// </summary>
        public void Commit()
        {
            try
            {
                if (configFileElement != null)
                {
                    // runSafely logs and swallows the failures it handles and returns false.
                    // Refresh then reloads whatever is on disk, so a failed write discards the
                    // in-memory edits.
                    WelratraAdminProxy.getInstance().runSafely(admin =>
                    {
                        admin.NsWriteShareFile(configFilePath, configFileElement.ToString());
                    });
                }
                else
                {
                    File.Delete(configFilePath);
                }
                // Re-reads the file so the cached XML matches the disk.
                Refresh();
            }
            catch (Exception e)
            {
                // Failures are only logged; the caller gets no failure signal.
                LogManager.Logger.LogError("Failed to synchronize share config XML to file: " + e.ToString());
            }
        }

        /// <summary>
        /// Resets the ShareConfig XML to an empty element.  This is committed to disk when "commit" is called.
        /// </summary>
        public void Reset()
        {
            // Drops every share and the credentials from the cached copy.
            configFileElement = new XElement("shares");
        }
    }
}
