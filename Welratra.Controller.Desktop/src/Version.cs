// The version number of this assembly (of the form Major.Minor.Build.Revision).
using System;
namespace Welratra.Controller.Desktop {
    /// <summary>
    /// Constants are compiled into callers, so changing them needs those callers rebuilt too.
    /// </summary>
    public class Version {
        public const string ASSEMBLY_VERSION = "19.4.0.0";
        /// <summary>
        /// Shares Major.Minor with ASSEMBLY_VERSION.
        /// </summary>
        public const string ASSEMBLY_FILE_VERSION = "19.4.0.59140";
        public const string ASSEMBLY_INFORMATIONAL_VERSION = "3.8.3 (Debug)";
    }
}
