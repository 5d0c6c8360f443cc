/*
 * Holds four int and two double fields with no behaviour of its own. The constructor only calls
 * ConfigurationQueue.VerifyAdvisor.
 */
using System.Runtime.CompilerServices;

namespace @void
{
    class Params
    {
        internal int _Dispatcher;
        internal int predicate;
        internal double m_Bridge; internal double reader;internal int mapper;internal int m_Importer;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Params()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
