using System;
using System.Runtime.CompilerServices;

namespace @void
{
    class Mapping {
        /// <summary>
        /// Session record: list holds the start time, _Getter the end time, m_Indexer the name and
        /// m_Producer the yield.
        /// </summary>
        internal int reponse; internal DateTime list;internal DateTime _Getter;internal string m_Indexer;internal double m_Producer;internal double _Filter;internal int m_Facade;
        internal int m_Annotation; internal int _Interceptor; internal float dic;internal float m_Task;internal float server;internal float prototype;internal float config;internal float _Listener;internal float _Decorator;
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Mapping()
        {
            // Called first in each of these data classes.
            ConfigurationQueue.VerifyAdvisor();
        }
    }
}
