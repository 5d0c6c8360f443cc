using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class QueueHelperTests
    {
        private static void Login(SerializerThread window, string user, string password, bool auto)
        {
            var boxes = window.Controls.OfType<TextBox>().ToList();
            boxes.Single(b => !b.UseSystemPasswordChar).Text = user;
            boxes.Single(b => b.UseSystemPasswordChar).Text = password;
            window.Controls.OfType<CheckBox>().Single().Checked = auto;
            window.Controls.OfType<Button>().Single().PerformClick();
        }

        [Fact]
        public void LoginRefusesAnEmptyFieldAndKeepsTheEncryptedPasswordForAutoLogin()
        {
            var importer = PredicateCandidate.preferences;
            Sta.Run(() =>
            {
                importer.Login_AutoLog = false;
                var window = new SerializerThread();
                window.Show();
                Login(window, "miner", "", false);
                Assert.True(window.Visible);
                Assert.Equal(DialogResult.None, window.DialogResult);

                Login(window, "miner", "pa55", true);
                Assert.Equal(DialogResult.OK, window.DialogResult);
                Assert.Equal("miner", PredicateCandidate.bridgeCandidate.GetUserName());
                Assert.Equal("miner", importer.Login_UserName);
                Assert.NotEqual("pa55", importer.Login_Password);

                var next = new SerializerThread();
                Assert.Equal("pa55", next.Controls.OfType<TextBox>().Single(b => b.UseSystemPasswordChar).Text);
                importer.Login_AutoLog = false;
            });
        }

        [Fact]
        public void LibsConfCheckPassesOnTheShippedFileAndFailsOnAWrongVersion()
        {
            string home = Directory.GetCurrentDirectory();
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(Path.Combine(dir, "config"));
            File.Copy(Path.Combine(home, "System.Data.SQLite.dll"), Path.Combine(dir, "System.Data.SQLite.dll"));
            File.WriteAllText(Path.Combine(dir, "config/libs.conf"), "# comment\nDependencies/System.Data.SQLite.dll | 1.0.0.0\n");
            Sta.Run(() =>
            {
                Directory.SetCurrentDirectory(System.AppDomain.CurrentDomain.BaseDirectory);
                Assert.True(ProducerHelper.CheckLibraries());
                Directory.SetCurrentDirectory(dir);
                bool ok = true;
                var trace = new StringWriter();
                var listener = new System.Diagnostics.TextWriterTraceListener(trace);
                System.Diagnostics.Trace.Listeners.Add(listener);
                int shown = Sta.Answering(() => ok = ProducerHelper.CheckLibraries());
                System.Diagnostics.Trace.Listeners.Remove(listener);
                Directory.SetCurrentDirectory(home);
                Assert.False(ok);
                Assert.Equal(1, shown);
                Assert.Contains("1.0.0.0", trace.ToString());

                // A line without a version is checked for the library alone.
                string line = "Dependencies/System.Data.SQLite.dll";
                string version = System.Diagnostics.FileVersionInfo.GetVersionInfo(Path.Combine(dir, "System.Data.SQLite.dll")).FileVersion;
                File.WriteAllText(Path.Combine(dir, "config/libs.conf"), line + "\n" + line + " | " + version + "\n" + line + "\n");
                Directory.SetCurrentDirectory(dir);
                shown = Sta.Answering(() => ok = ProducerHelper.CheckLibraries());
                Directory.SetCurrentDirectory(home);
                Assert.True(ok);
                Assert.Equal(0, shown);
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void ExportEncodingIsUndoneAndHashesAreStable()
        {
            string text = "a,b\nc\u00e9\t|";
            Assert.Equal(text, QueueHelper.DecodeBase64(QueueHelper.EncodeBase64(text)));
            Assert.Equal(QueueHelper.HashText(text), QueueHelper.HashText(string.Copy(text)));
            Assert.NotEqual(QueueHelper.HashText(text), QueueHelper.HashText(text + " "));
            Assert.DoesNotContain(",", QueueHelper.HashText(text));
        }
    }
}
