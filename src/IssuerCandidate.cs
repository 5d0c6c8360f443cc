using System;
using System.Drawing;
using System.Threading;

namespace @void
{
    /// <summary>
    /// The screenshot thread that WorkerRecord starts.
    /// </summary>
    static class IssuerCandidate
    {
        internal static volatile bool _BaseCandidate;
        internal static volatile bool m_AttrCandidate;

        /// <summary>
        /// While Screenshot_Enable is on, takes the game window's picture every
        /// Screenshot_AutoDelay seconds and saves it under the success folder's year, month and
        /// day subfolders, as PNG or as JPEG at Screenshot_JpegQuality. With no game window a pass
        /// saves nothing. While off, the loop idles so that turning it on later works.
        /// </summary>
        internal static void RemoveIterator()
        {
            while (!_BaseCandidate)
            {
                if (PredicateCandidate.importerCandidate.Screenshot_Enable)
                {
                    try
                    {
                        Bitmap image = RequestThread.ReadQueue();
                        if (image != null)
                        {
                            string folder = PredicateCandidate.importerCandidate.Image_SuccessFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                            DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152));
                            string name = PredicateCandidate.bridgeCandidate.GetUserId() + ReponseQueue.StartFilter(70160) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166));
                            if (PredicateCandidate.importerCandidate.Screenshot_IsPng)
                                RequestThread.InsertMock(folder, name, image);
                            else
                                RequestThread.SearchMock(folder, name, image, PredicateCandidate.importerCandidate.Screenshot_JpegQuality);
                            image.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        PredicateCandidate.CollectIterator(800, ex);
                    }

                    // The delay in 50 ms slices less the one slice always slept below, so a stop
                    // is seen within 50 ms.
                    for (int i = 1; i < PredicateCandidate.importerCandidate.Screenshot_AutoDelay * 20; i++)
                    {
                        if (!_BaseCandidate)
                            Thread.Sleep(50);
                    }
                }
                if (!_BaseCandidate)
                    Thread.Sleep(50);
            }
            m_AttrCandidate = true;
        }
    }
}
