/*
 * Runs a background loop that finds a target window, captures it, and reads up to three things
 * from each frame. It reads a position as text from the two halves of a configured region. It
 * locates a drop panel by template matching and compares its button row and state with remembered
 * values. It locates a claim panel and hands it to ValHelper.ReadClaim. Each pass is timed stage
 * by stage with LapMilliseconds, padded with 50 ms sleeps toward Auto_SampleFrequencyMs, and
 * summarised as min, average and max about once a minute; other threads get frame copies through a
 * lock-guarded request flag.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using DrasaNia.Properties;
using static System.Math;
using static System.Threading.Thread;

// ReSharper disable InconsistentNaming
namespace @void
{
    internal partial class BroadcasterHelper
    {
        /// <summary>
        /// One lock guards both m_SharedFrame and m_FrameRequested. Each accessor below takes it
        /// for a single read or write of one of the two fields.
        /// </summary>
        private static readonly object m_FrameLock = new object();
        /// <summary>
        /// The capture loop reads this before each pass, before each stage and before each 50 ms
        /// sleep. Setting it true finishes the stage under way, skips the rest of the pass and ends
        /// the loop.
        /// </summary>
        internal static bool m_StopRequested;
        /// <summary>
        /// Set true in the loop's finally block, whether the loop ended on request or on an
        /// exception outside the per-pass catch. True therefore means the capture thread has left
        /// RunCaptureLoop.
        /// </summary>
        internal static bool m_CaptureLoopEnded;
        internal static Bitmap _SpecificationHelper = new Bitmap(10, 10);
        internal static Bitmap propertyHelper = new Bitmap(10, 10);
        internal static Bitmap _ContainerHelper = new Bitmap(10, 10);
        internal static Bitmap _ProcHelper = new Bitmap(10, 10);
        internal static Bitmap m_RegThread = new Bitmap(10, 10);
        internal static Bitmap _PageThread = new Bitmap(10, 10);
        internal static Bitmap recordThread = new Bitmap(10, 10);
        internal static Bitmap m_HelperThread = new Bitmap(10, 10);
        internal static Bitmap _ThreadThread = new Bitmap(10, 10);
        internal static Bitmap candidateThread = new Bitmap(10, 10);
        internal static Bitmap _ParserThread = new Bitmap(10, 10);
        internal static Bitmap attributeThread = new Bitmap(10, 10);
        internal static string queueThread = "";
        /// <summary>
        /// Gives the size of the initial shared frame. GetSharedFrame therefore returns a blank 380
        /// by 550 bitmap until a requested frame has been stored.
        /// </summary>
        private static Point m_FrameStartSize = new Point(380, 550);
        /// <summary>
        /// Latest frame copy handed to other threads. The loop replaces it only when a frame was
        /// requested.
        /// </summary>
        private static Bitmap m_SharedFrame = new Bitmap(m_FrameStartSize.X, m_FrameStartSize.Y);
        /// <summary>
        /// A consumer sets this to ask for a frame. The loop clears it right after storing a copy,
        /// so one request yields one stored frame.
        /// </summary>
        private static bool m_FrameRequested;
        /// <summary>
        /// Button state read at the drop panel in an earlier pass. It persists between passes so
        /// the loop can test the current frame against it and re-read the buttons only when it no
        /// longer matches. Side.None forces a full re-read.
        /// </summary>
        private static Side m_ButtonState = Side.None;
        /// <summary>
        /// Reset to m_NotFound whenever the position stage fails or its region does not fit inside
        /// the frame.
        /// </summary>
        private static Point m_LastAnchor = new Point(-1, -1);
        /// <summary>
        /// Sentinel for a template that was not found. It is compared with FindTemplate results and
        /// used as the starting value of the drop and claim points in each pass.
        /// </summary>
        private static Point m_NotFound = new Point(-1, -1);

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BroadcasterHelper()
        {
            // Runs once, before the first access to any static member.
            // ConfigurationQueue.VerifyAdvisor is therefore called before the capture loop or the
            // frame accessors are first used.
            ConfigurationQueue.VerifyAdvisor();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BroadcasterHelper()
        {
            // Each instance construction calls the same ConfigurationQueue.VerifyAdvisor check
            // that the static constructor does.
            ConfigurationQueue.VerifyAdvisor();
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Bitmap GetSharedFrame()
        {
            // Returns the stored reference itself, not a copy, so every caller shares one Bitmap
            // object. The lock only orders this read against SetSharedFrame.
            lock (m_FrameLock) return m_SharedFrame;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetSharedFrame(Bitmap frame)
        {
            lock (m_FrameLock)
            {
                // Only swaps the reference. The loop passes a fresh clone here, which stays valid
                // after the pass disposes its own frame.
                m_SharedFrame = frame;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsFrameRequested()
        {
            // The loop polls this once per pass, after a capture.
            lock (m_FrameLock) return m_FrameRequested;
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void SetFrameRequested(bool requested)
        {
            lock (m_FrameLock)
            {
                // The loop sets this false only after SetSharedFrame. So once a consumer sees
                // false after making its request, the new frame is already stored.
                m_FrameRequested = requested;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int LapMilliseconds(long now, ref long checkpoint)
        {
            // Returns the milliseconds since the previous checkpoint and moves the checkpoint to
            // now, so successive calls split one stopwatch into stage times. Example: checkpoint 0
            // and now 37 return 37 and set the checkpoint to 37; a later now of 52 returns 15. The
            // difference is cast to int.
            int elapsed = (int) (now - checkpoint);
            checkpoint = now;
            return elapsed;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void RunCaptureLoop()
        {
            // The outer try catches failures outside the per-pass try, such as the start trace,
            // and ends the loop. The finally block runs on every exit.
            try
            {
                // Per-pass stage times in ms, reset to 0 at the start of each pass. A stage that
                // is skipped therefore contributes 0 to the statistics.
                var passMs = 0;
                var lookupMs = 0;
                var captureMs = 0;
                var positionMs = 0;
                var dropsMs = 0;
                var claimsMs = 0;
                var push = 0;
                // Each flag remembers whether the last trace for its stage said found. Found and
                // lost events are therefore traced only when the result changes, not on every
                // pass.
                var claimFound = false;
                var positionRead = false;
                var dropFound = false;
                // Running minimum, maximum, total and count since the last summary. Minimums start
                // at int.MaxValue and maximums at 0, so the first pass sets both.
                var passMin = int.MaxValue;
                var lookupMin = int.MaxValue;
                var captureMin = int.MaxValue;
                var positionMin = int.MaxValue;
                var dropsMin = int.MaxValue;
                var claimsMin = int.MaxValue;
                var pushMin = int.MaxValue;
                var passMax = 0;
                var lookupMax = 0;
                var captureMax = 0;
                var positionMax = 0;
                var dropsMax = 0;
                var claimsMax = 0;
                var pushMax = 0;
                var passTotal = 0;
                var lookupTotal = 0;
                var captureTotal = 0;
                var positionTotal = 0;
                var dropsTotal = 0;
                var claimsTotal = 0;
                var pushTotal = 0;
                var passCount = 0;
                ClientCandidate.readerTrace.TraceEvent(TraceEventType.Start, 0,
                    DateTime.Now + ReponseQueue.StartFilter(65026));
                // Measures the time since the loop started or since the last summary, and gates
                // the per-minute summary.
                var statsWatch = new Stopwatch();
                statsWatch.Start();

                // Last known panel positions, kept across passes. They start at the origin, so the
                // first pass checks the origin and then falls back to a full search.
                var dropAnchor = new Point(0, 0);
                var claimAnchor = new Point(0, 0);
                // Times a single pass. It is restarted at the start of each pass, so every pass
                // starts from zero, also after a pass that failed.
                var passWatch = new Stopwatch();
                // Stage boundary for LapMilliseconds on passWatch, set back to 0 at the start of
                // each pass.
                long checkpoint = 0;
                var _StoreThread = new Stopwatch();
                _StoreThread.Start();
                var _HandlerThread = new Stopwatch();
                _HandlerThread.Start();
                // A stop requested during a pass lets the current stage finish. The remaining
                // stages then see the flag and are skipped, and this test ends the loop.
                while (!m_StopRequested)
                {
                    // Any exception in a pass, including a failed title parse, is caught below,
                    // and the loop keeps running.
                    try
                    {
                        passMs = 0;
                        lookupMs = 0;
                        captureMs = 0;
                        positionMs = 0;
                        dropsMs = 0;
                        claimsMs = 0;
                        push = 0;
                        // Restarting the watch and zeroing checkpoint make the first lap,
                        // lookupMs, measure from the start of this pass.
                        passWatch.Restart();
                        checkpoint = 0;
                        // A zero handle skips the whole pass body except timing and sleeping. In
                        // that case no stage reports a value and the found flags keep their
                        // previous values.
                        var windowHandle = RequestThread.FindProcessWindow(ReponseQueue.StartFilter(65094));
                        if (windowHandle != IntPtr.Zero)
                        {
                            // When enabled and the window title holds both markers, the text
                            // between the first '[' and the next ']' is taken, stripped of the
                            // markers, and passed to SwitchToTitleServer. The title must contain a '[' and a
                            // later ']'. Otherwise IndexOf returns -1 and Substring or Remove
                            // throws, which the per-pass catch logs.
                            if (PredicateCandidate.poolCandidate.startupComplete &&
                                RequestThread.m_WindowTitle.Contains(ReponseQueue.StartFilter(56918)) &&
                                RequestThread.m_WindowTitle.Contains(ReponseQueue.StartFilter(62962)))
                            {
                                var titleTail = RequestThread.m_WindowTitle.Substring(RequestThread.m_WindowTitle
                                    .IndexOf('['));
                                // Example: title "Name [abc] x" gives titleTail "[abc] x". Remove
                                // at the first ']' leaves "[abc", and the three Replace calls then
                                // delete their fragments before the name is looked up.
                                SwitchToTitleServer(titleTail.Remove(titleTail.IndexOf(']')).Replace(ReponseQueue.StartFilter(40618),
                                        "")
                                    .Replace(ReponseQueue.StartFilter(56918), "")
                                    .Replace(ReponseQueue.StartFilter(62962), ""));
                            }

                            // lookupMs covers the window lookup and the title check.
                            lookupMs = LapMilliseconds(passWatch.ElapsedMilliseconds,
                                ref checkpoint);
                            // Capture and all stages run only when GetSubRange is nonzero.
                            // SwitchToTitleServer above may just have changed that value.
                            if (PredicateCandidate.bridgeCandidate.GetSubRange() != 0)
                            {
                                // Placeholder 1 by 1 bitmap. If no capture happens it stays in
                                // place, its height of 1 fails the check below, all stages are
                                // skipped and it is disposed at the end of the pass.
                                var frame = new Bitmap(1, 1);
                                // A capture is taken only when at least one stage or
                                // GetAlwaysCapture is on and no stop was requested.
                                if (PredicateCandidate.preferences.Auto_Position
                                    || PredicateCandidate.preferences.Auto_Drops
                                    || PredicateCandidate.preferences.Auto_Claims
                                    || PredicateCandidate.preferences.GetAlwaysCapture())
                                    if (!m_StopRequested)
                                    {
                                        frame.Dispose();
                                        frame = RequestThread.CaptureWindow(windowHandle);
                                        captureMs = LapMilliseconds(passWatch.ElapsedMilliseconds,
                                            ref checkpoint);
                                        // Checked only after a capture. A request made during a
                                        // pass is served by the next captured frame, and if no
                                        // capture happens the request stays pending.
                                        if (IsFrameRequested())
                                        {
                                            // A clone is stored rather than frame itself, because
                                            // frame is disposed at the end of this pass.
                                            SetSharedFrame(frame.Clone(
                                                new Rectangle(0, 0, frame.Width,
                                                    frame.Height),
                                                frame.PixelFormat));
                                            SetFrameRequested(false);
                                        }
                                    }

                                // Frames 50 pixels high or less skip all three stages.
                                if (frame.Height > 50)
                                {
                                    if (!m_StopRequested)
                                    {
                                        // doneSomething starts false. When Auto_Position is off or
                                        // the read fails, SmoothFirstValue still receives 0 for
                                        // this pass.
                                        var doneSomething = false;
                                        if (PredicateCandidate.preferences.Auto_Position)
                                        {
                                            // Strict bounds test: the region must end inside the
                                            // frame on both axes. Example: X 100 and width 60 pass
                                            // for a frame 161 wide (160 < 161) but fail for one
                                            // 160 wide.
                                            if (PredicateCandidate.preferences.GetPositionRegionX() +
                                                PredicateCandidate.preferences.GetPositionRegionWidth() <
                                                frame.Width
                                                && PredicateCandidate.preferences.GetPositionRegionY() +
                                                PredicateCandidate.preferences.GetPositionRegionHeight() <
                                                frame.Height)
                                            {
                                                var xText = "";
                                                var yText = "";
                                                var yRaw = "";
                                                var xRaw = "";
                                                // Top half of the region, used for x. Width is at
                                                // least 1 and height is Max(h, 2) / 2, so h = 31
                                                // gives a 15-pixel strip starting at Y.
                                                var xradarImage = frame.Clone(
                                                    new Rectangle(
                                                        PredicateCandidate.preferences
                                                            .GetPositionRegionX(),
                                                        PredicateCandidate.preferences
                                                            .GetPositionRegionY(),
                                                        Max(
                                                            PredicateCandidate.preferences
                                                                .GetPositionRegionWidth(),
                                                            1),
                                                        Max(
                                                            PredicateCandidate.preferences
                                                                .GetPositionRegionHeight(),
                                                            2) / 2), frame.PixelFormat);
                                                // Bottom half, used for y, starting at Y + h / 2
                                                // with the same height. With h = 31 it spans rows
                                                // Y+15 to Y+29, so the region's last row is not
                                                // read.
                                                var yradarImage = frame.Clone(
                                                    new Rectangle(
                                                        PredicateCandidate.preferences
                                                            .GetPositionRegionX(),
                                                        PredicateCandidate.preferences
                                                            .GetPositionRegionY() +
                                                        PredicateCandidate.preferences
                                                            .GetPositionRegionHeight() / 2,
                                                        Max(
                                                            PredicateCandidate.preferences
                                                                .GetPositionRegionWidth(),
                                                            1),
                                                        Max(
                                                            PredicateCandidate.preferences
                                                                .GetPositionRegionHeight(),
                                                            2) / 2), frame.PixelFormat);
                                                // First round on each crop: SuppressColour with 5,
                                                // StretchLevels with 25, ApplyGamma with 1.3. The
                                                // result is then written back into the crop as gray
                                                // pixels.
                                                var xradarIntArray = RequestThread.GetArgbPixels(xradarImage);
                                                var yradarIntArray = RequestThread.GetArgbPixels(yradarImage);
                                                var xprocArray1 = RequestThread.SuppressColour(xradarIntArray, 5);
                                                var yprocArray1 = RequestThread.SuppressColour(yradarIntArray, 5);
                                                xprocArray1 = RequestThread.StretchLevels(xprocArray1, 25);
                                                var yprocArray = RequestThread.StretchLevels(yprocArray1, 25);
                                                xprocArray1 = RequestThread.ApplyGamma(xprocArray1, 1.3f);
                                                var yprocArray2 = RequestThread.ApplyGamma(yprocArray, 1.3f);
                                                RequestThread.SetGrayPixels(xprocArray1, xradarImage);
                                                RequestThread.SetGrayPixels(yprocArray2, yradarImage);
                                                // Keeps the unscaled crops, because ScaleImage's
                                                // results replace xradarImage and yradarImage and
                                                // the crops must still be disposed.
                                                var xcrop = xradarImage;
                                                var ycrop = yradarImage;
                                                // Second round on the 4x scaled images:
                                                // SuppressColour with 1, then ApplyGamma with 1.7
                                                // before StretchLevels with 400. This is the reverse
                                                // order of the first round. The result is written
                                                // back before text recognition.
                                                xradarImage = RequestThread.ScaleImage(xradarImage, 4);
                                                yradarImage = RequestThread.ScaleImage(yradarImage, 4);
                                                var xradarIntArray2 = RequestThread.GetArgbPixels(xradarImage);
                                                yradarIntArray = RequestThread.GetArgbPixels(yradarImage);
                                                xprocArray1 = RequestThread.SuppressColour(xradarIntArray2, 1);
                                                var yprocArray3 = RequestThread.SuppressColour(yradarIntArray, 1);
                                                xprocArray1 = RequestThread.ApplyGamma(xprocArray1, 1.7f);
                                                var yprocArray4 = RequestThread.ApplyGamma(yprocArray3, 1.7f);
                                                xprocArray1 = RequestThread.StretchLevels(xprocArray1, 400);
                                                var yprocArray5 = RequestThread.StretchLevels(yprocArray4, 400);
                                                RequestThread.SetGrayPixels(xprocArray1, xradarImage);
                                                RequestThread.SetGrayPixels(yprocArray5, yradarImage);
                                                // The raw text is kept, with only one fragment
                                                // removed, in xRaw and yRaw for the trace line.
                                                // xText and yText go on to be cleaned up.
                                                xText = RoleThread.InterpretPicture(xradarImage, true);
                                                xRaw = xText.Replace(ReponseQueue.StartFilter(40618), "");
                                                yText = RoleThread.InterpretPicture(yradarImage, true);
                                                // All four bitmaps are disposed once both
                                                // InterpretPicture calls have returned. Only strings
                                                // are used after this point.
                                                foreach (var used in new[] { xcrop, ycrop, xradarImage, yradarImage }) used.Dispose();
                                                yRaw = yText.Replace(ReponseQueue.StartFilter(40618), "");
                                                // These replacements rewrite fragments before the
                                                // prefix test. x and y use different pairs, so they
                                                // are tested against different prefixes below.
                                                xText = xText.Replace(ReponseQueue.StartFilter(8840),
                                                        ReponseQueue.StartFilter(0))
                                                    .Replace(ReponseQueue.StartFilter(65114),
                                                        ReponseQueue.StartFilter(65124));
                                                yText = yText.Replace(ReponseQueue.StartFilter(8840),
                                                        ReponseQueue.StartFilter(0))
                                                    .Replace(ReponseQueue.StartFilter(65134),
                                                        ReponseQueue.StartFilter(65144));
                                                // The text must start with one of two prefixes. The
                                                // first form removes 4 characters and the second 3,
                                                // and anything else clears the text so the read
                                                // counts as failed.
                                                if (xText.StartsWith(ReponseQueue.StartFilter(65156)))
                                                    xText = xText.Remove(0, 4).Trim();
                                                else if (xText.StartsWith(ReponseQueue.StartFilter(65124)))
                                                    xText = xText.Remove(0, 3).Trim();
                                                else
                                                    xText = "";
                                                if (yText.StartsWith(ReponseQueue.StartFilter(65144)))
                                                    yText = yText.Remove(0, 4).Trim();
                                                else if (yText.StartsWith(ReponseQueue.StartFilter(65168)))
                                                    yText = yText.Remove(0, 3).Trim();
                                                else
                                                    yText = "";
                                                // Both coordinates must have passed the prefix test.
                                                // Otherwise the position counts as lost for this
                                                // pass.
                                                if (xText != "" && yText != "")
                                                {
                                                    xText = xText.Replace(ReponseQueue.StartFilter(65178),
                                                            ReponseQueue.StartFilter(65124))
                                                        .Replace(ReponseQueue.StartFilter(62902),
                                                            ReponseQueue.StartFilter(146))
                                                        .Replace(ReponseQueue.StartFilter(62908),
                                                            ReponseQueue.StartFilter(158))
                                                        .Replace(ReponseQueue.StartFilter(50094), "")
                                                        .Replace(ReponseQueue.StartFilter(16392), "")
                                                        .Replace(ReponseQueue.StartFilter(8496), "");
                                                    yText = yText.Replace(ReponseQueue.StartFilter(62902),
                                                            ReponseQueue.StartFilter(146))
                                                        .Replace(ReponseQueue.StartFilter(62908),
                                                            ReponseQueue.StartFilter(158))
                                                        .Replace(ReponseQueue.StartFilter(50094), "")
                                                        .Replace(ReponseQueue.StartFilter(16392), "")
                                                        .Replace(ReponseQueue.StartFilter(8496), "");
                                                    // The TryParse results are not checked. Text that
                                                    // does not parse leaves its value at 0, and that 0
                                                    // is still passed to UpdatePosition.
                                                    int.TryParse(xText, out var xval);
                                                    int.TryParse(yText, out var yval);
                                                    PredicateCandidate.bridgeCandidate.UpdatePosition(xval, yval,
                                                        false);
                                                    doneSomething = true;
                                                    if (!positionRead)
                                                    {
                                                        // Traced only on the change from lost to read. It
                                                        // records the parsed values and both raw texts.
                                                        ClientCandidate.readerTrace.TraceEvent(
                                                            TraceEventType.Information
                                                            , 103, DateTime.Now +
                                                                   ReponseQueue.StartFilter(65190)
                                                                   + xval + ReponseQueue.StartFilter(16392) + yval
                                                                   + ReponseQueue.StartFilter(65302)
                                                                   + xRaw +
                                                                   ReponseQueue.StartFilter(65320)
                                                                   + yRaw);
                                                        positionRead = true;
                                                    }
                                                }
                                                else
                                                {
                                                    m_LastAnchor = m_NotFound;
                                                    // The lost event is traced only if the previous
                                                    // trace reported a read, so a run of failed reads
                                                    // produces a single trace.
                                                    if (positionRead)
                                                    {
                                                        ClientCandidate.readerTrace.TraceEvent(
                                                            TraceEventType.Information, 104, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65334)
                                                                                             + xRaw +
                                                                                             ReponseQueue.StartFilter(65320) + yRaw);
                                                        positionRead = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // When the region does not fit inside the frame, the
                                                // anchor is reset and nothing is traced.
                                                // doneSomething stays false.
                                                m_LastAnchor = m_NotFound;
                                            }

                                            // positionMs covers cropping, both image rounds and
                                            // recognition, measured from the end of the capture
                                            // lap.
                                            positionMs = LapMilliseconds(passWatch.ElapsedMilliseconds,
                                                ref checkpoint);
                                        }

                                        // Reports whether this stage succeeded this pass, as 1 or
                                        // 0, to the statistics that GetFirstValue/GetSecondValue/GetThirdValue
                                        // print.
                                        PredicateCandidate.poolCandidate.SmoothFirstValue(
                                            doneSomething ? 1 : 0);
                                    }

                                    // Runs whether the position stage succeeded, failed or was
                                    // skipped. Each stage uses only frame and its own state.
                                    if (!m_StopRequested)
                                    {
                                        var doneSomething = false;
                                        if (PredicateCandidate.preferences.Auto_Drops)
                                        {
                                            var dropPoint = m_NotFound;
                                            // First checks the template only at the remembered
                                            // anchor, passing 15, before any full search. A hit
                                            // keeps the anchor unchanged.
                                            if (RequestThread.TemplateMatchesAt(frame,
                                                Resources.DropAnchorTemplate(), 15, dropAnchor.X,
                                                dropAnchor.Y))
                                            {
                                                // A quick hit is traced only when the panel was not
                                                // found before, so a panel that stays in place gives
                                                // no repeated traces.
                                                dropPoint = dropAnchor;
                                                if (!dropFound)
                                                {
                                                    ClientCandidate.readerTrace.TraceEvent(
                                                        TraceEventType.Information, 202, DateTime.Now +
                                                                                         ReponseQueue.StartFilter(65444)
                                                                                         + dropPoint);
                                                    dropFound = true;
                                                }
                                            }
                                            else
                                            {
                                                // Full-frame search as a fallback. Because & binds
                                                // tighter than ||, a result is traced when the panel
                                                // was not found before or when it lies away from the
                                                // previous anchor.
                                                dropPoint = RequestThread.FindTemplate(frame,
                                                    Resources.DropAnchorTemplate(), 15);
                                                // A search that finds nothing returns m_NotFound,
                                                // which leads to the lost branch below.
                                                if (dropPoint != m_NotFound)
                                                {
                                                    if (!dropFound || dropPoint != dropAnchor & dropFound)
                                                    {
                                                        ClientCandidate.readerTrace.TraceEvent(
                                                            TraceEventType.Information, 202, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65444)
                                                                                             + dropPoint);
                                                        dropFound = true;
                                                    }
                                                }
                                            }

                                            // Only a found point with X above -147 is used. It
                                            // becomes the anchor that the next pass checks first.
                                            if (dropPoint != m_NotFound && dropPoint.X > -147)
                                            {
                                                dropAnchor = dropPoint;
                                                var rereadButtons = false;
                                                // rereadButtons is true when the remembered button state
                                                // no longer matches the frame, or no state is
                                                // remembered. Only then are the button row and state
                                                // re-read. An unchanged state counts as success
                                                // without re-reading.
                                                switch (m_ButtonState)
                                                {
                                                    case Side.None:
                                                        rereadButtons = true;
                                                        break;
                                                    // Each state template is checked at the anchor
                                                    // offset by 19 across and 46 down; for anchor (300,
                                                    // 200) that is (319, 246).
                                                    case Side.Register:
                                                        rereadButtons = !RequestThread.TemplateMatchesAt(frame,
                                                            Resources.RegisterRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46);
                                                        break;
                                                    case Side.Enable:
                                                        rereadButtons = !RequestThread.TemplateMatchesAt(frame,
                                                            Resources.EnableRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46);
                                                        break;
                                                    case Side.Run:
                                                        rereadButtons = !RequestThread.TemplateMatchesAt(frame,
                                                            Resources.RunRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46);
                                                        break;
                                                    case Side.Visit:
                                                        rereadButtons = !RequestThread.TemplateMatchesAt(frame,
                                                            Resources.VisitRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46);
                                                        break;
                                                    case Side.Delete:
                                                        rereadButtons = !RequestThread.TemplateMatchesAt(frame,
                                                            Resources.DeleteRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46);
                                                        break;
                                                }

                                                if (rereadButtons)
                                                {
                                                    // The three button slots lie on one row at anchor
                                                    // offsets -147, -92 and -37 across and 151 down. For
                                                    // anchor (300, 200) they are (153, 351), (208, 351)
                                                    // and (263, 351). Each slot is checked only if every
                                                    // earlier slot matched one of its templates.
                                                    var wasSomethingWrong = false;
                                                    var clickLogin = false;
                                                    var clickSettings = false;
                                                    var clickStop = false;
                                                    // wasSomethingWrong is still false here, so this
                                                    // check always runs. A slot that matches none of its
                                                    // templates ends the reading for this pass.
                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.SetRepository(), 15, dropAnchor.X + -147,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickLogin = true;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.ReflectRepository(), 15, dropAnchor.X + -147,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickLogin = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.CountRepository(), 15, dropAnchor.X + -147 + 55,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickSettings = true;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.RateRepository(), 15, dropAnchor.X + -147 + 55,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickSettings = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    // The third slot accepts three templates. The second
                                                    // and third both leave clickStop false.
                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.CustomizeRepository(), 15, dropAnchor.X + -147 + 110,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickStop = true;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.StopRepository(), 15, dropAnchor.X + -147 + 110,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickStop = false;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.LoginRepository(), 15, dropAnchor.X + -147 + 110,
                                                            dropAnchor.Y + 151))
                                                        {
                                                            clickStop = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    // State before the re-read, kept to detect a change
                                                    // into Enable or Run below.
                                                    var previousState = m_ButtonState;
                                                    // Skipped if any slot failed, which leaves
                                                    // m_ButtonState at its previous value. Otherwise the
                                                    // templates are tried in this order, the first match
                                                    // wins, and no match sets None.
                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.EnableRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46))
                                                        {
                                                            m_ButtonState = Side.Enable;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.VisitRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46))
                                                        {
                                                            m_ButtonState = Side.Visit;
                                                            // Traced each time Visit is read here. That happens
                                                            // only on a re-read, not on every pass while Visit
                                                            // keeps matching.
                                                            ClientCandidate.readerTrace.TraceEvent(
                                                                TraceEventType.Information, 203, DateTime.Now +
                                                                                                 ReponseQueue.StartFilter(65540));
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.RunRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46))
                                                        {
                                                            m_ButtonState = Side.Run;
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.DeleteRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46))
                                                        {
                                                            m_ButtonState = Side.Delete;
                                                            ClientCandidate.readerTrace.TraceEvent(
                                                                TraceEventType.Information, 204, DateTime.Now +
                                                                                                 ReponseQueue.StartFilter(65594));
                                                        }
                                                        else if (RequestThread.TemplateMatchesAt(frame,
                                                            Resources.RegisterRepository(), 15, dropAnchor.X + 19,
                                                            dropAnchor.Y + 46))
                                                        {
                                                            m_ButtonState = Side.Register;
                                                        }
                                                        else
                                                        {
                                                            m_ButtonState = Side.None;
                                                            wasSomethingWrong = true;
                                                        }

                                                    // Drops are recorded only when the state changes
                                                    // from anything else into Enable or Run. A failed
                                                    // read leaves the state unchanged or None, so this
                                                    // fires only after every slot and the state were
                                                    // read. Example: previous Visit, now Run, first slot
                                                    // matched its first template → RecordOreDrop once.
                                                    if (previousState != Side.Enable && previousState != Side.Run)
                                                        if (m_ButtonState == Side.Enable ||
                                                            m_ButtonState == Side.Run)
                                                        {
                                                            if (clickLogin)
                                                                ClientCandidate.mainWindow.RecordOreDrop();
                                                            if (clickSettings)
                                                                ClientCandidate.mainWindow.RecordEnmDrop();
                                                            if (clickStop)
                                                                ClientCandidate.mainWindow.RecordTreDrop();
                                                            // One trace per change, listing the three slot
                                                            // flags.
                                                            ClientCandidate.readerTrace.TraceEvent(
                                                                TraceEventType.Information, 206, DateTime.Now +
                                                                                                 ReponseQueue.StartFilter(65676) +
                                                                                                 (clickLogin
                                                                                                     ? ReponseQueue.StartFilter(158)
                                                                                                     : ReponseQueue.StartFilter(146)) +
                                                                                                 ReponseQueue
                                                                                                     .StartFilter(65742) +
                                                                                                 (clickSettings
                                                                                                     ? ReponseQueue.StartFilter(158)
                                                                                                     : ReponseQueue.StartFilter(146)) +
                                                                                                 ReponseQueue
                                                                                                     .StartFilter(65756) +
                                                                                                 (clickStop
                                                                                                     ? ReponseQueue.StartFilter(158)
                                                                                                     : ReponseQueue.StartFilter(146)));
                                                        }

                                                    // A re-read counts as success only when every slot
                                                    // and the state matched.
                                                    if (!wasSomethingWrong) doneSomething = true;
                                                }
                                                else
                                                {
                                                    doneSomething = true;
                                                }
                                            }
                                            else if (dropFound)
                                            {
                                                // Traced once when the panel disappears after being
                                                // found. The anchor keeps its value for the next
                                                // pass's quick check.
                                                ClientCandidate.readerTrace.TraceEvent(TraceEventType.Information
                                                    , 201, DateTime.Now + ReponseQueue.StartFilter(65770));
                                                dropFound = false;
                                            }

                                            // dropsMs is measured only when Auto_Drops is on;
                                            // otherwise it stays 0.
                                            dropsMs = LapMilliseconds(passWatch.ElapsedMilliseconds,
                                                ref checkpoint);
                                        }

                                        PredicateCandidate.poolCandidate.SmoothSecondValue(
                                            doneSomething ? 1 : 0);
                                    }

                                    if (!m_StopRequested)
                                    {
                                        // Follows the drop stage, but matches IncludeRepository
                                        // with 30 and has no button row.
                                        var doneSomething = false;
                                        if (PredicateCandidate.preferences.Auto_Claims)
                                        {
                                            var claimPoint = m_NotFound;
                                            // Quick check at the remembered claim anchor, before
                                            // the full-frame search.
                                            if (RequestThread.TemplateMatchesAt(frame,
                                                Resources.IncludeRepository(), 30, claimAnchor.X,
                                                claimAnchor.Y))
                                            {
                                                claimPoint = claimAnchor;
                                                if (!claimFound)
                                                {
                                                    ClientCandidate.readerTrace.TraceEvent(
                                                        TraceEventType.Information, 202, DateTime.Now +
                                                                                         ReponseQueue.StartFilter(65840)
                                                                                         + claimPoint);
                                                    claimFound = true;
                                                }
                                            }
                                            else
                                            {
                                                claimPoint = RequestThread.FindTemplate(frame,
                                                    Resources.IncludeRepository(), 30);
                                                if (claimPoint != m_NotFound)
                                                {
                                                    if (!claimFound || claimPoint != claimAnchor & claimFound)
                                                    {
                                                        ClientCandidate.readerTrace.TraceEvent(
                                                            TraceEventType.Information, 302, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65840)
                                                                                             + claimPoint);
                                                        claimFound = true;
                                                    }
                                                }
                                            }

                                            // Every found point is used here, with no extra X
                                            // test.
                                            if (claimPoint != m_NotFound)
                                            {
                                                claimAnchor = claimPoint;
                                                // The anchor and frame are passed to the parser.
                                                // Only a positive claimDepth value counts as a claim.
                                                // The frame is passed as is, not copied.
                                                var page = new Page();
                                                page.claimAnchor = claimAnchor;
                                                page.claimImage = frame;
                                                // The page that ReadClaim returns replaces the local
                                                // one. Its claimDepth, resourceName, sizeIndex and
                                                // timerEnd are what the code below tests and traces.
                                                page = ValHelper.ReadClaim(page);
                                                if (page.claimDepth > 0)
                                                {
                                                    doneSomething = true;
                                                    // The claim is traced only when RecordFind
                                                    // reports it was stored.
                                                    if (ClientCandidate.mainWindow.RecordFind(
                                                        page))
                                                        ClientCandidate.readerTrace.TraceEvent(
                                                            TraceEventType.Information, 303, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65942)
                                                                                             + page.resourceName +
                                                                                             ReponseQueue.StartFilter(66056) + page.sizeIndex +
                                                                                             ReponseQueue.StartFilter(66072) + page.claimDepth +
                                                                                             ReponseQueue.StartFilter(66090) +
                                                                                             (page.timerEnd -
                                                                                              PredicateCandidate.poolCandidate
                                                                                                 .DisablePage()).ToString(
                                                                                                 ReponseQueue.StartFilter(66112)));
                                                }
                                            }
                                            else if (claimFound)
                                            {
                                                // Lost trace on the change from found, as in the
                                                // drop stage.
                                                ClientCandidate.readerTrace.TraceEvent(
                                                    TraceEventType.Information, 301, DateTime.Now +
                                                                                     ReponseQueue.StartFilter(66136));
                                                claimFound = false;
                                            }

                                            claimsMs = LapMilliseconds(passWatch.ElapsedMilliseconds,
                                                ref checkpoint);
                                        }

                                        // Reports 1 only when this pass read a claim with positive
                                        // depth.
                                        PredicateCandidate.poolCandidate.SmoothThirdValue(
                                            doneSomething ? 1 : 0);
                                    }
                                }

                                // The captured frame is disposed here when the pass completes. Any
                                // shared copy is a separate clone.
                                frame.Dispose();
                            }
                        }

                        // Pass time is read before sleeping, so it measures only the work of the
                        // pass.
                        passMs = (int) passWatch.ElapsedMilliseconds;
                        passWatch.Reset();
                        // Timings go to poolCandidate only when Map_ShowPerformaceStats is on. The
                        // summary below is collected either way.
                        if (PredicateCandidate.preferences.Map_ShowPerformaceStats) PredicateCandidate.poolCandidate.SetTimings(passMs, captureMs, positionMs, dropsMs, claimsMs, push);
                        // Integer count of extra 50 ms sleeps. Example: frequency 500 and pass 120
                        // give 380 / 50 = 7, so 50 + 7 × 50 = 400 ms of sleep and about 520 ms per
                        // cycle. A pass longer than the frequency makes this negative, and only
                        // the single 50 ms sleep runs.
                        var remainingSampleWaitAmountMilliseconds =
                            (PredicateCandidate.preferences.Auto_SampleFrequencyMs - passMs) /
                            50;
                        // Each sleep checks the stop flag first. After a stop request the
                        // remaining iterations do nothing and the loop exits promptly.
                        if (!m_StopRequested) Sleep(50);
                        for (var i = 0;
                            i < remainingSampleWaitAmountMilliseconds;
                            i++)
                            if (!m_StopRequested)
                                Sleep(50);

                        // Running statistics since the last summary. They include passes with no
                        // window, whose stage times are 0.
                        if (passMs < passMin) passMin = passMs;
                        if (lookupMs < lookupMin) lookupMin = lookupMs;
                        if (captureMs < captureMin) captureMin = captureMs;
                        if (positionMs < positionMin) positionMin = positionMs;
                        if (dropsMs < dropsMin) dropsMin = dropsMs;
                        if (claimsMs < claimsMin) claimsMin = claimsMs;
                        if (push < pushMin) pushMin = push;
                        if (passMs > passMax) passMax = passMs;
                        if (lookupMs > lookupMax) lookupMax = lookupMs;
                        if (captureMs > captureMax) captureMax = captureMs;
                        if (positionMs > positionMax) positionMax = positionMs;
                        if (dropsMs > dropsMax) dropsMax = dropsMs;
                        if (claimsMs > claimsMax) claimsMax = claimsMs;
                        if (push > pushMax) pushMax = push;
                        // Totals are summed as int and divided by passCount, with integer
                        // division, for the averages in the summary.
                        passTotal += passMs;
                        lookupTotal += lookupMs;
                        captureTotal += captureMs;
                        positionTotal += positionMs;
                        dropsTotal += dropsMs;
                        claimsTotal += claimsMs;
                        pushTotal += push;
                        passCount++;
                        // The summary is written once more than 5 s have passed and the clock
                        // reads second 0, which gives about one summary per minute. Because the
                        // time is sampled once per pass, a pass that skips second 0 delays the
                        // summary by a minute. passCount is at least 1 here, so the averages never
                        // divide by zero.
                        if (statsWatch.ElapsedMilliseconds > 5000)
                        {
                            if (DateTime.Now.Second == 0)
                            {
                                ClientCandidate.readerTrace.TraceEvent(
                                    TraceEventType.Information, 402, DateTime.Now +
                                                                     ReponseQueue.StartFilter(66214) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             lookupMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             lookupTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             lookupMax)) +
                                                                     ReponseQueue.StartFilter(66316) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             captureMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             captureTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             captureMax))
                                                                     + ReponseQueue.StartFilter(66344) +
                                                                     PredicateCandidate.poolCandidate.GetFirstValue() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             positionMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             positionTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             positionMax)) +
                                                                     ReponseQueue.StartFilter(66372) +
                                                                     PredicateCandidate.poolCandidate.GetSecondValue() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             dropsMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             dropsTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             dropsMax)) +
                                                                     ReponseQueue.StartFilter(66396) +
                                                                     PredicateCandidate.poolCandidate.GetThirdValue() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             claimsMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             claimsTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             claimsMax)) +
                                                                     ReponseQueue.StartFilter(66416) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             passMin) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             passTotal / passCount) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             passMax)) +
                                                                     ReponseQueue.StartFilter(66434) +
                                                                     passCount + ReponseQueue.StartFilter(66462));

                                // All statistics restart after a summary, so each summary covers
                                // only the passes since the previous one.
                                statsWatch.Restart();
                                passMin = int.MaxValue;
                                lookupMin = int.MaxValue;
                                captureMin = int.MaxValue;
                                positionMin = int.MaxValue;
                                dropsMin = int.MaxValue;
                                claimsMin = int.MaxValue;
                                pushMin = int.MaxValue;
                                passMax = 0;
                                lookupMax = 0;
                                captureMax = 0;
                                positionMax = 0;
                                dropsMax = 0;
                                claimsMax = 0;
                                pushMax = 0;
                                passTotal = 0;
                                lookupTotal = 0;
                                captureTotal = 0;
                                positionTotal = 0;
                                dropsTotal = 0;
                                claimsTotal = 0;
                                pushTotal = 0;
                                passCount = 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing pass is traced and reported through LogoutIterator, and the
                        // loop then starts the next pass. The found flags, anchors and
                        // m_ButtonState keep their values.
                        ClientCandidate.readerTrace.TraceEvent(TraceEventType.Error, 13,
                            DateTime.Now + ReponseQueue.StartFilter(66478) + ex);
                        PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(66580), ex);
                    }
                }

                // Reached only when m_StopRequested ends the loop normally.
                ClientCandidate.readerTrace.TraceEvent(TraceEventType.Stop, 91,
                    DateTime.Now + ReponseQueue.StartFilter(66652));
            }
            catch (Exception ex)
            {
                // An exception outside the per-pass catch ends the loop for good.
                ClientCandidate.readerTrace.TraceEvent(TraceEventType.Error, 12,
                    DateTime.Now + ReponseQueue.StartFilter(66694) + ex);
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(66770), ex);
            }
            finally
            {
                ClientCandidate.readerTrace.TraceEvent(TraceEventType.Stop, 90,
                    DateTime.Now + ReponseQueue.StartFilter(66862));
                // Set last, after the stop trace. A waiter that sees true knows no further passes
                // will run.
                m_CaptureLoopEnded = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SwitchToTitleServer(string server)
        {
            // One server string is replaced by another before the lookup.
            if (server == ReponseQueue.StartFilter(66928)) server = ReponseQueue.StartFilter(48824);
            // Linear search for the name. Nothing changes when no name matches or when the match
            // is already the current sub-range. With duplicate names, each later duplicate
            // compares against the value just set, so the last matching index wins. Example: names
            // [A, B, B], current 0 and server B switch to 1 and then to 2.
            for (var i = 0;
                i < PredicateCandidate.findsDatabase.regionNames.Length;
                i++)
                if (server == PredicateCandidate.findsDatabase.regionNames[i]
                    && i != PredicateCandidate.bridgeCandidate.GetSubRange())
                {
                    // Traced before the switch, with one of two suffixes depending on
                    // GetFollowGame.
                    ClientCandidate.readerTrace.TraceEvent(TraceEventType.Information,
                        401, DateTime.Now + ReponseQueue.StartFilter(66942)
                                          + server
                                          + (PredicateCandidate.mapState.GetFollowGame()
                                              ? ReponseQueue.StartFilter(67134)
                                              : ReponseQueue.StartFilter(67074)));
                    PredicateCandidate.bridgeCandidate.ChangeSubRange(i);
                    // Region and zoom follow only when GetFollowGame is true. The zoom is set from
                    // GetDragDistance only when the new sub-range is nonzero.
                    if (PredicateCandidate.mapState.GetFollowGame())
                    {
                        PredicateCandidate.mapState.ChangeRegion(i);
                        if (PredicateCandidate.bridgeCandidate.GetSubRange() != 0)
                            PredicateCandidate.mapState.ChangePlayerZoom((float) PredicateCandidate
                                .bridgeCandidate.GetDragDistance());
                    }
                }
        }

        internal delegate void CollectionAttribute();
    }
}
