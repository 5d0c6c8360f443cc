using System.Collections.ObjectModel;
using Microsoft.VisualBasic.ApplicationServices;

namespace @void
{
    /// <summary>
    /// Runs the application through the VB framework so only one copy runs per session; later
    /// launches are passed to this instance.
    /// </summary>
    class CallbackParser : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {
        private ReadOnlyCollection<string> commandLine;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CallbackParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            // Must be set before Run so that a second launch is routed to OnStartupNextInstance
            // instead of starting a new process.
            this.IsSingleInstance = true;
        }

        // 第一次打开程序实例时执行
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override bool OnStartup(StartupEventArgs eventArgs)
        {
            StartProgram();
            commandLine = eventArgs.CommandLine;
            // Returning false tells the framework not to continue with a normal startup, so no
            // main form is created from here.
            return false;
        }

        // 重复打开时执行
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void OnStartupNextInstance(StartupNextInstanceEventArgs eventArgs)
        {
            // Calling the base keeps the default behaviour for a repeat launch before its command
            // line replaces the stored one.
            base.OnStartupNextInstance(eventArgs);

            // 传递命令行参数
            commandLine = eventArgs.CommandLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartProgram()
        {
            System.Threading.Mutex mutex;
            if (ClientCandidate.RunStartupChecks(System.Linq.Enumerable.ToArray(CommandLineArgs), out mutex))
                ClientCandidate.RunLoginAndMainWindow(form => MainForm = form);
            System.GC.KeepAlive(mutex);
        }
    }
}
