using System;
using System.Diagnostics;
using System.Threading;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class ScreenshotTests
    {
        // With no game window, the capture's window lookup leaves an empty window title behind;
        // a marker title shows whether a pass went through the capture.
        static bool WaitForCapture(int ms)
        {
            var sw = Stopwatch.StartNew();
            while (RequestThread.m_WindowTitle != "" && sw.ElapsedMilliseconds < ms)
                Thread.Sleep(10);
            return RequestThread.m_WindowTitle == "";
        }

        [Fact]
        public void TheLoopFollowsItsSettingsAndStopsPromptly()
        {
            var s = PredicateCandidate.preferences;
            bool enable = s.Screenshot_Enable;
            int delay = s.Screenshot_AutoDelay;
            var loop = new Thread(IssuerCandidate.RunScreenshotLoop) { IsBackground = true };
            try
            {
                IssuerCandidate.stopScreenshots = false;
                s.Screenshot_Enable = false;
                s.Screenshot_AutoDelay = 1;
                RequestThread.m_WindowTitle = "marker";
                loop.Start();
                Thread.Sleep(300);
                Assert.Equal("marker", RequestThread.m_WindowTitle);

                s.Screenshot_Enable = true;
                Assert.True(WaitForCapture(1000));

                // No window saved nothing, and the loop goes on to the next pass after the delay.
                RequestThread.m_WindowTitle = "marker";
                Assert.True(WaitForCapture(2000));

                // Now inside a wait stretched to 60 s: the stop flag ends it at once.
                s.Screenshot_AutoDelay = 60;
                Thread.Sleep(200);
                IssuerCandidate.stopScreenshots = true;
                Assert.True(loop.Join(1000));
                Assert.True(IssuerCandidate.screenshotsStopped);
            }
            finally
            {
                IssuerCandidate.stopScreenshots = true;
                loop.Join(2000);
                IssuerCandidate.stopScreenshots = false;
                IssuerCandidate.screenshotsStopped = false;
                s.Screenshot_Enable = enable;
                s.Screenshot_AutoDelay = delay;
                RequestThread.m_WindowTitle = "";
            }
        }
    }
}
