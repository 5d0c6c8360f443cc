// Stand-in for the Windows speech device (the SAPI COM library SpeechLib): the spoken text is
// written to the trace instead of being said.
using System.Diagnostics;

namespace SpeechLib
{
    public enum SpeechVoiceSpeakFlags
    {
        SVSFlagsAsync = 1
    }

    public interface SpVoice
    {
        int Speak(string Text, SpeechVoiceSpeakFlags Flags);
    }

    public class SpVoiceClass : SpVoice
    {
        public int Speak(string Text, SpeechVoiceSpeakFlags Flags)
        {
            Trace.WriteLine(Text);
            return 0;
        }
    }
}
