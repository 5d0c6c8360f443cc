using System;
using System.Runtime.CompilerServices;

namespace @void
{
    class Mapping {
        /// <summary>
        /// Session record: startTime holds the start time, endTime the end time, sessionName the
        /// name and endState the yield.
        /// </summary>
        internal int sessionId; internal DateTime startTime;internal DateTime endTime;internal string sessionName;internal double endState;internal double _Filter;internal int m_Facade;
        internal int m_Annotation; internal int _Interceptor; internal float dic;internal float m_Task;internal float server;internal float prototype;internal float config;internal float _Listener;internal float _Decorator;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Mapping()
        {
            // Called first in each of these data classes.
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
