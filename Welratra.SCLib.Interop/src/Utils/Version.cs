#region Header
/* DESCRIPTION:
 * This file defines constants for the assembly version and the
 * file version.
 */
#endregion


namespace Welratra.SCLib.Interop.Utils
{
    // This class defines the version info for this assembly.
    public class Version
    {
        // Assembly version is considered an "API compatibility" version number.
        public const string ASSEMBLY_VERSION = "19.4.0.0";

        // File version follows the actual build information.
        public const string ASSEMBLY_FILE_VERSION = "19.4.0.59140";

        // Informational version.
        public const string ASSEMBLY_INFORMATIONAL_VERSION = "3.8.3 (Debug)";
    }
}
