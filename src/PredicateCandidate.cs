using System;
using System.Diagnostics;

namespace @void
{
    /// <summary>
    /// The program's shared objects and its error sink, which every catch block calls.
    /// </summary>
    static class PredicateCandidate
    {
        internal static TokenPage preferences = new TokenPage();
        // Created before Item, whose constructor subscribes to it.
        internal static Authentication findsDatabase = new Authentication();
        internal static TokenRecord bridgeCandidate = new TokenRecord();
        internal static SpecificationRecord keyBindings = new SpecificationRecord();
        internal static RecordPage poolCandidate = new RecordPage();
        internal static DicPage mapState = new DicPage();
        internal static Item runSessions = new Item();
        internal static Printer m_AlgoCandidate = new Printer();

        /// <summary>
        /// Event argument that TokenPage.OnToolSetDepthsChanged passes on unchanged.
        /// </summary>
        internal class PropertyAttribute : EventArgs
        {
            internal bool m_ValueAttribute;

            internal PropertyAttribute(bool value)
            {
                ConfigurationQueue.VerifyAdvisor();
                m_ValueAttribute = value;
            }
        }

        internal static void LogError(int code, Exception ex)
        {
            LogoutIterator(code.ToString(), ex);
        }

        /// <summary>
        /// Traces the error and adds it to the log pool that the log window lists. Safe from any
        /// thread, and never throws.
        /// </summary>
        internal static void LogoutIterator(string text, Exception ex)
        {
            try
            {
                Trace.WriteLine(text + " " + ex);
                lock (poolCandidate.m_LogEntries)
                {
                    poolCandidate.AddLogEntry(new RecordPage.FieldAttribute(text, ex == null ? text : ex.ToString()));
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Runs all loader tests; returns whether they passed.
        /// </summary>
        internal static bool RunLoaderTests()
        {
            return RoleThread.InitializeOCR();
        }
    }
}
