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
            Authentication data = PredicateCandidate._ObserverCandidate;
            bool process = data.m_Process;
            Publisher[] tags = data.tag;
            string[] names = data.interpreter;
            // One item of the current source, on the first tab.
            data.tag = new[] { new Publisher { entryIndex = 0, tabGroup = 0, subRange = PredicateCandidate.bridgeCandidate.LoginParser() } };
            data.interpreter = new[] { "icon" };
            data.m_Process = true;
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
                        PredicateCandidate.bridgeCandidate.PublishParser -= changed;
                        window.Dispose();
                    }
                });
            }
            finally
            {
                data.m_Process = process;
                data.tag = tags;
                data.interpreter = names;
            }
        }
    }
}
