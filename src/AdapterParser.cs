using System.Runtime.InteropServices;
using SpeechLib; //语音控制

namespace @void
{
    /// <summary>
    /// Shared text-to-speech voice, created once for the whole process.
    /// </summary>
    static class AdapterParser
    {
        private static SpVoice speechVoice;

        static AdapterParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            speechVoice = new SpVoiceClass();
        }

        internal static void Say(string value)
        {
            try
            {
                if (PredicateCandidate.preferences.Voice_Enable)
                {
                    // 播放语音（异步）
                    speechVoice.Speak(value, SpeechVoiceSpeakFlags.SVSFlagsAsync);
                }
            }
            catch (COMException)
            {
                // After any COM failure, speech is switched off, so later calls do nothing until
                // it is enabled again.
                PredicateCandidate.preferences.Voice_Enable = false;
            }
        }
    }
}
