using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Plain data holder; the constructor marks the unset point with -1 coordinates and claimKind with
    /// -1 so callers can tell them apart from real zero values.
    /// </summary>
    class Page
    {
        internal int claimDepth; internal int sizeIndex;internal string resourceName;internal int resourceIndex;internal int claimKind;
        internal int locationIndex;internal Point claimPosition;internal int positionZ;internal Bitmap claimImage;internal Point claimAnchor;internal DateTime timerEnd;internal int resultCode;internal Template matchedDrop;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Page()
        {
            // Runs before any field is set, as in every constructor here.
            ConfigurationQueue.VerifyAdvisor();
            claimKind = -1;
            claimAnchor = new Point(-1, -1);
        }
    }
}
