using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// The program's start: its trace sources, the running main window and the log-out flag.
    /// </summary>
    static class ClientCandidate
    {
        internal static TraceSource m_PrinterCandidate = new TraceSource("DrasaNia", SourceLevels.All);
        internal static TraceSource objectCandidate = new TraceSource("DrasaNia.Store", SourceLevels.All);
        internal static TraceSource _ComposerCandidate = new TraceSource("DrasaNia.Reader", SourceLevels.All);
        internal static FacadeThread configurationCandidate;
        internal static bool m_StatusCandidate;

        [STAThread]
        internal static void Main(string[] args)
        {
            new CallbackParser().Run(args);
        }

        /// <summary>
        /// Hands the checks' trace output to the start-up window while they run.
        /// </summary>
        private class StartupListener : TraceListener
        {
            private readonly CustomerParser window;

            internal StartupListener(CustomerParser window)
            {
                this.window = window;
            }

            public override void Write(string message)
            {
                window.CollectIdentifier(message);
                window.Refresh();
            }

            public override void WriteLine(string message)
            {
                window.CallIdentifier(message);
                window.Refresh();
            }
        }

        /// <summary>
        /// Runs the start-up checks in the order of their codes; false when one fails. Mutex is
        /// kept for the program's life.
        /// </summary>
        internal static bool StartIterator(string[] args, out Mutex mutex)
        {
            mutex = null;
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            var window = new CustomerParser();
            var listener = new StartupListener(window);
            window.Show();
            Trace.Listeners.Add(listener);
            try
            {
                PredicateCandidate.poolCandidate.m_Clock.Start();
                PredicateCandidate.importerCandidate.Load();
                if (!ProducerHelper.CalcAttribute() || !ProducerHelper.ViewAttribute(args)
                    || !ProducerHelper.RestartAttribute(out mutex) || !ProducerHelper.VerifyAttribute()
                    || !ProducerHelper.FindAttribute(Assembly.GetExecutingAssembly().GetName().Version)
                    || !ProducerHelper.ManageAttribute())
                    return false;
                // Shows no message of its own: the program goes on without OCR.
                if (!ProducerHelper.ExcludeAttribute())
                    Trace.WriteLine("OCR unavailable");
                return true;
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                window.Close();
            }
        }

        /// <summary>
        /// Login, then the main window until it closes; after a log-out the program starts afresh.
        /// </summary>
        internal static void RunIterator(Action<Form> setMainForm)
        {
            m_StatusCandidate = false;
            using (var login = new SerializerThread())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            configurationCandidate = new FacadeThread();
            setMainForm(configurationCandidate);
            var workers = new WorkerRecord();
            workers.StartThreads();
            Application.Run(configurationCandidate);
            workers.StopThreads();
            PredicateCandidate.importerCandidate.Save();
            if (m_StatusCandidate)
                Application.Restart();
        }
    }
}
