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
        internal static TraceSource programTrace = new TraceSource("DrasaNia", SourceLevels.All);
        internal static TraceSource storeTrace = new TraceSource("DrasaNia.Store", SourceLevels.All);
        internal static TraceSource readerTrace = new TraceSource("DrasaNia.Reader", SourceLevels.All);
        internal static FacadeThread mainWindow;
        internal static bool logOutRequested;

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
                window.AppendTrace(message);
                window.Refresh();
            }

            public override void WriteLine(string message)
            {
                window.AppendTraceLine(message);
                window.Refresh();
            }
        }

        /// <summary>
        /// Runs the start-up checks in the order of their codes; false when one fails. Mutex is
        /// kept for the program's life.
        /// </summary>
        internal static bool RunStartupChecks(string[] args, out Mutex mutex)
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
                PredicateCandidate.preferences.Load();
                if (!ProducerHelper.CheckLibraries() || !ProducerHelper.CheckArguments(args)
                    || !ProducerHelper.CheckSingleInstance(out mutex) || !ProducerHelper.CheckSqlInstance()
                    || !ProducerHelper.CheckVersionHistory(Assembly.GetExecutingAssembly().GetName().Version)
                    || !ProducerHelper.CheckDatabase())
                    return false;
                // Shows no message of its own: the program goes on without OCR.
                if (!ProducerHelper.CheckLoaders())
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
        internal static void RunLoginAndMainWindow(Action<Form> setMainForm)
        {
            logOutRequested = false;
            using (var login = new SerializerThread())
            {
                if (login.ShowDialog() != DialogResult.OK)
                    return;
            }
            mainWindow = new FacadeThread();
            setMainForm(mainWindow);
            var workers = new WorkerRecord();
            workers.StartThreads();
            Application.Run(mainWindow);
            workers.StopThreads();
            PredicateCandidate.preferences.Save();
            if (logOutRequested)
                Application.Restart();
        }
    }
}
