/*
 * Typed properties read and write the user-scoped settings through the ApplicationSettingsBase
 * indexer, keyed by each property's name. Each getter casts the stored value back to its declared
 * type. All access goes through one shared instance that is created once and marked synchronized.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace Welratra.Controller.Desktop.Properties
{
    /// <summary>
    /// The user's settings, kept in user.config. Read and written only through SafeWelratraSettings.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized returns the instance it is given, so the cast holds, and that instance
        /// locks its indexer on each read and write.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// The indexer key must equal the property name, because ApplicationSettingsBase finds a
        /// setting by that name; a mismatch throws SettingsPropertyNotFoundException.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MainWindowPlacement
        {
            get { return (string)this["MainWindowPlacement"]; }
            // Setting a value changes it only in memory; it reaches user.config only after Save is
            // called on this instance.
            set { this["MainWindowPlacement"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MainWindowLeftColumnWidthInvariant
        {
            get { return (string)this["MainWindowLeftColumnWidthInvariant"]; }
            set { this["MainWindowLeftColumnWidthInvariant"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MainWindowCenterColumnWidthInvariant
        {
            get { return (string)this["MainWindowCenterColumnWidthInvariant"]; }
            set { this["MainWindowCenterColumnWidthInvariant"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MainWindowRightColumnWidthInvariant
        {
            get { return (string)this["MainWindowRightColumnWidthInvariant"]; }
            set { this["MainWindowRightColumnWidthInvariant"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SettingsWindowPlacement
        {
            get { return (string)this["SettingsWindowPlacement"]; }
            set { this["SettingsWindowPlacement"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string AboutWindowPlacement
        {
            get { return (string)this["AboutWindowPlacement"]; }
            set { this["AboutWindowPlacement"] = value; }
        }

        /// <summary>
        /// Unlike the string settings here, this one carries no DefaultSettingValue, so it has no
        /// declared starting value.
        /// </summary>
        [UserScopedSetting]
        public StringCollection SavedSearchTerms
        {
            get { return (StringCollection)this["SavedSearchTerms"]; }
            set { this["SavedSearchTerms"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string SavedSearchProvider
        {
            get { return (string)this["SavedSearchProvider"]; }
            set { this["SavedSearchProvider"] = value; }
        }

        /// <summary>
        /// Like SavedSearchTerms, it has no declared default, unlike SavedSearchProvider, whose
        /// empty-string default means it starts as "".
        /// </summary>
        [UserScopedSetting]
        public StringCollection SavedSearchSubProviders
        {
            get { return (StringCollection)this["SavedSearchSubProviders"]; }
            set { this["SavedSearchSubProviders"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string UserSelectedCulture
        {
            get { return (string)this["UserSelectedCulture"]; }
            set { this["UserSelectedCulture"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string ErrorLog
        {
            get { return (string)this["ErrorLog"]; }
            set { this["ErrorLog"] = value; }
        }

        /// <summary>
        /// The empty default means a fresh user has a stored placement of "" rather than no value.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string MiniWindowPlacement
        {
            get { return (string)this["MiniWindowPlacement"]; }
            set { this["MiniWindowPlacement"] = value; }
        }

        /// <summary>
        /// The default text "False" is converted to the bool false when no stored value exists.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool MiniWindowIsShowing
        {
            // The cast to bool matches the property type that ApplicationSettingsBase uses to
            // convert the stored text.
            get { return (bool)this["MiniWindowIsShowing"]; }
            set { this["MiniWindowIsShowing"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool MiniWindowIsLarge
        {
            get { return (bool)this["MiniWindowIsLarge"]; }
            set { this["MiniWindowIsLarge"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsMonkey
        {
            get { return (bool)this["IsMonkey"]; }
            set { this["IsMonkey"] = value; }
        }

        [UserScopedSetting]
        public StringCollection BugsenseExceptionQueue
        {
            get { return (StringCollection)this["BugsenseExceptionQueue"]; }
            set { this["BugsenseExceptionQueue"] = value; }
        }

        /// <summary>
        /// Starts false on a fresh install, like every other bool setting in this class.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsMSearchConnectEnabled
        {
            get { return (bool)this["IsMSearchConnectEnabled"]; }
            set { this["IsMSearchConnectEnabled"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool IsCachedConnectEnabled
        {
            get { return (bool)this["IsCachedConnectEnabled"]; }
            set { this["IsCachedConnectEnabled"] = value; }
        }

        /// <summary>
        /// The default "False" holds until a true value is set and saved.
        /// </summary>
        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool MigrationWasInitiated
        {
            get { return (bool)this["MigrationWasInitiated"]; }
            set { this["MigrationWasInitiated"] = value; }
        }
    }
}
