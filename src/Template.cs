/*
 * Plain record of drop ids, kind, radius, sub-range, position, claim id, cost and run session id.
 * The constructor only calls ConfigurationQueue.VerifyAdvisor.
 */
using System.Drawing;
using System.Runtime.CompilerServices;

namespace @void
{
    class Template
    {
        internal int dropId;internal int dropKind;internal double dropRadius;internal int dropSubRange;internal Point dropPosition;
        internal long claimId; internal double dropCost;internal int runSessionId;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Template()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
