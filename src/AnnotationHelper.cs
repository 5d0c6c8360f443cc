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

            PredicateCandidate.findsDatabase.AddDatabaseOpenedHandler(OnDataChanged);
            PredicateCandidate.bridgeCandidate.SubRangeChanged += OnSourceChanged;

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
            if (PredicateCandidate.findsDatabase.m_DatabaseReady)
            {
                m_SortedItems = new List<Publisher>(PredicateCandidate.findsDatabase.servers);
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
                    if (PredicateCandidate.findsDatabase.serverIcons[item.entryIndex] != ReponseQueue.StartFilter(62664) && PredicateCandidate.findsDatabase.serverIcons[item.entryIndex] != ReponseQueue.StartFilter(8864))
                    {
                        var picture = new PictureBox();
                        // The resource with the suffix is shown at rest, and the plain name is
                        // shown on hover. Both resources must exist.
                        picture.Image = (Bitmap)DrasaNia.Properties.Resources.ResourceManager.GetObject(PredicateCandidate.findsDatabase.serverIcons[item.entryIndex] + ReponseQueue.StartFilter(62670));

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
                                ((PictureBox)sender).Image = (Image)DrasaNia.Properties.Resources.ResourceManager.GetObject(PredicateCandidate.findsDatabase.serverIcons[item.entryIndex]);
                        };
                        picture.MouseLeave += delegate (Object sender, EventArgs args)
                        {
                            using (((PictureBox)sender).Image)
                                ((PictureBox)sender).Image = (Image)DrasaNia.Properties.Resources.ResourceManager.GetObject(PredicateCandidate.findsDatabase.serverIcons[item.entryIndex] + ReponseQueue.StartFilter(62670));
                        };

                        // Only items whose subRange matches the current bridge value are shown.
                        // The tabGroup value selects the tab, and any tabGroup other than 0, 1 or 2 is
                        // dropped.
                        if (item.subRange == PredicateCandidate.bridgeCandidate.GetSubRange())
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
        public static Bitmap ToGrayscale(Bitmap image)
        {
            if (image != null)
            {
                var result = new Bitmap(image.Width, image.Height);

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
                    graphics.DrawImage(image, new Rectangle(0, 0, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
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
        static int m_MatchDistanceLimit = 3;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int ClosestMatch(string text, string[] candidates)
        {
            // Only names closer than this threshold (3 edits) can match. The result equals
            // candidates.Length when nothing qualifies, or when an exception occurs.
            var bestDistance = m_MatchDistanceLimit;
            var bestIndex = candidates.Length;
            try
            {
                for (var index = 0; index < candidates.Length; index++)
                {
                    var distance = EditDistance(text.ToLower(), candidates[index].ToLower());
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
                PredicateCandidate.LogError(709, ex);
            }
            return bestIndex;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static int EditDistance(string first, string second)
        {
            try
            {
                var rows = first.Length + 1;
                var cols = second.Length + 1;
                var distances = new int[rows, cols];
                // The first row and column hold the cost of building a prefix from the empty
                // string.
                for (var row = 0; row < rows; row++) distances[row, 0] = row;
                for (var col = 0; col < cols; col++) distances[0, col] = col;
                for (var col = 1; col < cols; col++)
                {
                    for (var row = 1; row < rows; row++)
                    {
                        if (first[row - 1] == second[col - 1])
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
                PredicateCandidate.LogError(700, ex);
                return 0;
            }
        }
	}
    internal class ValHelper
    {
        internal static bool m_TallThirdLine = false;
        internal static bool m_HasTimer = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static Page ReadClaim(Page claim)
        {
            // The base time is read once, before any parsing, so the remaining-time offset is
            // added to a single fixed moment.
            var baseTime = PredicateCandidate.poolCandidate.DisablePage();
            var failure = new Page();
            // Failure results keep the source image so the caller can still show it. A null image
            // returns result code 1 immediately.
            failure.claimImage = claim.claimImage;

            try
            {
                if (claim.claimImage == null)
                {
                    failure.resultCode = 1;
                    return failure;
                }

                // Both coordinates negative means no anchor has been found yet. A caller may pass
                // a preset anchor, which skips every template search.
                if (claim.claimAnchor.X < 0 && claim.claimAnchor.Y < 0)
                {
                    claim.claimAnchor = RequestThread.FindTemplate(claim.claimImage, DrasaNia.Properties.Resources.IncludeRepository(), 60);
                }
                // The first template search failed, so each fallback template is tried in turn. A
                // later search runs only while the earlier ones have all missed.
                if (claim.claimAnchor.X < 0 && claim.claimAnchor.Y < 0)
                {
                    if (claim.claimAnchor.X < 0 && claim.claimAnchor.Y < 0)
                        claim.claimAnchor = RequestThread.FindTemplate(claim.claimImage, DrasaNia.Properties.Resources.MapRepository(), 60);
                    if (claim.claimAnchor.X < 0 && claim.claimAnchor.Y < 0)
                        claim.claimAnchor = RequestThread.FindTemplate(claim.claimImage, DrasaNia.Properties.Resources.UpdateRepository(), 60);
                    if (claim.claimAnchor.X < 0 && claim.claimAnchor.Y < 0)
                        claim.claimAnchor = RequestThread.FindTemplate(claim.claimImage, DrasaNia.Properties.Resources.ComputeRepository(), 60);

                    if (claim.claimAnchor.X >= 0 && claim.claimAnchor.Y >= 0)
                    {
                        // Rebase the match point so the mark and clip offsets below hold for every
                        // template. The marks are probed at X + 111 and Y - 62 in the next block,
                        // undoing this shift.
                        claim.claimAnchor.X -= 111;
                        claim.claimAnchor.Y -= -62;
                    }
                }

                Bitmap textArea = null;
                Bitmap labelArea = null;

                // The anchor must leave room to its right and below for the clips that follow. The
                // text area reaches X + 400 and Y + 146, so Clone would throw without this bound.
                if (claim.claimAnchor.X >= 0 && claim.claimAnchor.Y >= 0 && claim.claimAnchor.X < claim.claimImage.Width - 400 && claim.claimAnchor.Y < claim.claimImage.Height - 150)
                {
                    if (RequestThread.TemplateMatchesAt(claim.claimImage, DrasaNia.Properties.Resources.MapRepository(), 60, claim.claimAnchor.X + 111, claim.claimAnchor.Y - 62))
                        claim.claimKind = 0;
                    if (RequestThread.TemplateMatchesAt(claim.claimImage, DrasaNia.Properties.Resources.UpdateRepository(), 60, claim.claimAnchor.X + 111, claim.claimAnchor.Y - 62))
                        claim.claimKind = 1;
                    if (RequestThread.TemplateMatchesAt(claim.claimImage, DrasaNia.Properties.Resources.ComputeRepository(), 60, claim.claimAnchor.X + 111, claim.claimAnchor.Y - 62))
                        claim.claimKind = 2;

                    // Each later matching mark overwrites claimKind, so when several marks match, the
                    // last one checked wins. A value of -1 leaves both areas null, which gives
                    // result code 2 further down.
                    if (claim.claimKind != -1)
                    {
                        textArea = claim.claimImage.Clone(new Rectangle(claim.claimAnchor.X + 100, claim.claimAnchor.Y - 6, 300, 152), claim.claimImage.PixelFormat);
                        labelArea = claim.claimImage.Clone(new Rectangle(claim.claimAnchor.X - 0, claim.claimAnchor.Y - 6, 100, 152), claim.claimImage.PixelFormat);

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
                        RequestThread.SetGrayPixels(RequestThread.ApplyGamma(RequestThread.StretchLevels(RequestThread.SuppressColour(RequestThread.GetArgbPixels(textArea), 5), 100), 1.5), textArea);
                    }
                }

                if (textArea != null && labelArea != null)
                {
                    // Check the type by small image at left-top corner
                    var markFirst = labelArea.Clone(new Rectangle(0, 69, 50, 9), labelArea.PixelFormat);
                    var markSecond = labelArea.Clone(new Rectangle(0, 90, 50, 9), labelArea.PixelFormat);
                    var markThird = labelArea.Clone(new Rectangle(0, 111, 50, 9), labelArea.PixelFormat);
                    var levelFirst = RequestThread.MeanBrightness(RequestThread.GetArgbPixels(markFirst));
                    var levelSecond = RequestThread.MeanBrightness(RequestThread.GetArgbPixels(markSecond));
                    var levelThird = RequestThread.MeanBrightness(RequestThread.GetArgbPixels(markThird));
                    // A mark level below 60 counts as present. If the first mark is present, the
                    // third line is tall (47 px) and the timer presence is read from the third
                    // mark. Otherwise the timer presence is read from the second mark.
                    if (levelFirst < 60)
                    {
                        m_TallThirdLine = true;
                        if (levelThird < 60) m_HasTimer = false; else m_HasTimer = true;
                    }
                    else
                    {
                        m_TallThirdLine = false;
                        if (levelSecond < 60) m_HasTimer = false; else m_HasTimer = true;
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
                    if (m_TallThirdLine)
                    {
                        line3 = textArea.Clone(new Rectangle(0, 42, 300, 47), textArea.PixelFormat);
                        if (m_HasTimer)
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
                        if (m_HasTimer)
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
                    var scaled1 = RequestThread.ScaleImage(line1, 4);
                    scaled2 = RequestThread.ScaleImage(line2, 4);
                    scaled3 = RequestThread.ScaleImage(line3, 4);
                    if (m_HasTimer)
                        scaled4 = RequestThread.ScaleImage(line4, 4);
                    scaled5 = RequestThread.ScaleImage(line5, 4);

                    var numberText = RoleThread.InterpretPicture(scaled1, false).Trim();
                    var callbackText = RoleThread.InterpretPicture(scaled2, false).Trim();
                    var serviceText = RoleThread.InterpretPicture(scaled3, false).Trim();
                    var timeText = m_HasTimer ? RoleThread.InterpretPicture(scaled4, false).Trim() : "";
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

                    if (int.TryParse(numberText.Replace(ReponseQueue.StartFilter(62932), "").Trim(), out claim.claimDepth))
                    {
                        claim.sizeIndex = -1;
                        var callbackIndex = ProductHelper.ClosestMatch(callbackText.Replace(ReponseQueue.StartFilter(6), ReponseQueue.StartFilter(62926)).Replace(ReponseQueue.StartFilter(62938), ReponseQueue.StartFilter(62944)).Replace(ReponseQueue.StartFilter(56918), ReponseQueue.StartFilter(62944)).Split(new char[] { '(' })[0].Trim(), PredicateCandidate.findsDatabase.ruleModNames);
                        // A result equal to the list length means no entry was within the distance
                        // threshold, so the method returns result code 3.
                        if (callbackIndex == PredicateCandidate.findsDatabase.ruleModNames.Length)
                        {
                            failure.resultCode = 3;
                            return failure;
                        }
                        claim.sizeIndex = callbackIndex;
                        if (claim.sizeIndex == -1)
                        {
                            failure.resultCode = 3;
                            return failure;
                        }

                        if (m_TallThirdLine)
                        {
                            serviceText = serviceText.Replace(ReponseQueue.StartFilter(40618), ReponseQueue.StartFilter(8496));
                        }

                        var serviceIndex = ProductHelper.ClosestMatch(serviceText.Trim(), PredicateCandidate.findsDatabase.serverNames);
                        if (serviceIndex == PredicateCandidate.findsDatabase.serverNames.Length)
                        {
                            failure.resultCode = 4;
                            return failure;
                        }
                        else
                            claim.resourceName = PredicateCandidate.findsDatabase.serverNames[serviceIndex];
                        claim.resourceIndex = serviceIndex;

                        if (m_HasTimer)
                        {
                            // The timer must have exactly three colon-separated parts, or the time
                            // stays at DateTime.MinValue. A part that fails to parse counts as 0.
                            // For example, "1d 02:03:04" gives 26 h, 3 min and 4 s added to
                            // baseTime.
                            var timeParts = timeText.Trim().Replace(ReponseQueue.StartFilter(8840), ReponseQueue.StartFilter(0)).Split(new char[] { ':' });
                            claim.timerEnd = DateTime.MinValue;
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
                                claim.timerEnd = baseTime.AddHours(hours).AddMinutes(minutes).AddSeconds(seconds);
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
                            var serverIndex = ProductHelper.ClosestMatch(nameAndCoords[0].Trim().Replace(ReponseQueue.StartFilter(62968), "").Replace(ReponseQueue.StartFilter(62982), ReponseQueue.StartFilter(62994)), PredicateCandidate.findsDatabase.regionNames);
                            if (serverIndex == PredicateCandidate.findsDatabase.regionNames.Length)
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            claim.locationIndex = serverIndex;
                            if (int.TryParse(xText, out var xValue))
                            {
                                claim.claimPosition.X = xValue;
                            }
                            else
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            if (int.TryParse(yText, out var yValue))
                            {
                                claim.claimPosition.Y = yValue;
                            }
                            else
                            {
                                failure.resultCode = 6;
                                return failure;
                            }
                            if (int.TryParse(zText, out var zValue))
                            {
                                claim.positionZ = zValue;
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
                            if (Math.Sqrt(Math.Pow(claim.claimPosition.X - PredicateCandidate.bridgeCandidate.GetPositionX(), 2) + Math.Pow(claim.claimPosition.Y - PredicateCandidate.bridgeCandidate.GetPositionY(), 2)) > 5 * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.GetOreRadius(), PredicateCandidate.bridgeCandidate.GetEnemyRadius()), PredicateCandidate.bridgeCandidate.GetTreasureRadius()) && !PredicateCandidate.findsDatabase.CheckIfClaimInDropsOfCurrentRun(claim, PredicateCandidate.runSessions.GetCurrentSession().sessionId))
                            {
                                failure.resultCode = 7;
                                return failure;

                            }


                            return claim;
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
                PredicateCandidate.LogError(710, ex);
            }

            // This point is reached only after an exception, or when the number fails to parse.
            // The returned object never carries the parsed fields.
            failure.resultCode = -1;
            return failure;
        }
    }
}
