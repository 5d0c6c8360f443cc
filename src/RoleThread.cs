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
        /// concurrent calls can overwrite m_LastPix mid-use.
        /// </summary>
        static object m_ReponseThread = new object();
        private static TesseractEngine m_TextEngine;
        private static TesseractEngine m_RadarEngine;
        private static BitmapToPixConverter m_PixConverter;
        private static Pix m_LastPix;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [SecurityPermission(SecurityAction.Demand)]
        internal static bool InitializeOCR()
        {
            try
            {
                m_TextEngine = new TesseractEngine(ReponseQueue.StartFilter(67266), ReponseQueue.StartFilter(67290), EngineMode.TesseractOnly);
                // A second engine keeps the radar settings from affecting general OCR.
                m_RadarEngine = new TesseractEngine(ReponseQueue.StartFilter(67266), ReponseQueue.StartFilter(67290), EngineMode.TesseractOnly);
                m_RadarEngine.SetVariable(ReponseQueue.StartFilter(67300), ReponseQueue.StartFilter(67350));
                m_RadarEngine.SetVariable(ReponseQueue.StartFilter(67388), ReponseQueue.StartFilter(67426));
                m_RadarEngine.SetVariable(ReponseQueue.StartFilter(67450), ReponseQueue.StartFilter(67494));
                m_RadarEngine.SetVariable(ReponseQueue.StartFilter(67524), 1);
                m_PixConverter = new BitmapToPixConverter();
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
                m_LastPix = m_PixConverter.Convert(bmp);

                if (isRadar)
                {
                    using (Tesseract.Page page = m_RadarEngine.Process(m_LastPix))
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
                    using (Tesseract.Page page = m_TextEngine.Process(m_LastPix))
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
