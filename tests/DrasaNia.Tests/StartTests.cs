using System;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class StartTests
    {
        // Workers add to the log pool while the log window reads it on the UI thread.
        private static void ErrorsFromWorkersReachTheLogWindow(ComparatorHelper log)
        {
            var workers = Task.Run(() => Parallel.For(0, 200, i => PredicateCandidate.LogError(i, new InvalidOperationException("boom " + i))));
            var clock = Stopwatch.StartNew();
            while (!workers.IsCompleted && clock.ElapsedMilliseconds < 20000)
                Application.DoEvents();
            for (int i = 0; i < 20; i++)
                Application.DoEvents();
            workers.Wait();
            Assert.True(log.Visible);
            var list = log.Controls.OfType<ListBox>().Single();
            Assert.Equal(200, list.Items.Cast<RecordPage.FieldAttribute>().Count(e => e.entryDetail.Contains("boom")));
        }

        [Fact]
        public void StartsThroughChecksAndLoginToTheMainWindowWithItsToolbarAndLogWindow()
        {
            Sta.Run(() =>
            {
                Mutex mutex;
                Assert.True(ClientCandidate.RunStartupChecks(new[] { "hidden" }, out mutex));
                Assert.NotNull(mutex);

                // A saved auto-login logs in as the login window loads.
                var importer = PredicateCandidate.preferences;
                importer.Login_AutoLog = true;
                importer.Login_UserName = "player";
                importer.Login_Password = QueueHelper.EncryptPassword("secret", QueueHelper.HashText("player" + ReponseQueue.StartFilter(76420)), "player");
                int toggled = 0;
                Form main = null;
                Exception failure = null;
                ClientCandidate.RunLoginAndMainWindow(form =>
                {
                    main = form;
                    form.Shown += (s, e) =>
                    {
                      try
                      {
                        var toolbar = form.Controls.OfType<AuthenticationThread>().Single();
                        foreach (var button in toolbar.Items.OfType<ToolStripButton>().Where(b => b.Enabled))
                        {
                            int open = Application.OpenForms.Cast<Form>().Count(f => f.Visible);
                            button.PerformClick();
                            if (Application.OpenForms.Cast<Form>().Count(f => f.Visible) == open + 1)
                            {
                                button.PerformClick();
                                Assert.Equal(open, Application.OpenForms.Cast<Form>().Count(f => f.Visible));
                                toggled++;
                            }
                        }
                        ErrorsFromWorkersReachTheLogWindow(((FacadeThread)form).logWindow);
                      }
                      catch (Exception ex) { failure = ex; }
                        form.Close();
                    };
                });
                if (failure != null)
                    throw failure;
                Assert.Same(main, ClientCandidate.mainWindow);
                Assert.Equal("player", PredicateCandidate.bridgeCandidate.GetUserName());
                Assert.Equal(7, toggled); // each of the toolbar's seven buttons
                Assert.True(BroadcasterHelper.m_CaptureLoopEnded && IssuerCandidate.screenshotsStopped, "worker threads stopped");
            });
        }
    }
}
