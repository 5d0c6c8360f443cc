using System.Drawing;
using System.Runtime.CompilerServices;

namespace @void
{
    /// <summary>
    /// Data holder with no defaults; every field starts at its type's zero value.
    /// </summary>
    class Template
    {
        internal int val;internal int strategy;internal double m_System;internal int m_Utils;internal Point definition;
        internal long _Exporter; internal double _Descriptor;internal int _Info;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Template()
        {
            // Runs before the object is used.
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
