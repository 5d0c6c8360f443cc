/*
 * Holds an entry index, full and short names, tab group, sub-range, icon name and sort key as
 * plain fields. The constructor only calls ConfigurationQueue.VerifyAdvisor.
 */
using System.Media;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @void
{
    class Publisher
    {
        internal int entryIndex;
        internal string fullName; internal string shortName;
        internal int tabGroup; internal int subRange;
        internal string iconName;
        internal float sortKey;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Publisher()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
