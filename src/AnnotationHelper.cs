using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @void
{
    class AnnotationHelper : Form
    {
        List<Publisher> m_SortedItems;
        bool m_Loaded = false;
        int m_IconSize = 90;
        System.ComponentModel.IContainer components = null;
        TabControl tabControl;
        TabPage tabPage1;
        TabPage tabPage2;
        TabPage tabPage3;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AnnotationHelper()
        {
            ConfigurationQueue.VerifyAdvisor();

            InitializeComponent();

            PredicateCandidate._ObserverCandidate.CalcReg(OnDataChanged);
            PredicateCandidate.bridgeCandidate.PublishParser += OnSourceChanged;

            // m_Loaded is always false here on first construction, so the icons load at once when
            // data is present.
            if (!m_Loaded)
            {
                LoadIcons();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSourceChanged(object sender, EventArgs e)
        {
            // A source change reloads unconditionally, after the existing icons are removed so that
            // the new ones do not stack on top of them.
            foreach (var page in new[] { tabPage1, tabPage2, tabPage3 })
                while (page.Controls.Count > 0)
                {
                    ((PictureBox)page.Controls[0]).Image?.Dispose();
                    page.Controls[0].Dispose();
                }
            LoadIcons();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnDataChanged(object sender, EventArgs e)
        {
            if (!m_Loaded)
            {
                LoadIcons();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void HideOnClose(object sender, FormClosingEventArgs e)
        {
            // The user's close only hides the form, so the instance and its loaded icons survive
            // reopening. Other closes (application exit, log-off, shutdown) go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        void LoadIcons()
        {
            // Icons are built only once the observer has data. Otherwise m_Loaded stays false, so
            // the next data change retries.
            if (PredicateCandidate._ObserverCandidate.m_Process)
            {
                m_SortedItems = new List<Publisher>(PredicateCandidate._ObserverCandidate.tag);
                m_SortedItems.Sort(delegate (Publisher first, Publisher second)
                {
                    return first.sortKey.CompareTo(second.sortKey);
                });

                int count1 = 0;
                int count2 = 0;
                int count3 = 0;

                foreach (var item in m_SortedItems)
                {
                    // Entries whose resource name matches either excluded value get no icon.
                    if (PredicateCandidate._ObserverCandidate.interpreter[item.entryIndex] != ReponseQueue.StartFilter(62664) && PredicateCandidate._ObserverCandidate.interpreter[item.entryIndex] != ReponseQueue.StartFilter(8864))
                    {
                        var picture = new PictureBox();
                        // The resource with the suffix is shown at rest, and the plain name is
                        // shown on hover. Both resources must exist.
                        picture.Image = (Image)(Bitmap)DrasaNia.Properties.Resources.PostInvocation.GetObject(PredicateCandidate._ObserverCandidate.interpreter[item.entryIndex] + ReponseQueue.StartFilter(62670));

                        picture.Width = m_IconSize;
                        picture.Height = m_IconSize;
                        picture.SizeMode = PictureBoxSizeMode.Zoom;
                        picture.MouseClick += Icon_MouseClick;
                        picture.Tag = item;
                        picture.BorderStyle = BorderStyle.None;

                        // Each swap loads a fresh copy of the resource, so the replaced one is disposed.
                        picture.MouseEnter += delegate (Object sender, EventArgs args)
                        {
                            using (((PictureBox)sender).Image)
                                ((PictureBox)sender).Image = (Image)DrasaNia.Properties.Resources.PostInvocation.GetObject(PredicateCandidate._ObserverCandidate.interpreter[item.entryIndex]);
                        };
                        picture.MouseLeave += delegate (Object sender, EventArgs args)
                        {
                            using (((PictureBox)sender).Image)
                                ((PictureBox)sender).Image = (Image)DrasaNia.Properties.Resources.PostInvocation.GetObject(PredicateCandidate._ObserverCandidate.interpreter[item.entryIndex] + ReponseQueue.StartFilter(62670));
                        };

                        // Only items whose subRange matches the current bridge value are shown.
                        // The tabGroup value selects the tab, and any tabGroup other than 0, 1 or 2 is
                        // dropped.
                        if (item.subRange == PredicateCandidate.bridgeCandidate.LoginParser())
                        {
                            if (item.tabGroup == 0)
                            {
                                // Icons are laid out ten per row on a 100 px pitch (90 px icon
                                // plus a 10 px gap). For example, the 13th icon (index 12) lands
                                // at (200, 100).
                                picture.Location = new Point((m_IconSize + 10) * (count1 % 10), (m_IconSize + 10) * (count1 / 10));
                                tabPage1.Controls.Add(picture);
                                count1++;
                            }
                            if (item.tabGroup == 1)
                            {
                                picture.Location = new Point((m_IconSize + 10) * (count2 % 10), (m_IconSize + 10) * (count2 / 10));
                                tabPage2.Controls.Add(picture);
                                count2++;
                            }
                            if (item.tabGroup == 2)
                            {
                                picture.Location = new Point((m_IconSize + 10) * (count3 % 10), (m_IconSize + 10) * (count3 / 10));
                                tabPage3.Controls.Add(picture);
                                count3++;
                            }
                        }
                    }
                }
                m_Loaded = true;
            }
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Icon_MouseClick(Object sender, MouseEventArgs e)
        {
            var thickness = ((PictureBox)sender).Padding.All;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Bitmap ResolveQueue(Bitmap v)
        {
            if (v != null)
            {
                var result = new Bitmap(v.Width, v.Height);

                var graphics = Graphics.FromImage(result);
                var matrix = new System.Drawing.Imaging.ColorMatrix(
                    new float[][]
                    {
                            new float[] {.3f, .3f, .3f, 0, 0},
                            new float[] {.59f, .59f, .59f, 0, 0},
                            new float[] {.11f, .11f, .11f, 0, 0},
                            new float[] {0, 0, 0, 1, 0},
                            new float[] {0, 0, 0, 0, 1}
                    });
                using (graphics)
                using (var attributes = new System.Drawing.Imaging.ImageAttributes())
                {
                    attributes.SetColorMatrix(matrix);
                    graphics.DrawImage(v, new Rectangle(0, 0, v.Width, v.Height), 0, 0, v.Width, v.Height, GraphicsUnit.Pixel, attributes);
                }
                return result;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.tabControl = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.tabPage3 = new TabPage();
            this.tabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage3);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = ReponseQueue.StartFilter(62680);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(1008, 833);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new Point(4, 22);
            this.tabPage1.Name = ReponseQueue.StartFilter(62706);
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(862, 565);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = ReponseQueue.StartFilter(62730);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Location = new Point(4, 22);
            this.tabPage2.Name = ReponseQueue.StartFilter(62742);
            this.tabPage2.Padding = new Padding(3);
            this.tabPage2.Size = new Size(1000, 807);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = ReponseQueue.StartFilter(62766);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tabPage3
            // 
            this.tabPage3.Location = new Point(4, 22);
            this.tabPage3.Name = ReponseQueue.StartFilter(62786);
            this.tabPage3.Padding = new Padding(3);
            this.tabPage3.Size = new Size(862, 565);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = ReponseQueue.StartFilter(62810);
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // AnnotationHelper
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1008, 833);
            this.Controls.Add(this.tabControl);
            this.Name = ReponseQueue.StartFilter(62830);
            this.Text = ReponseQueue.StartFilter(62872);
            this.FormClosing += HideOnClose;
            this.tabControl.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

    internal class ProductHelper
    {
        static int m_TemplateHelper = 3;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ChangeQueue(string task, string[] vis)
        {
            // Only names closer than this threshold (3 edits) can match. The result equals
            // vis.Length when nothing qualifies, or when an exception occurs.
            var bestDistance = m_TemplateHelper;
            var bestIndex = vis.Length;
            try
            {
                for (var index = 0; index < vis.Length; index++)
                {
                    var distance = UpdateQueue(task.ToLower(), vis[index].ToLower());
                    // The strict less-than means that on a tie the earliest index is kept.
                    if (distance < bestDistance)
                    {
                        bestDistance = distance;
                        bestIndex = index;
                    }
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(709, ex);
            }
            return bestIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int UpdateQueue(string res, string ord)
        {
            try
            {
                var rows = res.Length + 1;
                var cols = ord.Length + 1;
                var distances = new int[rows, cols];
                // The first row and column hold the cost of building a prefix from the empty
                // string.
                for (var row = 0; row < rows; row++) distances[row, 0] = row;
                for (var col = 0; col < cols; col++) distances[0, col] = col;
                for (var col = 1; col < cols; col++)
                {
                    for (var row = 1; row < rows; row++)
                    {
                        if (res[row - 1] == ord[col - 1])
                        {
                            distances[row, col] = distances[row - 1, col - 1];
                        }
                        else
                        {
                            distances[row, col] = Math.Min(Math.Min(distances[row - 1, col] + 1, distances[row, col - 1] + 1), distances[row - 1, col - 1] + 1);
                        }
                    }
                }
                return distances[rows - 1, cols - 1];
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(700, ex);
                return 0;
            }
        }
	}
    internal class ValHelper
    {
        internal static bool _StateHelper = false;
        internal static bool m_StrategyHelper = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Page DisableQueue(Page v)
        {
            // The base time is read once, before any parsing, so the remaining-time offset is
            // added to a single fixed moment.
            var baseTime = PredicateCandidate.poolCandidate.DisablePage();
            var failure = new Page();
            // Failure results keep the source image so the caller can still show it. A null image
            // returns result code 1 immediately.
            failure.claimImage = v.claimImage;

            try
            {
                if (v.claimImage == null)
                {
                    failure.resultCode = 1;
                    return failure;
                }

                // Both coordinates negative means no anchor has been found yet. A caller may pass
                // a preset anchor, which skips every template search.
                if (v.claimAnchor.X < 0 && v.claimAnchor.Y < 0)
                {
                    v.claimAnchor = RequestThread.ResolveMock(v.claimImage, DrasaNia.Properties.Resources.IncludeRepository(), 60);
                }
                // The first template search failed, so each fallback template is tried in turn. A
                // later search runs only while the earlier ones have all missed.
                if (v.claimAnchor.X < 0 && v.claimAnchor.Y < 0)
                {
                    if (v.claimAnchor.X < 0 && v.claimAnchor.Y < 0)
                        v.claimAnchor = RequestThread.ResolveMock(v.claimImage, DrasaNia.Properties.Resources.MapRepository(), 60);
                    if (v.claimAnchor.X < 0 && v.claimAnchor.Y < 0)
                        v.claimAnchor = RequestThread.ResolveMock(v.claimImage, DrasaNia.Properties.Resources.UpdateRepository(), 60);
                    if (v.claimAnchor.X < 0 && v.claimAnchor.Y < 0)
                        v.claimAnchor = RequestThread.ResolveMock(v.claimImage, DrasaNia.Properties.Resources.ComputeRepository(), 60);

                    if (v.claimAnchor.X >= 0 && v.claimAnchor.Y >= 0)
                    {
                        // Rebase the match point so the mark and clip offsets below hold for every
                        // template. The marks are probed at X + 111 and Y - 62 in the next block,
                        // undoing this shift.
                        v.claimAnchor.X -= 111;
                        v.claimAnchor.Y -= -62;
                    }
                }

                Bitmap textArea = null;
                Bitmap labelArea = null;

                // The anchor must leave room to its right and below for the clips that follow. The
                // text area reaches X + 400 and Y + 146, so Clone would throw without this bound.
                if (v.claimAnchor.X >= 0 && v.claimAnchor.Y >= 0 && v.claimAnchor.X < v.claimImage.Width - 400 && v.claimAnchor.Y < v.claimImage.Height - 150)
                {
                    if (RequestThread.IncludeMock(v.claimImage, DrasaNia.Properties.Resources.MapRepository(), 60, v.claimAnchor.X + 111, v.claimAnchor.Y - 62))
                        v.claimKind = 0;
                    if (RequestThread.IncludeMock(v.claimImage, DrasaNia.Properties.Resources.UpdateRepository(), 60, v.claimAnchor.X + 111, v.claimAnchor.Y - 62))
                        v.claimKind = 1;
                    if (RequestThread.IncludeMock(v.claimImage, DrasaNia.Properties.Resources.ComputeRepository(), 60, v.claimAnchor.X + 111, v.claimAnchor.Y - 62))
                        v.claimKind = 2;

                    // Each later matching mark overwrites claimKind, so when several marks match, the
                    // last one checked wins. A value of -1 leaves both areas null, which gives
                    // result code 2 further down.
                    if (v.claimKind != -1)
                    {
                        textArea = v.claimImage.Clone(new Rectangle(v.claimAnchor.X + 100, v.claimAnchor.Y - 6, 300, 152), v.claimImage.PixelFormat);
                        labelArea = v.claimImage.Clone(new Rectangle(v.claimAnchor.X - 0, v.claimAnchor.Y - 6, 100, 152), v.claimImage.PixelFormat);

                        using (var graphics = Graphics.FromImage(textArea))
                        {
                            // The top strip of the label area (width minus 60 by 26 px) is copied
                            // into the text area at x = 180. This puts header content on the first
                            // line, which is the line read for the number.
                            graphics.DrawImage(labelArea, new Rectangle(180, 0, labelArea.Width - 60, 26), new Rectangle(0, 0, labelArea.Width - 60, 26), GraphicsUnit.Pixel);
                        }

                        // The filters run from the innermost call outward, and the result is
                        // written back into textArea. Reordering them changes what the text
                        // recognizer sees.
                        RequestThread.DisableMock(RequestThread.ComputeMock(RequestThread.PopMock(RequestThread.MapMock(RequestThread.ChangeMock(textArea), 5), 100), 1.5), textArea);
                    }
                }

                if (textArea != null && labelArea != null)
                {
                    // Check the type by small image at left-top corner
                    var markFirst = labelArea.Clone(new Rectangle(0, 69, 50, 9), labelArea.PixelFormat);
                    var markSecond = labelArea.Clone(new Rectangle(0, 90, 50, 9), labelArea.PixelFormat);
                    var markThird = labelArea.Clone(new Rectangle(0, 111, 50, 9), labelArea.PixelFormat);
                    var levelFirst = RequestThread.NewMock(RequestThread.ChangeMock(markFirst));
                    var levelSecond = RequestThread.NewMock(RequestThread.ChangeMock(markSecond));
                    var levelThird = RequestThread.NewMock(RequestThread.ChangeMock(markThird));
                    // A mark level below 60 counts as present. If the first mark is present, the
                    // third line is tall (47 px) and the timer presence is read from the third
                    // mark. Otherwise the timer presence is read from the second mark.
                    if (levelFirst < 60)
                    {
                        _StateHelper = true;
                        if (levelThird < 60) m_StrategyHelper = false; else m_StrategyHelper = true;
                    }
                    else
                    {
                        _StateHelper = false;
                        if (levelSecond < 60) m_StrategyHelper = false; else m_StrategyHelper = true;
                    }

                    Bitmap line2;
                    Bitmap line3;
                    Bitmap line4 = null;
                    Bitmap line5 = null;

                    Bitmap scaled2 = null;
                    Bitmap scaled3 = null;
                    Bitmap scaled4 = null;
                    Bitmap scaled5 = null;

                    var line1 = textArea.Clone(new Rectangle(0, 0, 300, 21), textArea.PixelFormat);
                    line2 = textArea.Clone(new Rectangle(0, 21, 300, 21), textArea.PixelFormat);
                    // Line offsets follow the 21 px row pitch. A tall third line (42 + 47 = 89)
                    // pushes the later lines to 84 and 105. Without a timer, the location line
                    // moves up to take its place.
                    if (_StateHelper)
                    {
                        line3 = textArea.Clone(new Rectangle(0, 42, 300, 47), textArea.PixelFormat);
                        if (m_StrategyHelper)
                        {
                            line4 = textArea.Clone(new Rectangle(0, 84, 300, 21), textArea.PixelFormat);
                            line5 = textArea.Clone(new Rectangle(0, 105, 300, 47), textArea.PixelFormat);
                        }
                        else
                        {
                            line5 = textArea.Clone(new Rectangle(0, 84, 300, 47), textArea.PixelFormat);
                        }
                    }
                    else
                    {
                        line3 = textArea.Clone(new Rectangle(0, 42, 300, 21), textArea.PixelFormat);
                        if (m_StrategyHelper)
                        {
                            line4 = textArea.Clone(new Rectangle(0, 63, 300, 21), textArea.PixelFormat);
                            line5 = textArea.Clone(new Rectangle(0, 84, 300, 47), textArea.PixelFormat);
                        }
                        else
                        {
                            line5 = textArea.Clone(new Rectangle(0, 63, 300, 47), textArea.PixelFormat);
                        }
                    }

                    // Each line is upscaled by a factor of 4 before text recognition. A 300 x 21
                    // line becomes 1200 x 84.
                    var scaled1 = RequestThread.SelectMock(line1, 4);
                    scaled2 = RequestThread.SelectMock(line2, 4);
                    scaled3 = RequestThread.SelectMock(line3, 4);
                    if (m_StrategyHelper)
                        scaled4 = RequestThread.SelectMock(line4, 4);
                    scaled5 = RequestThread.SelectMock(line5, 4);

                    var numberText = RoleThread.InterpretPicture(scaled1, false).Trim();
                    var callbackText = RoleThread.InterpretPicture(scaled2, false).Trim();
                    var serviceText = RoleThread.InterpretPicture(scaled3, false).Trim();
                    var timeText = m_StrategyHelper ? RoleThread.InterpretPicture(scaled4, false).Trim() : "";
                    var locationText = RoleThread.InterpretPicture(scaled5, false).Trim();
                    // The text is read, so every clip is released before the checks below return.
                    foreach (var clip in new[] { textArea, labelArea, markFirst, markSecond, markThird, line1, line2, line3, line4, line5, scaled1, scaled2, scaled3, scaled4, scaled5 })
                        clip?.Dispose();

                    // Only the text after the first ':' is kept as the number. If there is no
                    // colon, the number text becomes empty, TryParse fails, and the method falls
                    // through to result code -1.
                    var numberParts = numberText.Replace(ReponseQueue.StartFilter(62902), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(62908), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(62914), ReponseQueue.StartFilter(62920)).Replace(ReponseQueue.StartFilter(8840), ReponseQueue.StartFilter(0)).Replace(ReponseQueue.StartFilter(62926), ReponseQueue.StartFilter(0)).Split(new char[] { ':' }, 2);
                    if (numberParts.Length > 1)
                        numberText = numberParts[1].Trim();
                    else
                        numberText = "";

                    if (int.TryParse(numberText.Replace(ReponseQueue.StartFilter(62932), "").Trim(), out v.claimDepth))
                    {
                        v.sizeIndex = -1;
                        var callbackIndex = ProductHelper.ChangeQueue(callbackText.Replace(ReponseQueue.StartFilter(6), ReponseQueue.StartFilter(62926)).Replace(ReponseQueue.StartFilter(62938), ReponseQueue.StartFilter(62944)).Replace(ReponseQueue.StartFilter(56918), ReponseQueue.StartFilter(62944)).Split(new char[] { '(' })[0].Trim(), PredicateCandidate._ObserverCandidate._Callback);
                        // A result equal to the list length means no entry was within the distance
                        // threshold, so the method returns result code 3.
                        if (callbackIndex == PredicateCandidate._ObserverCandidate._Callback.Length)
                        {
                            failure.resultCode = 3;
                            return failure;
                        }
                        else
                            _ = PredicateCandidate._ObserverCandidate._Callback[callbackIndex];
                        v.sizeIndex = callbackIndex;
                        if (v.sizeIndex == -1)
                        {
                            failure.resultCode = 3;
                            return failure;
                        }

                        if (_StateHelper)
                        {
                            serviceText = serviceText.Replace(ReponseQueue.StartFilter(40618), ReponseQueue.StartFilter(8496));
                        }

                        var serviceIndex = ProductHelper.ChangeQueue(serviceText.Trim(), PredicateCandidate._ObserverCandidate._Service);
                        if (serviceIndex == PredicateCandidate._ObserverCandidate._Service.Length)
                        {
                            failure.resultCode = 4;
                            return failure;
                        }
                        else
                            v.resourceName = PredicateCandidate._ObserverCandidate._Service[serviceIndex];
                        v.resourceIndex = serviceIndex;

                        if (m_StrategyHelper)
                        {
                            // The timer must have exactly three colon-separated parts, or the time
                            // stays at DateTime.MinValue. A part that fails to parse counts as 0.
                            // For example, "1d 02:03:04" gives 26 h, 3 min and 4 s added to
                            // baseTime.
                            var timeParts = timeText.Trim().Replace(ReponseQueue.StartFilter(8840), ReponseQueue.StartFilter(0)).Split(new char[] { ':' });
                            v.timerEnd = DateTime.MinValue;
                            if (timeParts.Length == 3)
                            {
                                var days = 0;
                                var hours = 0;
                                var minutes = 0;
                                var seconds = 0;
                                if (timeParts[0].Contains(ReponseQueue.StartFilter(62950)))
                                {
                                    var dayParts = timeParts[0].Split(new char[] { 'd' });
                                    if (dayParts.Length == 2)
                                    {
                                        int.TryParse(dayParts[0].Trim(), out days);
                                        int.TryParse(dayParts[1].Trim(), out hours);
                                    }
                                }
                                else
                                    int.TryParse(timeParts[0], out hours);
                                int.TryParse(timeParts[1], out minutes);
                                int.TryParse(timeParts[2], out seconds);
                                hours = hours + days * 24;
                                v.timerEnd = baseTime.AddHours(hours).AddMinutes(minutes).AddSeconds(seconds);
                            }
                        }

                        locationText = locationText.Trim();
                        // Only the first occurrence of that separator is kept. Later ones are
                        // removed from the remainder, which keeps a single split point for the
                        // coordinates.
                        if (locationText.Contains(ReponseQueue.StartFilter(40618)))
                        {
                            var pieces = locationText.Split(new string[] { ReponseQueue.StartFilter(40618) }, 2, StringSplitOptions.None);
                            pieces[1] = pieces[1].Replace(ReponseQueue.StartFilter(8496), "");
                            locationText = pieces[0] + ReponseQueue.StartFilter(8496) + pieces[1];
                        }
                        locationText = locationText.Replace(ReponseQueue.StartFilter(40618), "").Replace(ReponseQueue.StartFilter(62938), ReponseQueue.StartFilter(62944)).Replace(ReponseQueue.StartFilter(56918), ReponseQueue.StartFilter(62944)).Replace(ReponseQueue.StartFilter(62956), ReponseQueue.StartFilter(19938)).Replace(ReponseQueue.StartFilter(62962), ReponseQueue.StartFilter(19938)).Replace(ReponseQueue.StartFilter(50094), ReponseQueue.StartFilter(16392)).Replace(ReponseQueue.StartFilter(45060), ReponseQueue.StartFilter(8496)).Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(8496)).Replace(ReponseQueue.StartFilter(6), ReponseQueue.StartFilter(62944));
                        if (locationText.EndsWith(ReponseQueue.StartFilter(158)) || locationText.EndsWith(ReponseQueue.StartFilter(62908))) locationText = locationText.Remove(locationText.Length - 1) + ReponseQueue.StartFilter(19938);
                        // The location must split into exactly a name and a coordinate part, and
                        // the coordinates into exactly three space-separated tokens. Any other
                        // shape returns result code 6.
                        var nameAndCoords = locationText.Split(new char[] { '(' });
                        if (nameAndCoords.Length != 2)
                        {
                            failure.resultCode = 6;
                            return failure;
                        }

                        var coords = nameAndCoords[1].Split(new char[] { ' ' });
                        if (coords.Length != 3)
                        {
                            failure.resultCode = 6;
                            return failure;
                        }
                        else
                        {
                            var xText = coords[0].Trim().Replace(ReponseQueue.StartFilter(62902), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(62908), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(62914), ReponseQueue.StartFilter(62920)).Replace(ReponseQueue.StartFilter(62944), "");
                            var yText = coords[1].Trim().Replace(ReponseQueue.StartFilter(62902), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(62908), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(62914), ReponseQueue.StartFilter(62920));
                            var zText = coords[2].Trim().Replace(ReponseQueue.StartFilter(62902), ReponseQueue.StartFilter(146)).Replace(ReponseQueue.StartFilter(62908), ReponseQueue.StartFilter(158)).Replace(ReponseQueue.StartFilter(62914), ReponseQueue.StartFilter(62920)).Replace(ReponseQueue.StartFilter(19938), "");
                            var testIndex = ProductHelper.ChangeQueue(nameAndCoords[0].Trim().Replace(ReponseQueue.StartFilter(62968), "").Replace(ReponseQueue.StartFilter(62982), ReponseQueue.StartFilter(62994)), PredicateCandidate._ObserverCandidate.m_Tests);
                            if (testIndex == PredicateCandidate._ObserverCandidate.m_Tests.Length)
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            else
                                _ = PredicateCandidate._ObserverCandidate.m_Tests[testIndex];
                            v.locationIndex = testIndex;
                            if (int.TryParse(xText, out var xValue))
                            {
                                v.claimPosition.X = xValue;
                            }
                            else
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            if (int.TryParse(yText, out var yValue))
                            {
                                v.claimPosition.Y = yValue;
                            }
                            else
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            if (int.TryParse(zText, out var zValue))
                            {
                                v.positionZ = zValue;
                            }
                            else
                            {
                                failure.resultCode = 6;
                                return failure;
                            }

                            // The claim is rejected with result code 7 only when two conditions both
                            // hold. It must lie farther than 5 times the largest of the three
                            // bridge values from the player's X/Y position, and it must not
                            // already be among the drops of the current run. For example, a claim
                            // at (110, 100) seen from a player at (100, 100) with a maximum of 1
                            // is 10 away, which exceeds 5.
                            if (Math.Sqrt(Math.Pow(v.claimPosition.X - PredicateCandidate.bridgeCandidate.VisitParser(), 2) + Math.Pow(v.claimPosition.Y - PredicateCandidate.bridgeCandidate.AddParser(), 2)) > 5 * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.InterruptParser(), PredicateCandidate.bridgeCandidate.CloneParser()), PredicateCandidate.bridgeCandidate.SortParser()) && !PredicateCandidate._ObserverCandidate.CheckIfClaimInDropsOfCurrentRun(v, PredicateCandidate.schemaCandidate.GetCurrentSession().sessionId))
                            {
                                failure.resultCode = 7;
                                return failure;

                            }


                            return v;
                        }


                    }




                }
                else
                {
                    failure.resultCode = 2;
                    return failure;
                }


            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(710, ex);
            }

            // This point is reached only after an exception, or when the number fails to parse.
            // The returned object never carries the parsed fields.
            failure.resultCode = -1;
            return failure;
        }
    }
}
