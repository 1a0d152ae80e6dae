/*
 * Wraps every application setting read, write and save so that a corrupt user configuration file
 * does not crash the program. Each property goes through SafeGet or SafeSet. On a configuration or
 * argument error these call CleanUpCorruptConfiguration, which deletes the file named by the inner
 * configuration error and resets the settings, and then retry the access once. If the retry also
 * fails, reads return the type's default value and writes are dropped. A failed reset marks the
 * configuration as corrupt, and ConfigurationIsCorrupt reports that flag.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Linq.Expressions;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Properties
{
    internal static class SafeWelratraSettings
    {
        /// <summary>
        /// Null until either a reset fails (set to true) or ConfigurationIsCorrupt finds no failure
        /// on its probe (set to false); once set, the getter returns it without probing again.
        /// </summary>
        private static bool? configurationIsCorrupt;
        public static string MainWindowPlacement
        {
            get { return SafeGet(() => Settings.Default.MainWindowPlacement); }
            set { SafeSet(()=>{Settings.Default.MainWindowPlacement = value;}); }
        }

        public static string MainWindowLeftColumnWidthInvariant
        {
            get { return SafeGet(() => Settings.Default.MainWindowLeftColumnWidthInvariant); }
            set { SafeSet(() => { Settings.Default.MainWindowLeftColumnWidthInvariant = value; }); }
        }

        public static string MainWindowCenterColumnWidthInvariant
        {
            get { return SafeGet(() => Settings.Default.MainWindowCenterColumnWidthInvariant); }
            set { SafeSet(() => { Settings.Default.MainWindowCenterColumnWidthInvariant = value; }); }
        }

        public static string MainWindowRightColumnWidthInvariant
        {
            get { return SafeGet(() => Settings.Default.MainWindowRightColumnWidthInvariant); }
            set { SafeSet(() => { Settings.Default.MainWindowRightColumnWidthInvariant = value; }); }
        }

        public static string SettingsWindowPlacement
        {
            get { return SafeGet(() => Settings.Default.SettingsWindowPlacement); }
            set { SafeSet(() => { Settings.Default.SettingsWindowPlacement = value; }); }
        }

        public static string AboutWindowPlacement
        {
            get { return SafeGet(() => Settings.Default.AboutWindowPlacement); }
            set { SafeSet(() => { Settings.Default.AboutWindowPlacement = value; }); }
        }

        /// <summary>
        /// After a failed retry this returns null, the default for StringCollection, so callers
        /// should expect null as well as a collection.
        /// </summary>
        public static StringCollection SavedSearchTerms
        {
            get { return SafeGet(() => Settings.Default.SavedSearchTerms); }
            set { SafeSet(() => { Settings.Default.SavedSearchTerms = value; }); }
        }

        public static string SavedSearchProvider
        {
            get { return SafeGet(() => Settings.Default.SavedSearchProvider); }
            set { SafeSet(() => { Settings.Default.SavedSearchProvider = value; }); }
        }

        public static StringCollection SavedSearchSubProviders
        {
            get { return SafeGet(() => Settings.Default.SavedSearchSubProviders); }
            set { SafeSet(() => { Settings.Default.SavedSearchSubProviders = value; }); }
        }

        public static string UserSelectedCulture
        {
            get { return SafeGet(() => Settings.Default.UserSelectedCulture); }
            set { SafeSet(() => { Settings.Default.UserSelectedCulture = value; }); }
        }

        public static string ErrorLog
        {
            get { return SafeGet(() => Settings.Default.ErrorLog); }
            set { SafeSet(() => { Settings.Default.ErrorLog = value; }); }
        }

        public static string MiniWindowPlacement
        {
            get { return SafeGet(() => Settings.Default.MiniWindowPlacement); }
            set { SafeSet(() => { Settings.Default.MiniWindowPlacement = value; }); }
        }

        /// <summary>
        /// After a failed retry this reads as false, so callers cannot tell a stored false from an
        /// unreadable setting.
        /// </summary>
        public static bool MiniWindowIsShowing
        {
            get { return SafeGet(() => Settings.Default.MiniWindowIsShowing); }
            set { SafeSet(() => { Settings.Default.MiniWindowIsShowing = value; }); }
        }

        public static bool MiniWindowIsLarge
        {
            get { return SafeGet(() => Settings.Default.MiniWindowIsLarge); }
            set { SafeSet(() => { Settings.Default.MiniWindowIsLarge = value; }); }
        }

        public static bool IsMonkey
        {
            get { return SafeGet(() => Settings.Default.IsMonkey); }
            set { SafeSet(() => { Settings.Default.IsMonkey = value; }); }
        }

        public static StringCollection BugsenseExceptionQueue
        {
            get { return SafeGet(() => Settings.Default.BugsenseExceptionQueue); }
            set { SafeSet(() => { Settings.Default.BugsenseExceptionQueue = value; }); }
        }


        /// <summary>
        /// If saving throws a configuration or argument error, the file is cleaned up and the
        /// settings are reset, but the save itself is not retried.
        /// </summary>
        public static void Save()
        {
            try
            {
                Settings.Default.Save();                
            }
            catch (ConfigurationErrorsException cex)
            {
                CleanUpCorruptConfiguration(cex);
            }
            catch (ArgumentException aex)
            {
                CleanUpCorruptConfiguration(aex);
            }
        }
        /// <summary>
        /// On failure the same delegate is handed to the cleanup path, so the identical assignment
        /// is attempted again after the reset.
        /// </summary>
        private static void SafeSet(Action set)
        {
            try
            {
                set();
            }
            catch (ConfigurationErrorsException cex)
            {
                CleanUpCorruptConfigurationAndTryOnceMore(set, cex);
            }
            catch (ArgumentException aex)
            {
                CleanUpCorruptConfigurationAndTryOnceMore(set, aex);
            }
        }

        /// <summary>
        /// The second attempt runs after the reset, so a write that succeeds lands on freshly
        /// defaulted settings; a second failure is swallowed and the value is not stored.
        /// </summary>
        private static void CleanUpCorruptConfigurationAndTryOnceMore(Action set, Exception ex)
        {
            CleanUpCorruptConfiguration(ex);
            try
            {
                set();
            }
            catch (ConfigurationErrorsException)
            {
                // If we're set up then give up silently. Handled. See CleanUp
            }
            catch (ArgumentException)
            {
                // If we're set up then give up silently. Handled. See CleanUp
            }
        }

        /// <summary>
        /// Only ConfigurationErrorsException and ArgumentException are handled; any other exception
        /// from the getter reaches the caller unchanged.
        /// </summary>
        private static T SafeGet<T>(Func<T> get)
        {
            try
            {
                return get();
            }
            catch (ConfigurationErrorsException cex)
            {
                return CleanUpCorruptConfigurationAndTryOnceMore(get, cex);
            }
            catch (ArgumentException aex)
            {
                return CleanUpCorruptConfigurationAndTryOnceMore(get, aex);
            }
        }

        /// <summary>
        /// Example: if reading MiniWindowIsShowing throws, the file is removed and the settings
        /// reset, then the read runs again; if that also throws, the caller gets false, the default
        /// for bool.
        /// </summary>
        private static T CleanUpCorruptConfigurationAndTryOnceMore<T>(Func<T> get, Exception ex)
        {
            CleanUpCorruptConfiguration(ex);
            try
            {
                return get();
            }
            catch (ConfigurationErrorsException)
            {
                // If we're set up then give up silently. Handled. See CleanUp
                return default(T);
            }
            catch (ArgumentException)
            {
                // If we're set up then give up silently. Handled. See CleanUp
                return default(T);
            }
        }

        private static void CleanUpCorruptConfiguration(Exception ex)
        {
            if (ex != null)
            {
                // The file name comes only from the inner exception; a null exception, an error
                // with no inner configuration error or one with no file name goes straight to the
                // reset without deleting anything.
                var configurationErrorsException = ex.InnerException as ConfigurationErrorsException;
                if (configurationErrorsException != null && !string.IsNullOrEmpty(configurationErrorsException.Filename))
                {
                    FileUtility.RemoveFile(configurationErrorsException.Filename);
                }
            }

            try
            {
                // Only a ConfigurationErrorsException from the reset sets the corrupt flag; an
                // ArgumentException is ignored and leaves the flag as it was.
                Settings.Default.Reset();
            }
            catch (ConfigurationErrorsException)
            {
                configurationIsCorrupt = true;
            }
            catch (ArgumentException)
            {
            }
        }

        /// <summary>
        /// Reports whether resetting the settings has failed; on the first call, with no flag yet,
        /// it reads one setting to run the detection path.
        /// </summary>
        public static bool ConfigurationIsCorrupt
        {
            get
            {
                if (configurationIsCorrupt.HasValue)
                {
                    return configurationIsCorrupt.Value;
                }

                // Do a no-op kind of command to setup churning
                var ignored = MiniWindowIsShowing;
                // The probe above may have set the flag through SafeGet and
                // CleanUpCorruptConfiguration, so it is checked again before the configuration is
                // treated as sound.
                if (configurationIsCorrupt.HasValue)
                {
                    return configurationIsCorrupt.Value;
                }

                // Caching false means later calls skip the probe, though a later failed reset can
                // still change the flag to true.
                configurationIsCorrupt = false;
                return false;
            }
        }
    }
}
