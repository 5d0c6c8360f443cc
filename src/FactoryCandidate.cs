using System;
using System.Threading;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// The hot-key thread that WorkerRecord starts when hot keys are on. About every 50 ms it reads
    /// the keys pressed since its last pass. While Settings waits for a key, the key goes into the
    /// chosen binding; otherwise a key equal to a binding runs that binding's action in the main
    /// window, whose actions re-post themselves to its UI thread. The seventh binding runs nothing.
    /// </summary>
    static class FactoryCandidate
    {
        internal static volatile bool stopHotKeys;
        internal static volatile bool hotKeysStopped;

        internal static void RunHotKeyLoop()
        {
            try
            {
                SpecificationRecord bindings = PredicateCandidate.keyBindings;
                while (!stopHotKeys)
                {
                    foreach (Keys key in KeySource.ReadKeys())
                    {
                        if (bindings.GetBindingToFill() != 0)
                            bindings.FillChosenBinding(key);
                        else if (key == bindings.GetOreDropKey())
                            ClientCandidate.mainWindow.RecordOreDrop();
                        else if (key == bindings.GetEnemyDropKey())
                            ClientCandidate.mainWindow.RecordEnmDrop();
                        else if (key == bindings.GetTreasureDropKey())
                            ClientCandidate.mainWindow.RecordTreDrop();
                        else if (key == bindings.GetCaptureKey())
                            ClientCandidate.mainWindow.CaptureFind();
                        else if (key == bindings.GetClaimTimerKey())
                            ClientCandidate.mainWindow.GetMock();
                        else if (key == bindings.GetRunUpdateKey())
                            ClientCandidate.mainWindow.UpdateSessionTime();
                    }
                    Thread.Sleep(50);
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(810, ex);
            }
            finally
            {
                // Set in finally, so StopThreads learns the loop has ended even after an error.
                hotKeysStopped = true;
            }
        }
    }
}
