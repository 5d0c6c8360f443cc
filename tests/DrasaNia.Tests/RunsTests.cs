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
            FieldInfo open = typeof(Item).GetField("_CurrentSession", BindingFlags.NonPublic | BindingFlags.Instance);
            object before = open.GetValue(sessions);
            int told = 0;
            EventHandler count = (s, e) => told++;
            sessions.AddSessionChanged(count);
            try
            {
                open.SetValue(sessions, new Mapping { sessionId = 3, sessionName = "run" });
                sessions.StopSession(12.5);
                Assert.Equal(1, told);
                Assert.Equal(0, sessions.CurrentSessionId());
                sessions.StopSession(12.5);
                Assert.Equal(1, told);
            }
            finally
            {
                sessions.RemoveSessionChanged(count);
                open.SetValue(sessions, before);
            }
        }
    }
}
