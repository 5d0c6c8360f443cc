using System;
using System.Reflection;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class RunsTests
    {
        [Fact]
        public void StoppingASessionTwiceSavesAndAnnouncesTheStopOnce()
        {
            Item sessions = PredicateCandidate.runSessions;
            FieldInfo open = typeof(Item).GetField("_Message", BindingFlags.NonPublic | BindingFlags.Instance);
            object before = open.GetValue(sessions);
            int told = 0;
            EventHandler count = (s, e) => told++;
            sessions.SearchReg(count);
            try
            {
                open.SetValue(sessions, new Mapping { reponse = 3, m_Indexer = "run" });
                sessions.OrderReg(12.5);
                Assert.Equal(1, told);
                Assert.Equal(0, sessions.ConcatReg());
                sessions.OrderReg(12.5);
                Assert.Equal(1, told);
            }
            finally
            {
                sessions.RateReg(count);
                open.SetValue(sessions, before);
            }
        }
    }
}
