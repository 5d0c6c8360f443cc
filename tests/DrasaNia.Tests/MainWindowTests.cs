using System.ComponentModel;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ItsWindowsHideOnTheUsersCloseAndCloseOnApplicationExit()
        {
            Sta.Run(() =>
            {
                // The main window itself is not shown, so the exit meets only the windows it made.
                using (var window = new FacadeThread())
                {
                    Form[] windows = { window.mapWindow, window.runsWindow, window.filtersWindow, window.periodicTableWindow, window.statsWindow, window.settingsWindow, window.logWindow, window.storeWindow, window.toolsWindow };
                    foreach (Form w in windows)
                    {
                        w.Show();
                        w.Close();
                        Assert.False(w.Visible);
                        Assert.False(w.IsDisposed);
                    }
                    var exit = new CancelEventArgs();
                    Application.Exit(exit);
                    // Takes the quit message that the exit posts.
                    Application.DoEvents();
                    Assert.False(exit.Cancel);
                    Assert.All(windows, w => Assert.True(w.IsDisposed));
                }
            });
        }
    }
}
