using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Plain data holder; the constructor marks the unset point with -1 coordinates and parser with
    /// -1 so callers can tell them apart from real zero values.
    /// </summary>
    class Page
    {
        internal int record; internal int m_Helper;internal string _Thread;internal int m_Candidate;internal int parser;
        internal int attribute;internal Point m_Queue;internal int _Mock;internal Bitmap m_Iterator;internal Point _Identifier;internal DateTime _Invocation;internal int _Policy;internal Template m_Request;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Page()
        {
            // Runs before any field is set, as in every constructor here.
            ConfigurationQueue.VerifyAdvisor();
            parser = -1;
            _Identifier = new Point(-1, -1);
        }
    }
}
