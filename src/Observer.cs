using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Data holder; logAnchor starts at (-1, -1) so an unset point differs from the origin.
    /// </summary>
    class Observer
    {
        internal int logHash;
        internal float _Ref; internal float schema; internal float _Algo;internal float order;internal float m_Factory;internal float _Expression;
        internal float _Resolver; internal float _Watcher;internal float _Proxy;internal float _Issuer;internal Bitmap logImage;internal Point logAnchor;internal int logStatus;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Observer()
        {
            ConfigurationQueue.VerifyAdvisor();
            // Point is a struct, so without this line it would read as (0, 0).
            logAnchor = new Point(-1, -1);
        }
    }
}
