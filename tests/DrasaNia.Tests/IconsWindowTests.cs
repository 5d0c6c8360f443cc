using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using @void;

namespace DrasaNia.Tests
{
    public class IconsWindowTests
    {
        [Fact]
        public void ASourceChangeReplacesTheIconsInsteadOfStackingThem()
        {
            Authentication data = PredicateCandidate.findsDatabase;
            bool process = data.m_DatabaseReady;
            Publisher[] tags = data.servers;
            string[] names = data.serverIcons;
            // One item of the current source, on the first tab.
            data.servers = new[] { new Publisher { entryIndex = 0, tabGroup = 0, subRange = PredicateCandidate.bridgeCandidate.GetSubRange() } };
            data.serverIcons = new[] { "icon" };
            data.m_DatabaseReady = true;
            try
            {
                Sta.Run(() =>
                {
                    var window = new AnnotationHelper();
                    var changed = (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), window,
                        typeof(AnnotationHelper).GetMethod("OnSourceChanged", BindingFlags.NonPublic | BindingFlags.Instance));
                    try
                    {
                        changed(PredicateCandidate.bridgeCandidate, EventArgs.Empty);
                        changed(PredicateCandidate.bridgeCandidate, EventArgs.Empty);
                        var tabs = window.Controls.OfType<TabControl>().Single();
                        Assert.Single(tabs.TabPages[0].Controls.OfType<PictureBox>());
                    }
                    finally
                    {
                        PredicateCandidate.bridgeCandidate.SubRangeChanged -= changed;
                        window.Dispose();
                    }
                });
            }
            finally
            {
                data.m_DatabaseReady = process;
                data.servers = tags;
                data.serverIcons = names;
            }
        }
    }
}
