namespace Welratra.SCLib.Interop
{
    /// <summary>
    /// Source types that SCINowPlayingSource.getType() gives beside the SCNPSourceType values.
    /// </summary>
    public enum SCIPlaySourceType : int
    {
        /// <summary>
        /// The TV input of a player: numbered after the last SCNPSourceType value so that it names
        /// no other source.
        /// </summary>
        SCPSType_STREAM_TVAUDIO = SCNPSourceType.SC_NP_TYPE_QUEUE_AUDIBLE + 1,
    }
}
