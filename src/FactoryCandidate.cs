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
        internal static volatile bool _ModelCandidate;
        internal static volatile bool m_ExpressionCandidate;

        internal static void CalcIterator()
        {
            try
            {
                SpecificationRecord bindings = PredicateCandidate.readerCandidate;
                while (!_ModelCandidate)
                {
                    foreach (Keys key in KeySource.ReadKeys())
                    {
                        if (bindings.RestartParser() != 0)
                            bindings.CalcParser(key);
                        else if (key == bindings.ManageParser())
                            ClientCandidate.configurationCandidate.RecordOreDrop();
                        else if (key == bindings.PrintParser())
                            ClientCandidate.configurationCandidate.RecordEnmDrop();
                        else if (key == bindings.ResolveAttribute())
                            ClientCandidate.configurationCandidate.RecordTreDrop();
                        else if (key == bindings.UpdateAttribute())
                            ClientCandidate.configurationCandidate.CaptureFind();
                        else if (key == bindings.PopAttribute())
                            ClientCandidate.configurationCandidate.GetMock();
                        else if (key == bindings.AssetAttribute())
                            ClientCandidate.configurationCandidate.UpdateSessionTime();
                    }
                    Thread.Sleep(50);
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(810, ex);
            }
            finally
            {
                // Set in finally, so StopThreads learns the loop has ended even after an error.
                m_ExpressionCandidate = true;
            }
        }
    }
}
