/*
 * Wraps every stored user setting so that a broken configuration file does not crash the caller.
 * Each property getter and setter goes through SafeGet or SafeSet. On ConfigurationErrorsException
 * or ArgumentException, they delete the file named by the exception, reset the settings and retry
 * the access once. A getter that still fails yields default(T). The shared configurationIsCorrupt
 * flag records whether the reset itself failed, and ConfigurationIsCorrupt reports it.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using Welratra.Controller.Desktop.Utilities;

namespace Welratra.Controller.Desktop.Properties
{
    internal static class SafeWelratraSettings
    {
        /// <summary>
        /// Null until known. CleanUpCorruptConfiguration sets it to true when Reset throws
        /// ConfigurationErrorsException, and ConfigurationIsCorrupt sets it to false when its probe
        /// read leaves it null.
        /// </summary>
        static bool? configurationIsCorrupt;

        /// <summary>
        /// Every property below follows the same pattern, so a failing getter returns null for
        /// strings and StringCollection, or false for bools, instead of throwing.
        /// </summary>
        public static string MainWindowPlacement
        {
            get { return SafeGet<string>(() => Settings.Default.MainWindowPlacement); }
            set { SafeSet(() => Settings.Default.MainWindowPlacement = value); }
        }

        public static string MainWindowLeftColumnWidthInvariant
        {
            get { return SafeGet<string>(() => Settings.Default.MainWindowLeftColumnWidthInvariant); }
            set { SafeSet(() => Settings.Default.MainWindowLeftColumnWidthInvariant = value); }
        }

        public static string MainWindowCenterColumnWidthInvariant
        {
            get { return SafeGet<string>(() => Settings.Default.MainWindowCenterColumnWidthInvariant); }
            set { SafeSet(() => Settings.Default.MainWindowCenterColumnWidthInvariant = value); }
        }

        public static string MainWindowRightColumnWidthInvariant
        {
            get { return SafeGet<string>(() => Settings.Default.MainWindowRightColumnWidthInvariant); }
            set { SafeSet(() => Settings.Default.MainWindowRightColumnWidthInvariant = value); }
        }

        public static string SettingsWindowPlacement
        {
            get { return SafeGet<string>(() => Settings.Default.SettingsWindowPlacement); }
            set { SafeSet(() => Settings.Default.SettingsWindowPlacement = value); }
        }

        public static string AboutWindowPlacement
        {
            get { return SafeGet<string>(() => Settings.Default.AboutWindowPlacement); }
            set { SafeSet(() => Settings.Default.AboutWindowPlacement = value); }
        }

        public static StringCollection SavedSearchTerms
        {
            get { return SafeGet<StringCollection>(() => Settings.Default.SavedSearchTerms); }
            set { SafeSet(() => Settings.Default.SavedSearchTerms = value); }
        }

        public static string SavedSearchProvider
        {
            get { return SafeGet<string>(() => Settings.Default.SavedSearchProvider); }
            set { SafeSet(() => Settings.Default.SavedSearchProvider = value); }
        }

        public static StringCollection SavedSearchSubProviders
        {
            get { return SafeGet<StringCollection>(() => Settings.Default.SavedSearchSubProviders); }
            set { SafeSet(() => Settings.Default.SavedSearchSubProviders = value); }
        }

        public static string UserSelectedCulture
        {
            get { return SafeGet<string>(() => Settings.Default.UserSelectedCulture); }
            set { SafeSet(() => Settings.Default.UserSelectedCulture = value); }
        }

        public static string ErrorLog
        {
            get { return SafeGet<string>(() => Settings.Default.ErrorLog); }
            set { SafeSet(() => Settings.Default.ErrorLog = value); }
        }

        public static string MiniWindowPlacement
        {
            get { return SafeGet<string>(() => Settings.Default.MiniWindowPlacement); }
            set { SafeSet(() => Settings.Default.MiniWindowPlacement = value); }
        }

        public static bool MiniWindowIsShowing
        {
            get { return SafeGet<bool>(() => Settings.Default.MiniWindowIsShowing); }
            set { SafeSet(() => Settings.Default.MiniWindowIsShowing = value); }
        }

        public static bool MiniWindowIsLarge
        {
            get { return SafeGet<bool>(() => Settings.Default.MiniWindowIsLarge); }
            set { SafeSet(() => Settings.Default.MiniWindowIsLarge = value); }
        }

        public static bool IsMonkey
        {
            get { return SafeGet<bool>(() => Settings.Default.IsMonkey); }
            set { SafeSet(() => Settings.Default.IsMonkey = value); }
        }

        public static StringCollection BugsenseExceptionQueue
        {
            get { return SafeGet<StringCollection>(() => Settings.Default.BugsenseExceptionQueue); }
            set { SafeSet(() => Settings.Default.BugsenseExceptionQueue = value); }
        }

        public static bool IsMSearchConnectEnabled
        {
            get { return SafeGet<bool>(() => Settings.Default.IsMSearchConnectEnabled); }
            set { SafeSet(() => Settings.Default.IsMSearchConnectEnabled = value); }
        }

        public static bool IsCachedConnectEnabled
        {
            get { return SafeGet<bool>(() => Settings.Default.IsCachedConnectEnabled); }
            set { SafeSet(() => Settings.Default.IsCachedConnectEnabled = value); }
        }

        public static bool MigrationWasInitiated
        {
            get { return SafeGet<bool>(() => Settings.Default.MigrationWasInitiated); }
            set { SafeSet(() => Settings.Default.MigrationWasInitiated = value); }
        }

        /// <summary>
        /// Unlike SafeSet, a failed save is not retried after cleanup, so the values it was writing
        /// are not persisted.
        /// </summary>
        public static void Save()
        {
            try
            {
                Settings.Default.Save();
            }
            catch (ConfigurationErrorsException ex)
            {
                CleanUpCorruptConfiguration(ex);
            }
            catch (ArgumentException ex)
            {
                CleanUpCorruptConfiguration(ex);
            }
        }

        static void SafeSet(Action set)
        {
            // Only ConfigurationErrorsException and ArgumentException are handled; any other
            // exception reaches the caller untouched.
            try
            {
                set();
            }
            catch (ConfigurationErrorsException ex)
            {
                CleanUpCorruptConfigurationAndTryOnceMore(set, ex);
            }
            catch (ArgumentException ex)
            {
                CleanUpCorruptConfigurationAndTryOnceMore(set, ex);
            }
        }

        /// <summary>
        /// A second failure is swallowed, so the setter returns normally even though the value was
        /// not stored.
        /// </summary>
        static void CleanUpCorruptConfigurationAndTryOnceMore(Action set, Exception ex)
        {
            CleanUpCorruptConfiguration(ex);
            try
            {
                set();
            }
            catch (ConfigurationErrorsException) { }
            catch (ArgumentException) { }
        }

        /// <summary>
        /// Reads through the same recovery path as SafeSet, so a read can delete the configuration
        /// file and reset all settings as a side effect.
        /// </summary>
        static T SafeGet<T>(Func<T> get)
        {
            try
            {
                return get();
            }
            catch (ConfigurationErrorsException ex)
            {
                return CleanUpCorruptConfigurationAndTryOnceMore(get, ex);
            }
            catch (ArgumentException ex)
            {
                return CleanUpCorruptConfigurationAndTryOnceMore(get, ex);
            }
        }

        static T CleanUpCorruptConfigurationAndTryOnceMore<T>(Func<T> get, Exception ex)
        {
            CleanUpCorruptConfiguration(ex);
            try
            {
                return get();
            }
            catch (ConfigurationErrorsException) { }
            catch (ArgumentException) { }

            // Reached only when the retry also failed; for example, MiniWindowIsShowing then reads
            // false and SavedSearchTerms reads null.
            return default(T);
        }

        static void CleanUpCorruptConfiguration(Exception ex)
        {
            // The corrupt file is deleted before Reset, so the reset and the caller's retry do not
            // load the same file again. The .NET Framework names the file in the inner exception,
            // Mono in the thrown one itself; without a file name only Reset runs.
            if (ex != null)
            {
                // The inner exception is checked first, so when both levels carry a
                // ConfigurationErrorsException, the inner one's file name is the one removed.
                var configurationErrorsException = (ex.InnerException as ConfigurationErrorsException) ?? (ex as ConfigurationErrorsException);
                if (configurationErrorsException != null)
                    if (!string.IsNullOrEmpty(configurationErrorsException.Filename))
                        FileUtility.RemoveFile(configurationErrorsException.Filename);
            }

            try
            {
                Settings.Default.Reset();
            }
            catch (ConfigurationErrorsException)
            {
                // Only a failing Reset marks the configuration as corrupt. An ArgumentException
                // from Reset leaves the flag as it was, and this can turn an earlier cached false
                // into true.
                configurationIsCorrupt = true;
            }
            catch (ArgumentException) { }
        }

        public static bool ConfigurationIsCorrupt
        {
            get
            {
                if (configurationIsCorrupt != null)
                    return configurationIsCorrupt.Value;

                // A probe read whose value is unused. If it hits a bad file, the cleanup path runs
                // and may set configurationIsCorrupt before the check below.
                bool temp = SafeWelratraSettings.MiniWindowIsShowing;
                if (configurationIsCorrupt != null)
                    return configurationIsCorrupt.Value;

                // Example: the probe throws, the file is deleted and Reset succeeds, so the flag
                // stays null and is set here to false. A recovered file therefore reports false.
                configurationIsCorrupt = false;
                return (bool)configurationIsCorrupt;
            }
        }
    }
}
