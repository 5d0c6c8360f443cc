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
        internal static volatile bool stopScreenshots;
        internal static volatile bool screenshotsStopped;

        /// <summary>
        /// While Screenshot_Enable is on, takes the game window's picture every
        /// Screenshot_AutoDelay seconds and saves it under the success folder's year, month and
        /// day subfolders, as PNG or as JPEG at Screenshot_JpegQuality. With no game window a pass
        /// saves nothing. While off, the loop idles so that turning it on later works.
        /// </summary>
        internal static void RunScreenshotLoop()
        {
            while (!stopScreenshots)
            {
                if (PredicateCandidate.preferences.Screenshot_Enable)
                {
                    try
                    {
                        Bitmap image = RequestThread.CaptureGameWindow();
                        if (image != null)
                        {
                            string folder = PredicateCandidate.preferences.Image_SuccessFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                            DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152));
                            string name = PredicateCandidate.bridgeCandidate.GetUserId() + ReponseQueue.StartFilter(70160) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166));
                            if (PredicateCandidate.preferences.Screenshot_IsPng)
                                RequestThread.SavePng(folder, name, image);
                            else
                                RequestThread.SaveJpeg(folder, name, image, PredicateCandidate.preferences.Screenshot_JpegQuality);
                            image.Dispose();
                        }
                    }
                    catch (Exception ex)
                    {
                        PredicateCandidate.LogError(800, ex);
                    }

                    // The delay in 50 ms slices less the one slice always slept below, so a stop
                    // is seen within 50 ms.
                    for (int i = 1; i < PredicateCandidate.preferences.Screenshot_AutoDelay * 20; i++)
                    {
                        if (!stopScreenshots)
                            Thread.Sleep(50);
                    }
                }
                if (!stopScreenshots)
                    Thread.Sleep(50);
            }
            screenshotsStopped = true;
        }
    }
}
