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
        /// Lock object for the shared frame bitmap and its flag. Both are read and written through
        /// the accessors below, because other threads may touch them while the capture loop runs.
        /// </summary>
        private static readonly object initializerHelper = new object();
        internal static bool singletonHelper;
        internal static bool m_StructHelper;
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
        private static Point mockThread = new Point(380, 550);
        /// <summary>
        /// The most recent full frame copy handed out to other code, and its starting size. It is
        /// replaced, never resized, so readers must not keep it across calls.
        /// </summary>
        private static Bitmap m_IteratorThread = new Bitmap(mockThread.X, mockThread.Y);
        /// <summary>
        /// When true, the next captured frame is copied into the shared bitmap and the flag is
        /// cleared. This lets a frame be requested once instead of copying on every pass.
        /// </summary>
        private static bool m_IdentifierThread;
        /// <summary>
        /// The last button state seen at the offset (+19, +46) from the drop anchor. A pass
        /// compares against it, so the notice fires on a change of state rather than on every
        /// frame.
        /// </summary>
        private static Side invocationThread = Side.None;
        /// <summary>
        /// Last position found for the drop or claim template. (-1, -1) means none.
        /// </summary>
        private static Point _RepositoryThread = new Point(-1, -1);
        /// <summary>
        /// Sentinel for "not found": template searches return (-1, -1) when nothing matches, and
        /// positions are compared against this value.
        /// </summary>
        private static Point m_PolicyThread = new Point(-1, -1);

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static BroadcasterHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public BroadcasterHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static Bitmap RestartQueue()
        {
            lock (initializerHelper) return m_IteratorThread;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ExcludeQueue(Bitmap reference)
        {
            lock (initializerHelper)
            {
                m_IteratorThread = reference;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool FindQueue()
        {
            lock (initializerHelper) return m_IdentifierThread;
        }

        [System.Runtime.CompilerServices.MethodImpl(
             System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void VerifyQueue(bool verify)
        {
            lock (initializerHelper)
            {
                m_IdentifierThread = verify;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static int CheckQueue(long assetlow, ref long value)
        {
            // Returns the milliseconds since the last checkpoint and moves the checkpoint to now,
            // so each phase of the loop reports only its own time. The difference is cast to int,
            // so one phase longer than about 24 days would wrap around.
            int assethigh = (int) (assetlow - value);
            value = assetlow;
            return assethigh;
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void StartQueue()
        {
            try
            {
                var timer = 0;
                var identifier = 0;
                var callback = 0;
                var report = 0;
                var error = 0;
                var poll = 0;
                var push = 0;
                var action = false;
                var threads = false;
                var records = false;
                // Minimums start at int.MaxValue and maximums at 0, so the first sample always
                // replaces both.
                var work = int.MaxValue;
                var buffers = int.MaxValue;
                var workers = int.MaxValue;
                var events = int.MaxValue;
                var remover = int.MaxValue;
                var enabler = int.MaxValue;
                var transaction = int.MaxValue;
                var transactions = 0;
                var responses = 0;
                var methods = 0;
                var resolvers = 0;
                var subscribers = 0;
                var publishers = 0;
                var requests = 0;
                var timerTotal = 0;
                var identifierTotal = 0;
                var callbackTotal = 0;
                var reportTotal = 0;
                var errorTotal = 0;
                var pollTotal = 0;
                var pushTotal = 0;
                var messages = 0;
                ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Start, 0,
                    DateTime.Now + ReponseQueue.StartFilter(65026));
                // Measures the statistics window. A summary is only written once more than 5000 ms
                // have passed.
                var _SupplierThread = new Stopwatch();
                _SupplierThread.Start();

                // Last known drop anchor. It is tried first at the same spot, which is cheaper
                // than searching the whole frame.
                var _SourceThread = new Point(0, 0);
                // Last known claim anchor, used the same way as the drop anchor.
                var _EntityThread = new Point(0, 0);
                // Times a single pass. It is restarted at the start of each pass, so every pass
                // starts from zero, also after a pass that failed.
                var _SelectorThread = new Stopwatch();
                long _SubscriberThread = 0;
                var _StoreThread = new Stopwatch();
                _StoreThread.Start();
                var _HandlerThread = new Stopwatch();
                _HandlerThread.Start();
                // The loop checks the stop flag again before each stage and sleep, so a stop
                // request ends the pass quickly instead of finishing the full sample wait.
                while (!singletonHelper)
                {
                    try
                    {
                        // The per-stage timings are cleared so that stages skipped this pass
                        // report 0 instead of the last pass's value.
                        timer = 0;
                        identifier = 0;
                        callback = 0;
                        report = 0;
                        error = 0;
                        poll = 0;
                        push = 0;
                        _SelectorThread.Restart();
                        _SubscriberThread = 0;
                        // Window handle lookup. IntPtr.Zero means no window was found, and the
                        // whole pass is skipped except for the wait and the statistics.
                        var cand = RequestThread.ManageQueue(ReponseQueue.StartFilter(65094));
                        if (cand != IntPtr.Zero)
                        {
                            // When enabled and the window title holds both markers, the text
                            // between the first '[' and the next ']' is taken, stripped of the
                            // markers, and passed to CalcQueue. The title must contain a '[' and a
                            // later ']'. Otherwise IndexOf returns -1 and Substring or Remove
                            // throws, which the per-pass catch logs.
                            if (PredicateCandidate.poolCandidate.iteratorPage &&
                                RequestThread.m_MappingThread.Contains(ReponseQueue.StartFilter(56918)) &&
                                RequestThread.m_MappingThread.Contains(ReponseQueue.StartFilter(62962)))
                            {
                                var spec2 = RequestThread.m_MappingThread.Substring(RequestThread.m_MappingThread
                                    .IndexOf('['));
                                CalcQueue(spec2.Remove(spec2.IndexOf(']')).Replace(ReponseQueue.StartFilter(40618),
                                        "")
                                    .Replace(ReponseQueue.StartFilter(56918), "")
                                    .Replace(ReponseQueue.StartFilter(62962), ""));
                            }

                            identifier = CheckQueue(_SelectorThread.ElapsedMilliseconds,
                                ref _SubscriberThread);
                            if (PredicateCandidate.bridgeCandidate.LoginParser() != 0)
                            {
                                // Placeholder 1x1 image. If no stage is enabled or a stop is
                                // pending, its height of 1 fails the >50 check below, and all
                                // stages are skipped.
                                var backupImage = new Bitmap(1, 1);
                                if (PredicateCandidate.importerCandidate.Auto_Position
                                    || PredicateCandidate.importerCandidate.Auto_Drops
                                    || PredicateCandidate.importerCandidate.Auto_Claims
                                    || PredicateCandidate.importerCandidate.GetAlwaysCapture())
                                    if (!singletonHelper)
                                    {
                                        // Captures the window. The request flag is only served
                                        // when a frame was actually taken.
                                        backupImage.Dispose();
                                        backupImage = RequestThread.RemoveQueue(cand);
                                        callback = CheckQueue(_SelectorThread.ElapsedMilliseconds,
                                            ref _SubscriberThread);
                                        if (FindQueue())
                                        {
                                            // The shared frame gets a full-size clone, so the
                                            // working frame can be disposed or changed
                                            // independently.
                                            ExcludeQueue(backupImage.Clone(
                                                new Rectangle(0, 0, backupImage.Width,
                                                    backupImage.Height),
                                                backupImage.PixelFormat));
                                            VerifyQueue(false);
                                        }
                                    }

                                // Frames 50 pixels tall or less are treated as unusable, for
                                // example a minimised window or the placeholder.
                                if (backupImage.Height > 50)
                                {
                                    if (!singletonHelper)
                                    {
                                        var doneSomething = false;
                                        if (PredicateCandidate.importerCandidate.Auto_Position)
                                        {
                                            // Coordinates are read only when the configured box
                                            // lies inside the frame on both axes. Otherwise Clone
                                            // would throw.
                                            if (PredicateCandidate.importerCandidate.GetPositionRegionX() +
                                                PredicateCandidate.importerCandidate.GetPositionRegionWidth() <
                                                backupImage.Width
                                                && PredicateCandidate.importerCandidate.GetPositionRegionY() +
                                                PredicateCandidate.importerCandidate.GetPositionRegionHeight() <
                                                backupImage.Height)
                                            {
                                                var percText = "";
                                                var rank1 = "";
                                                var rank2 = "";
                                                var rank2A = "";
                                                // The coordinate box is split into a top half for X
                                                // and a bottom half for Y. The Max(...,1) and
                                                // Max(...,2)/2 keep the width and height at least 1,
                                                // so Clone never gets an empty rectangle. For
                                                // example, a height of 0 gives halves of 1 pixel
                                                // each.
                                                var xradarImage = backupImage.Clone(
                                                    new Rectangle(
                                                        PredicateCandidate.importerCandidate
                                                            .GetPositionRegionX(),
                                                        PredicateCandidate.importerCandidate
                                                            .GetPositionRegionY(),
                                                        Max(
                                                            PredicateCandidate.importerCandidate
                                                                .GetPositionRegionWidth(),
                                                            1),
                                                        Max(
                                                            PredicateCandidate.importerCandidate
                                                                .GetPositionRegionHeight(),
                                                            2) / 2), backupImage.PixelFormat);
                                                var yradarImage = backupImage.Clone(
                                                    new Rectangle(
                                                        PredicateCandidate.importerCandidate
                                                            .GetPositionRegionX(),
                                                        PredicateCandidate.importerCandidate
                                                            .GetPositionRegionY() +
                                                        PredicateCandidate.importerCandidate
                                                            .GetPositionRegionHeight() / 2,
                                                        Max(
                                                            PredicateCandidate.importerCandidate
                                                                .GetPositionRegionWidth(),
                                                            1),
                                                        Max(
                                                            PredicateCandidate.importerCandidate
                                                                .GetPositionRegionHeight(),
                                                            2) / 2), backupImage.PixelFormat);
                                                // Two rounds of pixel processing come before the
                                                // text recognition: filter, threshold and scale,
                                                // then upscale by 4 and filter again. The order and
                                                // parameters shape what the recognizer sees.
                                                var xradarIntArray = RequestThread.ChangeMock(xradarImage);
                                                var yradarIntArray = RequestThread.ChangeMock(yradarImage);
                                                var xprocArray1 = RequestThread.MapMock(xradarIntArray, 5);
                                                var yprocArray1 = RequestThread.MapMock(yradarIntArray, 5);
                                                xprocArray1 = RequestThread.PopMock(xprocArray1, 25);
                                                var yprocArray = RequestThread.PopMock(yprocArray1, 25);
                                                xprocArray1 = RequestThread.ComputeMock(xprocArray1, 1.3f);
                                                var yprocArray2 = RequestThread.ComputeMock(yprocArray, 1.3f);
                                                RequestThread.DisableMock(xprocArray1, xradarImage);
                                                RequestThread.DisableMock(yprocArray2, yradarImage);
                                                var xcrop = xradarImage;
                                                var ycrop = yradarImage;
                                                xradarImage = RequestThread.SelectMock(xradarImage, 4);
                                                yradarImage = RequestThread.SelectMock(yradarImage, 4);
                                                var xradarIntArray2 = RequestThread.ChangeMock(xradarImage);
                                                yradarIntArray = RequestThread.ChangeMock(yradarImage);
                                                xprocArray1 = RequestThread.MapMock(xradarIntArray2, 1);
                                                var yprocArray3 = RequestThread.MapMock(yradarIntArray, 1);
                                                xprocArray1 = RequestThread.ComputeMock(xprocArray1, 1.7f);
                                                var yprocArray4 = RequestThread.ComputeMock(yprocArray3, 1.7f);
                                                xprocArray1 = RequestThread.PopMock(xprocArray1, 400);
                                                var yprocArray5 = RequestThread.PopMock(yprocArray4, 400);
                                                RequestThread.DisableMock(xprocArray1, xradarImage);
                                                RequestThread.DisableMock(yprocArray5, yradarImage);
                                                // The raw text is kept, with only one fragment
                                                // removed, in rank2A and rank2 for the trace line.
                                                // percText and rank1 go on to be cleaned up.
                                                percText = RoleThread.InterpretPicture(xradarImage, true);
                                                rank2A = percText.Replace(ReponseQueue.StartFilter(40618), "");
                                                rank1 = RoleThread.InterpretPicture(yradarImage, true);
                                                foreach (var used in new[] { xcrop, ycrop, xradarImage, yradarImage }) used.Dispose();
                                                rank2 = rank1.Replace(ReponseQueue.StartFilter(40618), "");
                                                percText = percText.Replace(ReponseQueue.StartFilter(8840),
                                                        ReponseQueue.StartFilter(0))
                                                    .Replace(ReponseQueue.StartFilter(65114),
                                                        ReponseQueue.StartFilter(65124));
                                                rank1 = rank1.Replace(ReponseQueue.StartFilter(8840),
                                                        ReponseQueue.StartFilter(0))
                                                    .Replace(ReponseQueue.StartFilter(65134),
                                                        ReponseQueue.StartFilter(65144));
                                                // Each reading must start with one of two expected
                                                // prefixes, of 4 or 3 characters. The prefix is cut
                                                // off. Anything else yields "", and then both
                                                // coordinates count as not read.
                                                if (percText.StartsWith(ReponseQueue.StartFilter(65156)))
                                                    percText = percText.Remove(0, 4).Trim();
                                                else if (percText.StartsWith(ReponseQueue.StartFilter(65124)))
                                                    percText = percText.Remove(0, 3).Trim();
                                                else
                                                    percText = "";
                                                if (rank1.StartsWith(ReponseQueue.StartFilter(65144)))
                                                    rank1 = rank1.Remove(0, 4).Trim();
                                                else if (rank1.StartsWith(ReponseQueue.StartFilter(65168)))
                                                    rank1 = rank1.Remove(0, 3).Trim();
                                                else
                                                    rank1 = "";
                                                // Both axes must be read for the position to be
                                                // recorded. A half-read pair counts as a failure.
                                                if (percText != "" && rank1 != "")
                                                {
                                                    percText = percText.Replace(ReponseQueue.StartFilter(65178),
                                                            ReponseQueue.StartFilter(65124))
                                                        .Replace(ReponseQueue.StartFilter(62902),
                                                            ReponseQueue.StartFilter(146))
                                                        .Replace(ReponseQueue.StartFilter(62908),
                                                            ReponseQueue.StartFilter(158))
                                                        .Replace(ReponseQueue.StartFilter(50094), "")
                                                        .Replace(ReponseQueue.StartFilter(16392), "")
                                                        .Replace(ReponseQueue.StartFilter(8496), "");
                                                    rank1 = rank1.Replace(ReponseQueue.StartFilter(62902),
                                                            ReponseQueue.StartFilter(146))
                                                        .Replace(ReponseQueue.StartFilter(62908),
                                                            ReponseQueue.StartFilter(158))
                                                        .Replace(ReponseQueue.StartFilter(50094), "")
                                                        .Replace(ReponseQueue.StartFilter(16392), "")
                                                        .Replace(ReponseQueue.StartFilter(8496), "");
                                                    // A TryParse failure leaves 0, so text that was
                                                    // recognized but not parsed records as 0 rather than
                                                    // being skipped.
                                                    int.TryParse(percText, out var xval);
                                                    int.TryParse(rank1, out var yval);
                                                    PredicateCandidate.bridgeCandidate.OrderParser(xval, yval,
                                                        false);
                                                    doneSomething = true;
                                                    // Only the change from failing to reading is traced,
                                                    // not every successful pass.
                                                    if (!threads)
                                                    {
                                                        ClientCandidate._ComposerCandidate.TraceEvent(
                                                            TraceEventType.Information
                                                            , 103, DateTime.Now +
                                                                   ReponseQueue.StartFilter(65190)
                                                                   + xval + ReponseQueue.StartFilter(16392) + yval
                                                                   + ReponseQueue.StartFilter(65302)
                                                                   + rank2A +
                                                                   ReponseQueue.StartFilter(65320)
                                                                   + rank2);
                                                        threads = true;
                                                    }
                                                }
                                                else
                                                {
                                                    // A failed read clears the drop anchor, so the next
                                                    // drop stage does a full search instead of a spot
                                                    // check.
                                                    _RepositoryThread = m_PolicyThread;
                                                    if (threads)
                                                    {
                                                        ClientCandidate._ComposerCandidate.TraceEvent(
                                                            TraceEventType.Information, 104, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65334)
                                                                                             + rank2A +
                                                                                             ReponseQueue.StartFilter(65320) + rank2);
                                                        threads = false;
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                _RepositoryThread = m_PolicyThread;
                                            }

                                            report = CheckQueue(_SelectorThread.ElapsedMilliseconds,
                                                ref _SubscriberThread);
                                        }

                                        // Reports whether this stage succeeded this pass, as 1 or
                                        // 0, to the statistics that PopPage/AssetPage/ConcatPage
                                        // print.
                                        PredicateCandidate.poolCandidate.ComputePage(
                                            doneSomething ? 1 : 0);
                                    }

                                    if (!singletonHelper)
                                    {
                                        var doneSomething = false;
                                        if (PredicateCandidate.importerCandidate.Auto_Drops)
                                        {
                                            var attackPoint = new Point(-1, -1);
                                            // Spot check at the last anchor first. Only on a miss
                                            // is the whole frame searched.
                                            if (RequestThread.IncludeMock(backupImage,
                                                Resources.CancelRepository(), 15, _SourceThread.X,
                                                _SourceThread.Y))
                                            {
                                                attackPoint = _SourceThread;
                                                if (!records)
                                                {
                                                    ClientCandidate._ComposerCandidate.TraceEvent(
                                                        TraceEventType.Information, 202, DateTime.Now +
                                                                                         ReponseQueue.StartFilter(65444)
                                                                                         + attackPoint);
                                                    records = true;
                                                }
                                            }
                                            else
                                            {
                                                attackPoint = RequestThread.ResolveMock(backupImage,
                                                    Resources.CancelRepository(), 15);
                                                if (attackPoint != m_PolicyThread)
                                                {
                                                    // Traces a newly found anchor when the previous pass
                                                    // had none or the anchor moved.
                                                    if (!records || attackPoint != _SourceThread & records)
                                                    {
                                                        ClientCandidate._ComposerCandidate.TraceEvent(
                                                            TraceEventType.Information, 202, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65444)
                                                                                             + attackPoint);
                                                        records = true;
                                                    }
                                                }
                                            }

                                            // X > -147 is required because the buttons are read at
                                            // X - 147. This check alone does not keep that offset
                                            // inside the frame.
                                            if (attackPoint != m_PolicyThread && attackPoint.X > -147)
                                            {
                                                _SourceThread = attackPoint;
                                                var makeSure = false;
                                                // makeSure is true when the remembered button state
                                                // no longer matches the frame, or no state is
                                                // remembered. Only then are the button row and state
                                                // re-read. An unchanged state counts as success
                                                // without re-reading.
                                                switch (invocationThread)
                                                {
                                                    case Side.None:
                                                        makeSure = true;
                                                        break;
                                                    case Side.Register:
                                                        makeSure = !RequestThread.IncludeMock(backupImage,
                                                            Resources.RegisterRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46);
                                                        break;
                                                    case Side.Enable:
                                                        makeSure = !RequestThread.IncludeMock(backupImage,
                                                            Resources.EnableRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46);
                                                        break;
                                                    case Side.Run:
                                                        makeSure = !RequestThread.IncludeMock(backupImage,
                                                            Resources.RunRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46);
                                                        break;
                                                    case Side.Visit:
                                                        makeSure = !RequestThread.IncludeMock(backupImage,
                                                            Resources.VisitRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46);
                                                        break;
                                                    case Side.Delete:
                                                        makeSure = !RequestThread.IncludeMock(backupImage,
                                                            Resources.DeleteRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46);
                                                        break;
                                                }

                                                if (makeSure)
                                                {
                                                    var wasSomethingWrong = false;
                                                    var clickLogin = false;
                                                    var clickSettings = false;
                                                    var clickStop = false;
                                                    // Each of three buttons, 55 px apart starting at
                                                    // (-147, +151) from the anchor, must match one of
                                                    // its known images. If any does not, the pass is
                                                    // marked wrong and later checks are skipped.
                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.IncludeMock(backupImage,
                                                            Resources.SetRepository(), 15, _SourceThread.X + -147,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickLogin = true;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.ReflectRepository(), 15, _SourceThread.X + -147,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickLogin = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.IncludeMock(backupImage,
                                                            Resources.CountRepository(), 15, _SourceThread.X + -147 + 55,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickSettings = true;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.RateRepository(), 15, _SourceThread.X + -147 + 55,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickSettings = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.IncludeMock(backupImage,
                                                            Resources.CustomizeRepository(), 15, _SourceThread.X + -147 + 110,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickStop = true;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.StopRepository(), 15, _SourceThread.X + -147 + 110,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickStop = false;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.LoginRepository(), 15, _SourceThread.X + -147 + 110,
                                                            _SourceThread.Y + 151))
                                                        {
                                                            clickStop = false;
                                                        }
                                                        else
                                                        {
                                                            wasSomethingWrong = true;
                                                        }

                                                    // The previous state is kept so the actions below
                                                    // fire only on a change into Enable or Run, never
                                                    // while it stays in that state.
                                                    var prev = invocationThread;
                                                    if (!wasSomethingWrong)
                                                        if (RequestThread.IncludeMock(backupImage,
                                                            Resources.EnableRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46))
                                                        {
                                                            invocationThread = Side.Enable;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.VisitRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46))
                                                        {
                                                            invocationThread = Side.Visit;
                                                            ClientCandidate._ComposerCandidate.TraceEvent(
                                                                TraceEventType.Information, 203, DateTime.Now +
                                                                                                 ReponseQueue.StartFilter(65540));
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.RunRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46))
                                                        {
                                                            invocationThread = Side.Run;
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.DeleteRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46))
                                                        {
                                                            invocationThread = Side.Delete;
                                                            ClientCandidate._ComposerCandidate.TraceEvent(
                                                                TraceEventType.Information, 204, DateTime.Now +
                                                                                                 ReponseQueue.StartFilter(65594));
                                                        }
                                                        else if (RequestThread.IncludeMock(backupImage,
                                                            Resources.RegisterRepository(), 15, _SourceThread.X + 19,
                                                            _SourceThread.Y + 46))
                                                        {
                                                            invocationThread = Side.Register;
                                                        }
                                                        else
                                                        {
                                                            // An unknown state is forgotten, which forces a
                                                            // re-read on the next pass.
                                                            invocationThread = Side.None;
                                                            wasSomethingWrong = true;
                                                        }

                                                    if (prev != Side.Enable && prev != Side.Run)
                                                        if (invocationThread == Side.Enable ||
                                                            invocationThread == Side.Run)
                                                        {
                                                            // The recorded button choices are acted on once, at
                                                            // the change into Enable or Run, and the choices are
                                                            // traced.
                                                            if (clickLogin)
                                                                ClientCandidate.configurationCandidate.LoginMock();
                                                            if (clickSettings)
                                                                ClientCandidate.configurationCandidate.MoveMock();
                                                            if (clickStop)
                                                                ClientCandidate.configurationCandidate.StopMock();
                                                            ClientCandidate._ComposerCandidate.TraceEvent(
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

                                                    if (!wasSomethingWrong) doneSomething = true;
                                                }
                                                else
                                                {
                                                    doneSomething = true;
                                                }
                                            }
                                            else if (records)
                                            {
                                                ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Information
                                                    , 201, DateTime.Now + ReponseQueue.StartFilter(65770));
                                                records = false;
                                            }

                                            error = CheckQueue(_SelectorThread.ElapsedMilliseconds,
                                                ref _SubscriberThread);
                                        }

                                        PredicateCandidate.poolCandidate.PreparePage(
                                            doneSomething ? 1 : 0);
                                    }

                                    if (!singletonHelper)
                                    {
                                        var doneSomething = false;
                                        if (PredicateCandidate.importerCandidate.Auto_Claims)
                                        {
                                            // Claims follow the same spot-check-then-search
                                            // pattern as drops, with tolerance 30 instead of 15.
                                            var retPoint = m_PolicyThread;
                                            if (RequestThread.IncludeMock(backupImage,
                                                Resources.IncludeRepository(), 30, _EntityThread.X,
                                                _EntityThread.Y))
                                            {
                                                retPoint = _EntityThread;
                                                if (!action)
                                                {
                                                    ClientCandidate._ComposerCandidate.TraceEvent(
                                                        TraceEventType.Information, 202, DateTime.Now +
                                                                                         ReponseQueue.StartFilter(65840)
                                                                                         + retPoint);
                                                    action = true;
                                                }
                                            }
                                            else
                                            {
                                                retPoint = RequestThread.ResolveMock(backupImage,
                                                    Resources.IncludeRepository(), 30);
                                                if (retPoint != m_PolicyThread)
                                                {
                                                    if (!action || retPoint != _EntityThread & action)
                                                    {
                                                        ClientCandidate._ComposerCandidate.TraceEvent(
                                                            TraceEventType.Information, 302, DateTime.Now +
                                                                                             ReponseQueue.StartFilter(65840)
                                                                                             + retPoint);
                                                        action = true;
                                                    }
                                                }
                                            }

                                            if (retPoint != m_PolicyThread)
                                            {
                                                _EntityThread = retPoint;
                                                // The anchor and frame are passed to the parser.
                                                // Only a positive claimDepth value counts as a claim.
                                                // The frame is passed as is, not copied.
                                                var page = new Page();
                                                page.claimAnchor = _EntityThread;
                                                page.claimImage = backupImage;
                                                page = ValHelper.DisableQueue(page);
                                                if (page.claimDepth > 0)
                                                {
                                                    doneSomething = true;
                                                    // The claim is traced only when InterruptMock
                                                    // reports it was stored.
                                                    if (ClientCandidate.configurationCandidate.InterruptMock(
                                                        page))
                                                        ClientCandidate._ComposerCandidate.TraceEvent(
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
                                            else if (action)
                                            {
                                                ClientCandidate._ComposerCandidate.TraceEvent(
                                                    TraceEventType.Information, 301, DateTime.Now +
                                                                                     ReponseQueue.StartFilter(66136));
                                                action = false;
                                            }

                                            poll = CheckQueue(_SelectorThread.ElapsedMilliseconds,
                                                ref _SubscriberThread);
                                        }

                                        PredicateCandidate.poolCandidate.PushPage(
                                            doneSomething ? 1 : 0);
                                    }
                                }

                                backupImage.Dispose();
                            }
                        }

                        // Total pass time, taken before the sleep, so the statistics exclude
                        // waiting.
                        timer = (int) _SelectorThread.ElapsedMilliseconds;
                        _SelectorThread.Reset();
                        if (PredicateCandidate.importerCandidate.Map_ShowPerformaceStats) PredicateCandidate.poolCandidate.ChangePage(timer, callback, report, error, poll, push);
                        // Remaining wait in 50 ms slices. For example, a 1000 ms frequency and a
                        // 230 ms pass give 15 slices, plus the one always-slept 50 ms, for 800 ms.
                        // When the pass overruns, the count is negative and only the single 50 ms
                        // sleep happens. Sleeping in slices lets a stop request end the wait
                        // within 50 ms.
                        var remainingSampleWaitAmountMilliseconds =
                            (PredicateCandidate.importerCandidate.Auto_SampleFrequencyMs - timer) /
                            50;
                        if (!singletonHelper) Sleep(50);
                        for (var i = 0;
                            i < remainingSampleWaitAmountMilliseconds;
                            i++)
                            if (!singletonHelper)
                                Sleep(50);

                        if (timer < work) work = timer;
                        if (identifier < buffers) buffers = identifier;
                        if (callback < workers) workers = callback;
                        if (report < events) events = report;
                        if (error < remover) remover = error;
                        if (poll < enabler) enabler = poll;
                        if (push < transaction) transaction = push;
                        if (timer > transactions) transactions = timer;
                        if (identifier > responses) responses = identifier;
                        if (callback > methods) methods = callback;
                        if (report > resolvers) resolvers = report;
                        if (error > subscribers) subscribers = error;
                        if (poll > publishers) publishers = poll;
                        if (push > requests) requests = push;
                        timerTotal += timer;
                        identifierTotal += identifier;
                        callbackTotal += callback;
                        reportTotal += report;
                        errorTotal += error;
                        pollTotal += poll;
                        pushTotal += push;
                        messages++;
                        // The summary is written once more than 5 s have passed and the clock
                        // reads second 0, which gives about one summary per minute. Because the
                        // time is sampled once per pass, a pass that skips second 0 delays the
                        // summary by a minute. messages is at least 1 here, so the averages never
                        // divide by zero.
                        if (_SupplierThread.ElapsedMilliseconds > 5000)
                        {
                            if (DateTime.Now.Second == 0)
                            {
                                ClientCandidate._ComposerCandidate.TraceEvent(
                                    TraceEventType.Information, 402, DateTime.Now +
                                                                     ReponseQueue.StartFilter(66214) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             buffers) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             identifierTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             responses)) +
                                                                     ReponseQueue.StartFilter(66316) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             workers) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             callbackTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             methods))
                                                                     + ReponseQueue.StartFilter(66344) +
                                                                     PredicateCandidate.poolCandidate.PopPage() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             events) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             reportTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             resolvers)) +
                                                                     ReponseQueue.StartFilter(66372) +
                                                                     PredicateCandidate.poolCandidate.AssetPage() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             remover) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             errorTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             subscribers)) +
                                                                     ReponseQueue.StartFilter(66396) +
                                                                     PredicateCandidate.poolCandidate.ConcatPage() +
                                                                     ReponseQueue.StartFilter(66364) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             enabler) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             pollTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             publishers)) +
                                                                     ReponseQueue.StartFilter(66416) +
                                                                     string.Format(ReponseQueue.StartFilter(66284),
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             work) + ReponseQueue.StartFilter(6) +
                                                                         string.Format(ReponseQueue.StartFilter(66302),
                                                                             timerTotal / messages) +
                                                                         ReponseQueue.StartFilter(6) + string.Format(
                                                                             ReponseQueue.StartFilter(66302),
                                                                             transactions)) +
                                                                     ReponseQueue.StartFilter(66434) +
                                                                     messages + ReponseQueue.StartFilter(66462));

                                // Starts a new statistics window, with the same initial values as
                                // at the start.
                                _SupplierThread.Restart();
                                work = int.MaxValue;
                                buffers = int.MaxValue;
                                workers = int.MaxValue;
                                events = int.MaxValue;
                                remover = int.MaxValue;
                                enabler = int.MaxValue;
                                transaction = int.MaxValue;
                                transactions = 0;
                                responses = 0;
                                methods = 0;
                                resolvers = 0;
                                subscribers = 0;
                                publishers = 0;
                                requests = 0;
                                timerTotal = 0;
                                identifierTotal = 0;
                                callbackTotal = 0;
                                reportTotal = 0;
                                errorTotal = 0;
                                pollTotal = 0;
                                pushTotal = 0;
                                messages = 0;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failing pass is logged and the loop goes on. Only the stop flag ends
                        // the loop.
                        ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Error, 13,
                            DateTime.Now + ReponseQueue.StartFilter(66478) + ex);
                        PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(66580), ex);
                    }
                }

                ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Stop, 91,
                    DateTime.Now + ReponseQueue.StartFilter(66652));
            }
            catch (Exception ex)
            {
                ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Error, 12,
                    DateTime.Now + ReponseQueue.StartFilter(66694) + ex);
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(66770), ex);
            }
            finally
            {
                ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Stop, 90,
                    DateTime.Now + ReponseQueue.StartFilter(66862));
                // Set in finally so waiting code learns the loop has ended, even after an outer
                // exception.
                m_StructHelper = true;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(
            System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CalcQueue(string spec)
        {
            if (spec == ReponseQueue.StartFilter(66928)) spec = ReponseQueue.StartFilter(48824);
            for (var i = 0;
                i < PredicateCandidate._ObserverCandidate.m_Tests.Length;
                i++)
                if (spec == PredicateCandidate._ObserverCandidate.m_Tests[i]
                    && i != PredicateCandidate.bridgeCandidate.LoginParser())
                {
                    ClientCandidate._ComposerCandidate.TraceEvent(TraceEventType.Information,
                        401, DateTime.Now + ReponseQueue.StartFilter(66942)
                                          + spec
                                          + (PredicateCandidate.refCandidate.DisableRecord()
                                              ? ReponseQueue.StartFilter(67134)
                                              : ReponseQueue.StartFilter(67074)));
                    PredicateCandidate.bridgeCandidate.NewParser(i);
                    if (PredicateCandidate.refCandidate.DisableRecord())
                    {
                        PredicateCandidate.refCandidate.CalcPage(i);
                        if (PredicateCandidate.bridgeCandidate.LoginParser() != 0)
                            PredicateCandidate.refCandidate.RestartPage((float) PredicateCandidate
                                .bridgeCandidate.DestroyParser());
                    }
                }
        }

        internal delegate void CollectionAttribute();
    }
}
