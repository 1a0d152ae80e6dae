namespace Welratra.Controller.Common
{
    /// <summary>
    /// The kind of this build, read from the informational version's suffix, e.g. "3.8.3 (Beta)".
    /// Alpha and Debug builds count as Alpha; a build without such a suffix is a Release.
    /// </summary>
    public static class Version
    {
        public static BuildType BuildType
        {
            get
            {
                string version = Welratra.Controller.Desktop.Version.ASSEMBLY_INFORMATIONAL_VERSION;
                if (version.Contains("(Alpha)") || version.Contains("(Debug)"))
                {
                    return BuildType.Alpha;
                }
                if (version.Contains("(Beta)"))
                {
                    return BuildType.Beta;
                }
                return BuildType.Release;
            }
        }
    }
}
