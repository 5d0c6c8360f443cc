using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Data holder; strings start null and numbers zero, since the constructor assigns nothing.
    /// </summary>
    class Publisher
    {
        internal int client;
        internal string configuration; internal string m_Consumer;
        internal int code; internal int m_Composer;
        internal string m_Account;
        internal float m_Rules;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Publisher()
        {
            // Runs before the object is used.
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
