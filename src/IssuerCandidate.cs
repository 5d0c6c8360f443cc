using System.Threading;

namespace @void
{
    /// <summary>
    /// The screenshot thread that WorkerRecord starts.
    /// </summary>
    static class IssuerCandidate
    {
        internal static volatile bool _BaseCandidate;
        internal static volatile bool m_AttrCandidate;

        internal static void RemoveIterator()
        {
            while (!_BaseCandidate)
                Thread.Sleep(50);
            m_AttrCandidate = true;
        }
    }
}
