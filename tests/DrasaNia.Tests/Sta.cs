using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: Xunit.TestCollectionOrderer("DrasaNia.Tests.ProgramOrder", "DrasaNia.Tests")]

namespace DrasaNia.Tests
{
    /// <summary>
    /// Runs WinForms code on one STA thread shared by all tests: Mono's WinForms posts
    /// BackgroundWorker and SynchronizationContext callbacks to the first thread that used it.
    /// </summary>
    static class Sta
    {
        private static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();

        static Sta()
        {
            var thread = new Thread(() => { foreach (var action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        internal static void Run(Action action)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            work.Add(() => { try { action(); } catch (Exception e) { error = e; } finally { done.Set(); } });
            if (!done.Wait(TimeSpan.FromMinutes(2)))
                throw new TimeoutException();
            if (error != null)
                throw new Exception("on the UI thread", error);
        }

        /// <summary>Closes the message boxes that the action shows and returns how many there were.</summary>
        internal static int Answering(Action action)
        {
            int seen = 0;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                {
                    seen++;
                    box.Close();
                }
            };
            timer.Start();
            try { action(); } finally { timer.Dispose(); }
            return seen;
        }
    }
}

namespace DrasaNia.Tests
{
    /// <summary>
    /// The tests share the program's static objects, so they run one class at a time, in a fixed
    /// order. A closed main window leaves its windows subscribed to the shared objects, so the
    /// classes that open one run last.
    /// </summary>
    public class ProgramOrder : Xunit.ITestCollectionOrderer
    {
        private static readonly string[] last = { "HotKeyTests", "StartTests", "MainWindowTests" };

        public System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> OrderTestCollections(System.Collections.Generic.IEnumerable<Xunit.Abstractions.ITestCollection> collections)
        {
            return collections.OrderBy(c => Array.IndexOf(last, c.DisplayName.Split('.').Last())).ThenBy(c => c.DisplayName);
        }
    }
}
