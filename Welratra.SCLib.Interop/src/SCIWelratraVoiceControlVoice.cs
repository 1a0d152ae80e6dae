/*
 * Voice choices: SVC_VOICE_NONE is 0, so implicit numbering makes ALTO 1 and TENOR 2.
 */
namespace Welratra.SCLib.Interop
{
    public enum SCIWelratraVoiceControlVoice
    {
        SVC_VOICE_NONE = 0,
        SVC_VOICE_ALTO,
        SVC_VOICE_TENOR,
    }
}
