using System.Drawing;
using System;
using System.Drawing.Imaging;
using Tesseract;
using System.Text;
using System.Diagnostics;
using System.Security.Permissions;

namespace @void
{
    class RoleThread
    {
        /// <summary>
        /// The engines, converter and last Pix are shared static state with no locking here, so
        /// concurrent calls can overwrite filterThread mid-use.
        /// </summary>
        static object m_ReponseThread = new object();
        private static TesseractEngine _GetterThread;
        private static TesseractEngine m_IndexerThread;
        private static BitmapToPixConverter producerThread;
        private static Pix filterThread;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.Demand)]
        internal static bool InitializeOCR()
        {
            try
            {
                _GetterThread = new TesseractEngine(ReponseQueue.StartFilter(67266), ReponseQueue.StartFilter(67290), EngineMode.TesseractOnly);
                // A second engine keeps the radar settings from affecting general OCR.
                m_IndexerThread = new TesseractEngine(ReponseQueue.StartFilter(67266), ReponseQueue.StartFilter(67290), EngineMode.TesseractOnly);
                m_IndexerThread.SetVariable(ReponseQueue.StartFilter(67300), ReponseQueue.StartFilter(67350));
                m_IndexerThread.SetVariable(ReponseQueue.StartFilter(67388), ReponseQueue.StartFilter(67426));
                m_IndexerThread.SetVariable(ReponseQueue.StartFilter(67450), ReponseQueue.StartFilter(67494));
                m_IndexerThread.SetVariable(ReponseQueue.StartFilter(67524), 1);
                producerThread = new BitmapToPixConverter();
                // Both engines and the converter must exist before InterpretPicture is called.
                return true;
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ReponseQueue.StartFilter(67588));
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(67642), ex);
                return false;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string InterpretPicture(Bitmap bmp, bool isRadar)
        {
            try
            {
                // The converted Pix is kept in a static field and is not disposed here.
                filterThread = producerThread.Convert(bmp);

                if (isRadar)
                {
                    using (Tesseract.Page page = m_IndexerThread.Process(filterThread))
                    {
                        // Radar text is returned only when Tesseract's mean confidence is above
                        // 0.7; otherwise the result is empty.
                        if (page.GetMeanConfidence() > 0.7)
                        {
                            return page.GetText();
                        }
                        return "";
                    }
                }
                else
                {
                    using (Tesseract.Page page = _GetterThread.Process(filterThread))
                    {
                        return page.GetText();
                    }
                }
            }
            catch (Exception ex)
            {
                Trace.WriteLine(ReponseQueue.StartFilter(67672));
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(67732), ex);
                return "";
            }
        }
    }
}
