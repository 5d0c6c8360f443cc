using System;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class HotKeyTests
    {
        // Runs the body on one STA thread with the main window up and the key loop running.
        private static void WithKeyLoop(Action<FacadeThread> body)
        {
            Sta.Run(() =>
            {
                FacadeThread before = ClientCandidate.mainWindow;
                var window = new FacadeThread();
                var loop = new Thread(FactoryCandidate.RunHotKeyLoop) { IsBackground = true };
                try
                {
                    IntPtr handle = window.Handle;
                    ClientCandidate.mainWindow = window;
                    FactoryCandidate.stopHotKeys = false;
                    loop.Start();
                    body(window);
                }
                finally
                {
                    FactoryCandidate.stopHotKeys = true;
                    if (loop.IsAlive) loop.Join();
                    FactoryCandidate.stopHotKeys = false;
                    FactoryCandidate.hotKeysStopped = false;
                    ClientCandidate.mainWindow = before;
                    window.Dispose();
                }
            });
        }

        // Presses the key in the window, as its message loop hands key-downs to the application's
        // filters, until done() holds or 5 s pass; the first presses may come before the key
        // source's filter is in place.
        private static bool Press(FacadeThread window, Keys key, Func<bool> done)
        {
            var clock = Stopwatch.StartNew();
            while (clock.ElapsedMilliseconds < 5000)
            {
                var down = Message.Create(window.Handle, 0x100, (IntPtr)key, IntPtr.Zero);
                Application.FilterMessage(ref down);
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(10); }
                if (done()) return true;
            }
            return false;
        }

        [Fact]
        public void AKeyFillsTheBindingSettingsWaitsFor()
        {
            var keys = PredicateCandidate.keyBindings;
            Keys old = keys.GetEnemyDropKey();
            try
            {
                WithKeyLoop(window =>
                {
                    keys.SetBindingToFill(2);
                    Assert.True(Press(window, Keys.F9, () => keys.GetEnemyDropKey() == Keys.F9));
                    Assert.Equal(0, keys.GetBindingToFill());
                });
            }
            finally
            {
                keys.SetBindingToFill(0);
                keys.SetEnemyDropKey(old);
            }
        }

        [Fact]
        public void TheCaptureKeyRunsTheCaptureInTheMainWindow()
        {
            var keys = PredicateCandidate.keyBindings;
            Keys old = keys.GetCaptureKey();
            // The game's log sets the sub-range; the capture acts only when it is above 0.
            FieldInfo range = typeof(TokenRecord).GetField("m_SubRange", BindingFlags.NonPublic | BindingFlags.Instance);
            object oldRange = range.GetValue(PredicateCandidate.bridgeCandidate);
            try
            {
                keys.SetCaptureKey(Keys.F8);
                range.SetValue(PredicateCandidate.bridgeCandidate, 1);
                WithKeyLoop(window =>
                {
                    var status = (Label)typeof(FacadeThread).GetField("messageLabel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
                    // No game window here: the capture reports that it has no image.
                    Assert.True(Press(window, Keys.F8, () => status.Text == ReponseQueue.StartFilter(69686)));
                });
            }
            finally
            {
                range.SetValue(PredicateCandidate.bridgeCandidate, oldRange);
                keys.SetCaptureKey(old);
            }
        }
    }
}
