using System;
using System.Globalization;
using System.IO;
using Welratra.Controller.Desktop.Properties;

namespace Welratra.Controller.Desktop.SCLib
{
    /// <summary>
    /// Where the program keeps its files on this machine: the user's own runtime folder, named as
    /// the machine-wide one that holds ShareConfig.xml (see ShareConfigWrapper), holding the
    /// downloads, the artwork cache and the Flutter data.
    /// </summary>
    public static class FileSystem
    {
        public static string RuntimeDirectory
        {
            get
            {
                string directory = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WelratraV2,_Inc", "runtime");
                Directory.CreateDirectory(directory);
                return directory;
            }
        }

        public static string CacheDirectory
        {
            get { return Path.Combine(RuntimeDirectory, "Cache"); }
        }

        public static string FlutterDataDirectoryName
        {
            get { return Path.Combine(RuntimeDirectory, "Flutter"); }
        }

        /// <summary>
        /// Creates the artwork cache folder; a failure is ignored, the art is then not cached.
        /// </summary>
        public static void EnsureCache()
        {
            try
            {
                Directory.CreateDirectory(CacheDirectory);
            }
            catch (IOException)
            {
            }
            catch (UnauthorizedAccessException)
            {
            }
        }

        /// <summary>
        /// Removes the folders a controller reset clears (the artwork cache and the Flutter data).
        /// Returns false when one of them could not be removed.
        /// </summary>
        public static bool RemoveDirectories()
        {
            bool removed = true;
            foreach (string directory in new[] { CacheDirectory, FlutterDataDirectoryName })
            {
                try
                {
                    if (Directory.Exists(directory))
                    {
                        Directory.Delete(directory, true);
                    }
                }
                catch (IOException)
                {
                    removed = false;
                }
                catch (UnauthorizedAccessException)
                {
                    removed = false;
                }
            }
            return removed;
        }

        /// <summary>
        /// The culture for an id such as "en-US" or "en", or null when there is none.
        /// </summary>
        public static CultureInfo SafeGetCultureInfo(string cultureId)
        {
            try
            {
                return CultureInfo.GetCultureInfo(cultureId);
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        /// <summary>
        /// Keeps the user's language for the next start; false when it could not be stored.
        /// </summary>
        public static bool SaveLanguage(string cultureId)
        {
            SafeWelratraSettings.UserSelectedCulture = cultureId;
            SafeWelratraSettings.Save();
            return SafeWelratraSettings.UserSelectedCulture == cultureId;
        }
    }
}
