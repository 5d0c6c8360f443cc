using System.Threading;

namespace @void
{
    /// <summary>
    /// The hot-key thread that WorkerRecord starts when hot keys are on.
    /// </summary>
    static class FactoryCandidate
    {
        internal static volatile bool _ModelCandidate;
        internal static volatile bool m_ExpressionCandidate;

        internal static void CalcIterator()
        {
            while (!_ModelCandidate)
                Thread.Sleep(50);
            m_ExpressionCandidate = true;
        }
    }
}
