/*
 * Builds a tabbed settings window whose controls are loaded once from the shared
 * PredicateCandidate.preferences and keyBindings objects, and whose change handlers write each
 * later edit straight back to those objects. Hot-key labels are refreshed from the BindingChanged
 * event, which is marshalled onto the UI thread, and a balance bar is recoloured from the readings
 * event. On the automatic tab, CaptureButton_Click asks BroadcasterHelper for a frame and
 * CaptureTimer_Tick polls until it arrives. A five-click sequence on the picture box, tracked by
 * four flags, then picks two screen points, and two capture regions are computed from them, stored
 * and previewed. Colour swatches carry a group:item tag that ColorSwatch_Click uses to choose
 * which colour setting a dialog choice is written to.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Settings window. Its tabs show and set the hot keys and set up screenshots, the
    /// key, spoken alerts, screen-region calibration and display colours. The user's close only
    /// hides it, so one instance lives for the whole session.
    /// </summary>
    internal class GlobalCandidate : Form
    {
        private int tokenCandidate;
        /// <summary>
        /// Calibration state flag, set once a screenshot has been captured into capturedScreen.
        /// CalibrationPictureBox_MouseClick ignores clicks until this is true.
        /// </summary>
        private bool screenCaptured;
        /// <summary>
        /// Calibration state flag. CalibrationPictureBox_MouseClick flips it on each click. While it is true the
        /// picture box shows the 500x560 crop, and while it is false it shows a zoomed view.
        /// </summary>
        private bool cropShown;
        /// <summary>
        /// Set by the click that builds the first zoom and kept for the rest of the sequence. With
        /// screenCaptured, cropShown and secondZoomShown it tells CalibrationPictureBox_MouseClick
        /// which of its five steps a click belongs to: full screenshot, crop, first zoom, crop
        /// again or second zoom.
        /// </summary>
        private bool firstZoomShown;
        /// <summary>
        /// Set by the click that builds the second zoom. The final click clears it again when the
        /// second point is rejected, which returns the sequence to the second crop step.
        /// </summary>
        private bool secondZoomShown;
        /// <summary>
        /// Start time of the current capture wait. CaptureTimer_Tick stops waiting once more than
        /// 300 seconds have passed since this moment.
        /// </summary>
        private DateTime captureStart;
        /// <summary>
        /// Magnification of both zoom images. Each crop pixel becomes a 10x10 block, so a 250x250
        /// zoom covers 25x25 crop pixels, and a mouse position divided by this value gives a cell
        /// index from 0 to 24. Every division below relies on it being nonzero.
        /// </summary>
        private static int zoomFactor;
        /// <summary>
        /// Full captured screenshot. It starts as a 1x1 placeholder, so ShowRegionsPreview draws
        /// nothing until a real capture replaces it.
        /// </summary>
        private Bitmap capturedScreen;
        /// <summary>
        /// The 500x560 part of capturedScreen chosen by the first calibration click. Clone copies
        /// it in this bitmap's current pixel format, which for the initial 1x1 placeholder is the
        /// default format of new Bitmap(1, 1). Both zoom images are read from it, and it is shown
        /// again between the two zooms.
        /// </summary>
        private Bitmap cropImage;
        /// <summary>
        /// 250x250 zoom image for the first point. It is allocated once and overwritten pixel by
        /// pixel each time a first zoom is built. CalibrationPictureBox_MouseMove highlights a
        /// copy, so this bitmap keeps the plain zoom.
        /// </summary>
        private Bitmap firstZoomImage;
        /// <summary>
        /// 250x250 zoom image for the second point, built the same way as firstZoomImage.
        /// </summary>
        private Bitmap secondZoomImage;
        /// <summary>
        /// Top-left corner of cropImage in screenshot pixels. The final click adds it to a zoom
        /// origin and a pick to turn a point back into screenshot coordinates.
        /// </summary>
        private Point cropOrigin;
        /// <summary>
        /// Top-left corner of the first zoom window inside cropImage, in crop pixels, after
        /// clamping to the crop.
        /// </summary>
        private Point firstZoomOrigin;
        /// <summary>
        /// Cell picked in the first zoom, from 0 to 24 on each axis, in crop pixels relative to
        /// firstZoomOrigin.
        /// </summary>
        private Point firstPick;
        /// <summary>
        /// Top-left corner of the second zoom window inside cropImage. The final click compares it
        /// with firstZoomOrigin to check that the second point lies below the first.
        /// </summary>
        private Point secondZoomOrigin;
        /// <summary>
        /// Cell picked in the second zoom, in the same units as firstPick.
        /// </summary>
        private Point secondPick;
        /// <summary>
        /// Container the capture timer is registered with, so Dispose releases the timer along with
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private TabControl tabControl;
        private TabPage hotKeysTab;
        private Label hotKey1Label;
        private GroupBox hotKeysGroup;
        private Label hotKey2KeyLabel;
        private Label hotKey1KeyLabel;
        private Label hotKey2Label;
        private Button hotKey2Button;
        private Button hotKey1Button;
        private Button hotKey4Button;
        private Label hotKey4KeyLabel;
        private Label hotKey4Label;
        private Button hotKey5Button;
        private Label hotKey5KeyLabel;
        private Label hotKey5Label;
        /// <summary>
        /// Tab page holding _QueueParser, _AttributeParser, _IdentifierParser and _ParserParser.
        /// RateIdentifier fills these controls from stored data and InsertIdentifier submits them.
        /// </summary>
        private TabPage candidateParser;
        /// <summary>
        /// Submit button, created disabled. CountIdentifier enables it on any edit of _QueueParser
        /// or _AttributeParser, and InsertIdentifier disables it when ForgotAttribute returns 1.
        /// </summary>
        private Button _ParserParser;
        /// <summary>
        /// Its state is passed to ForgotAttribute as 1 or 0, and RateIdentifier sets it from field
        /// 2 of the stored data.
        /// </summary>
        private CheckBox _AttributeParser;
        private TextBox _QueueParser;
        private Label mockParser;
        private GroupBox iteratorParser;
        /// <summary>
        /// Read-only multiline box that RateIdentifier fills with decoded field 3 of the stored
        /// data.
        /// </summary>
        private TextBox _IdentifierParser;
        private Label invocationParser;
        private TabPage generalTab;
        private CheckBox policyParser;
        private GroupBox m_RequestParser;
        /// <summary>
        /// Its CheckedChanged runs VisitIdentifier, which passes the new state to
        /// preferences.ChangeHelper on every toggle.
        /// </summary>
        private CheckBox m_MappingParser;
        private GroupBox roleParser;
        private GroupBox screenshotGroup;
        private TextBox autoDelayTextBox;
        private Label autoDelayLabel;
        private Button hotKey6Button;
        private Label hotKey6KeyLabel;
        private Label hotKey6Label;
        private Label generalFooterLabel;
        private Label hotKeysFooterLabel;
        private RadioButton pngRadioButton;
        private TextBox jpegQualityTextBox;
        private Label jpegQualityLabel;
        private RadioButton jpegRadioButton;
        private CheckBox screenshotEnableCheckBox;
        private TabPage voiceTab;
        private CheckBox voiceEnableCheckBox;
        private Label voiceFooterLabel;
        private TabPage autoTab;
        /// <summary>
        /// Besides storing its own setting, it gates the capture button through
        /// AutoPositionCheckBox_CheckedChanged.
        /// </summary>
        private CheckBox autoPositionCheckBox;
        private CheckBox autoClaimsCheckBox;
        private CheckBox autoDropsCheckBox;
        private Button hotKey3Button;
        private Label hotKey3KeyLabel;
        private Label hotKey3Label;
        private Label autoFooterLabel;
        private PictureBox calibrationPictureBox;
        private Button captureButton;
        /// <summary>
        /// No Interval is set, so it ticks at the Windows Forms default of 100 ms while a capture
        /// is awaited.
        /// </summary>
        private System.Windows.Forms.Timer captureTimer;
        /// <summary>
        /// Recoloured by OnReadingsChanged. It shows the designer's red until the first readings
        /// event arrives.
        /// </summary>
        private PictureBox balanceIndicator;
        private GroupBox voiceAlertsGroup;
        private CheckBox voiceFailureCheckBox;
        private CheckBox voiceClaimDataCheckBox;
        private CheckBox voiceWarningCheckBox;
        private CheckBox voiceDepletedCheckBox;
        private CheckBox voiceCongratulationsCheckBox;
        private GroupBox voiceClaimDataGroup;
        private CheckBox voiceDropCoverageCheckBox;
        private CheckBox voiceSizeNameCheckBox;
        private CheckBox voiceSizeCheckBox;
        private CheckBox voiceDepthCheckBox;
        private CheckBox voiceResourceNameCheckBox;
        private CheckBox voiceValueRangeCheckBox;
        private Button hotKey7Button;
        private Label hotKey7KeyLabel;
        private Label hotKey7Label;
        private TabPage colorsTab;
        /// <summary>
        /// One dialog serves every swatch. ColorSwatch_Click seeds it with the clicked swatch's
        /// colour before showing it.
        /// </summary>
        private ColorDialog colorDialog;
        /// <summary>
        /// When ColorSwatch_Click repaints swatches, it searches only the group boxes that are
        /// direct children of this panel. A swatch it should update must therefore sit one level
        /// inside one of them.
        /// </summary>
        private Panel colorsPanel;
        private GroupBox playerColorsGroup;
        /// <summary>
        /// Holds one label and swatch row per server name. The constructor adds these rows at run
        /// time and resizes the group to fit them.
        /// </summary>
        private GroupBox serverColorsGroup;
        private GroupBox dropColorsGroup;
        private PictureBox dropTre2Swatch;
        private PictureBox dropTre1Swatch;
        private PictureBox dropEnm2Swatch;
        private PictureBox dropOre2Swatch;
        private PictureBox dropEnm1Swatch;
        private PictureBox dropOre1Swatch;
        private Label dropTreLabel;
        private Label dropEnmLabel;
        private Label dropOreLabel;
        private PictureBox playerTre2Swatch;
        private PictureBox playerTre1Swatch;
        private PictureBox playerEnm2Swatch;
        private PictureBox playerOre2Swatch;
        private PictureBox playerEnm1Swatch;
        private PictureBox playerOre1Swatch;
        private Label playerTreLabel;
        private Label playerEnmLabel;
        private Label playerOreLabel;
        private GroupBox mapColorsGroup;
        private PictureBox hexDistYSwatch;
        private PictureBox hexDistXSwatch;
        private Label hexDistLabel;
        private PictureBox hexVectorSwatch;
        private PictureBox hexGridSwatch;
        private PictureBox dropToClaim2Swatch;
        private PictureBox dropToClaim1Swatch;
        private Label hexVectorLabel;
        private Label hexGridLabel;
        private Label dropToClaimLabel;
        /// <summary>
        /// Shows the prompt for the current calibration step. CaptureButton_Click,
        /// CaptureTimer_Tick and each step of CalibrationPictureBox_MouseClick set a new text.
        /// </summary>
        private Label calibrationHintLabel;
        private Label screenshotNoteLabel;
        private Label firstRegionWidthLabel;
        /// <summary>
        /// Each first-region box's TextChanged parses the box, writes one preference and redraws
        /// the preview. The calibration's final click writes all four boxes.
        /// </summary>
        private TextBox firstRegionYTextBox;
        private Label firstRegionYLabel;
        private TextBox firstRegionXTextBox;
        private Label firstRegionXLabel;
        private TextBox firstRegionHeightTextBox;
        private Label firstRegionHeightLabel;
        private TextBox firstRegionWidthTextBox;
        private Label firstRegionNoteLabel;

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so
        /// zoomFactor is 10 before any calibration code divides by it.
        /// </summary>
        static GlobalCandidate()
        {
            ConfigurationQueue.VerifyAdvisor();
            zoomFactor = 10;
        }

        /// <summary>
        /// Builds the controls first, then fills them from the shared hot-key and settings objects.
        /// Every control field is assigned in InitializeComponent, so nothing below may run before
        /// that call.
        /// </summary>
        public GlobalCandidate()
        {
            ConfigurationQueue.VerifyAdvisor();

            tokenCandidate = 1;
            captureStart = DateTime.Now;
            this.capturedScreen = new Bitmap(1, 1);
            this.cropImage = new Bitmap(1, 1);
            // Both zoom images are allocated once at 250x250 to match zoomWidth and zoomHeight in
            // CalibrationPictureBox_MouseClick, whose loops write every pixel. A different size
            // here would leave stale pixels or fail in SetPixel.
            this.firstZoomImage = new Bitmap(250, 250);
            this.secondZoomImage = new Bitmap(250, 250);
            // The calibration points stay at the origin until the matching click steps assign
            // them.
            this.cropOrigin = new Point(0, 0);
            this.firstZoomOrigin = new Point(0, 0);
            this.firstPick = new Point(0, 0);
            this.secondZoomOrigin = new Point(0, 0);
            this.secondPick = new Point(0, 0);

            // Setting control values after this call raises the change handlers wired up inside
            // it. Most assignments below therefore also write the same value back to preferences.
            InitializeComponent();

            try
            {
                // When GetHotKeysOn reports false, every hot-key set button is disabled and the
                // hot-key group caption is replaced with a red notice. The hot keys are still
                // displayed below.
                if (!PredicateCandidate.keyBindings.GetHotKeysOn())
                {
                    this.hotKey1Button.Enabled = false;
                    this.hotKey2Button.Enabled = false;
                    this.hotKey4Button.Enabled = false;
                    this.hotKey5Button.Enabled = false;
                    this.hotKey6Button.Enabled = false;
                    this.hotKey3Button.Enabled = false;
                    this.hotKeysGroup.Text = ReponseQueue.StartFilter(89020);
                    this.hotKeysGroup.ForeColor = Color.Red;
                }

                // The first refresh of the hot-key labels. It leaves out hotKey7KeyLabel, which
                // is only filled by OnHotKeysChanged once the hot-key object raises its event.
                this.hotKey1KeyLabel.Text = PredicateCandidate.keyBindings.GetOreDropKey().ToString();
                this.hotKey2KeyLabel.Text = PredicateCandidate.keyBindings.GetEnemyDropKey().ToString();
                this.hotKey3KeyLabel.Text = PredicateCandidate.keyBindings.GetTreasureDropKey().ToString();
                this.hotKey4KeyLabel.Text = PredicateCandidate.keyBindings.GetCaptureKey().ToString();
                this.hotKey5KeyLabel.Text = PredicateCandidate.keyBindings.GetClaimTimerKey().ToString();
                this.hotKey6KeyLabel.Text = PredicateCandidate.keyBindings.GetRunUpdateKey().ToString();

                // The designer leaves this box unchecked, so its handler runs here only when the
                // stored value is true, and then it writes that same value back.
                this.screenshotEnableCheckBox.Checked = PredicateCandidate.preferences.Screenshot_Enable;
                // This raises AutoDelayTextBox_TextChanged, which parses the text and stores the
                // same number again.
                this.autoDelayTextBox.Text = PredicateCandidate.preferences.Screenshot_AutoDelay.ToString();

                // The two radio buttons form one group, so checking one unchecks the other. Only
                // pngRadioButton has a CheckedChanged handler, and PngRadioButton_CheckedChanged reads pngRadioButton for
                // either choice.
                if (PredicateCandidate.preferences.Screenshot_IsPng)
                {
                    this.pngRadioButton.Checked = true;
                }
                else
                {
                    this.jpegRadioButton.Checked = true;
                }
                // JpegQualityTextBox_TextChanged runs here and clamps the stored value to 5..100,
                // so an out-of-range stored quality is corrected on load. A stored 150 becomes
                // 100, while the box keeps showing 150.
                this.jpegQualityTextBox.Text = PredicateCandidate.preferences.Screenshot_JpegQuality.ToString();

                // The swatches show the stored colours. ColorSwatch_Click later reads a swatch's
                // BackColor to seed the colour dialog.
                this.playerOre1Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Ore1;
                this.playerOre2Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Ore2;
                this.playerEnm1Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Enm1;
                this.playerEnm2Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Enm2;
                this.playerTre1Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Tre1;
                this.playerTre2Swatch.BackColor = PredicateCandidate.preferences.PlayerColor_Tre2;
                this.dropOre1Swatch.BackColor = PredicateCandidate.preferences.DropColor_Ore1;
                this.dropOre2Swatch.BackColor = PredicateCandidate.preferences.DropColor_Ore2;
                this.dropEnm1Swatch.BackColor = PredicateCandidate.preferences.DropColor_Enm1;
                this.dropEnm2Swatch.BackColor = PredicateCandidate.preferences.DropColor_Enm2;
                this.dropTre1Swatch.BackColor = PredicateCandidate.preferences.DropColor_Tre1;
                this.dropTre2Swatch.BackColor = PredicateCandidate.preferences.DropColor_Tre2;
                this.dropToClaim1Swatch.BackColor = PredicateCandidate.preferences.MapColor_DropToClaim1;
                this.dropToClaim2Swatch.BackColor = PredicateCandidate.preferences.MapColor_DropToClaim2;
                this.hexGridSwatch.BackColor = PredicateCandidate.preferences.MapColor_HexGrid_Grid;
                this.hexVectorSwatch.BackColor = PredicateCandidate.preferences.MapColor_HexGrid_Vector;
                this.hexDistXSwatch.BackColor = PredicateCandidate.preferences.MapColor_HexGrid_DistX;
                this.hexDistYSwatch.BackColor = PredicateCandidate.preferences.MapColor_HexGrid_DistY;

                // The height is a 15-pixel header, 20 pixels per server row and a 5-pixel bottom
                // margin. Three servers give 15 + 60 + 5 = 80 and none give 20, replacing the
                // designer's height of 327.
                this.serverColorsGroup.Height = 15 + PredicateCandidate.findsDatabase.serverNames.Length * 20 + 5;
                for (int i = 0; i < PredicateCandidate.findsDatabase.serverNames.Length; i++)
                {
                    // Row i sits at y = 20 + 20i, so rows fall at 20, 40, 60 and so on, matching
                    // the height computed above. The swatch is drawn one pixel higher than its
                    // label.
                    int y = 20 + i * 20;

                    Label label = new Label();
                    label.Text = PredicateCandidate.findsDatabase.serverNames[i];
                    label.Location = new Point(5, y);
                    label.AutoSize = true;
                    this.serverColorsGroup.Controls.Add(label);

                    PictureBox pictureBox = new PictureBox();
                    // Entries beyond the end of the stored colour list fall back to AntiqueWhite.
                    // The list is only read here; ColorSwatch_Click pads it when such a row is set.
                    if (PredicateCandidate.preferences.GetResourceColors().Count > i)
                        pictureBox.BackColor = PredicateCandidate.preferences.GetResourceColors()[i];
                    else
                        pictureBox.BackColor = Color.AntiqueWhite;
                    pictureBox.BorderStyle = BorderStyle.FixedSingle;
                    // The swatch is placed 32 pixels in from the group's current right edge and
                    // anchored right, so it follows that edge when the group is resized.
                    pictureBox.Location = new Point(this.serverColorsGroup.Width - 32, y - 1);
                    pictureBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                    pictureBox.Size = new Size(16, 16);
                    // The tag is a prefix plus the row index. ColorSwatch_Click splits it on ':' and
                    // uses the second part as the list index. The row is only handled there if the
                    // split gives exactly two parts.
                    pictureBox.Tag = ReponseQueue.StartFilter(89064) + i.ToString();
                    pictureBox.Click += new EventHandler(ColorSwatch_Click);
                    this.serverColorsGroup.Controls.Add(pictureBox);
                }

                this.voiceEnableCheckBox.Checked = PredicateCandidate.preferences.Voice_Enable;
                this.voiceFailureCheckBox.Checked = PredicateCandidate.preferences.Voice_Failure;
                this.voiceWarningCheckBox.Checked = PredicateCandidate.preferences.Voice_Warning;
                this.voiceCongratulationsCheckBox.Checked = PredicateCandidate.preferences.Voice_Congratulations;
                this.voiceDepletedCheckBox.Checked = PredicateCandidate.preferences.Voice_Depleted;
                this.voiceClaimDataCheckBox.Checked = PredicateCandidate.preferences.Voice_ClaimData;
                this.voiceResourceNameCheckBox.Checked = PredicateCandidate.preferences.Voice_ResourceName;
                this.voiceDepthCheckBox.Checked = PredicateCandidate.preferences.Voice_Depth;
                this.voiceSizeCheckBox.Checked = PredicateCandidate.preferences.Voice_Size;
                this.voiceSizeNameCheckBox.Checked = PredicateCandidate.preferences.Voice_SizeName;
                this.voiceDropCoverageCheckBox.Checked = PredicateCandidate.preferences.Voice_DropCoverage;
                this.voiceValueRangeCheckBox.Checked = PredicateCandidate.preferences.Voice_ValueRange;
                // Setting a checkbox to the state it already has raises no CheckedChanged, so the
                // two voice groups are set from the master switch here, as VoiceEnableCheckBox_CheckedChanged does
                // when it is toggled.
                VoiceEnableCheckBox_CheckedChanged(this.voiceEnableCheckBox, EventArgs.Empty);
                // Fills the registration tab from the stored key data.
                RateIdentifier();

                this.autoPositionCheckBox.Checked = PredicateCandidate.preferences.Auto_Position;
                this.autoDropsCheckBox.Checked = PredicateCandidate.preferences.Auto_Drops;
                this.autoClaimsCheckBox.Checked = PredicateCandidate.preferences.Auto_Claims;
                // The capture button is only usable while automatic positioning is on.
                // AutoPositionCheckBox_CheckedChanged keeps this in step afterwards.
                this.captureButton.Enabled = PredicateCandidate.preferences.Auto_Position;

                // Writing these texts fires their TextChanged handlers. Each one parses its box,
                // stores the value again and calls ShowRegionsPreview, so the preview is redrawn
                // during construction.
                this.firstRegionWidthTextBox.Text = PredicateCandidate.preferences.GetPositionRegionWidth().ToString();
                this.firstRegionHeightTextBox.Text = PredicateCandidate.preferences.GetPositionRegionHeight().ToString();
                this.firstRegionXTextBox.Text = PredicateCandidate.preferences.GetPositionRegionX().ToString();
                this.firstRegionYTextBox.Text = PredicateCandidate.preferences.GetPositionRegionY().ToString();

                // Subscribes to hot-key changes and balance updates. The hot-key callback may
                // arrive on another thread, so OnHotKeysChanged marshals itself to the UI thread.
                PredicateCandidate.keyBindings.BindingChanged += new System.EventHandler(OnHotKeysChanged);
                // Both subscriptions come last in the try, so an exception in any step above skips
                // them. The labels and balance bar then keep their first values.
                PredicateCandidate.poolCandidate.AddValuesChangedHandler(new System.EventHandler(OnReadingsChanged));
            }
            catch (Exception ex)
            {
                // Failures are logged under code 1100 and swallowed, so the form is still created,
                // possibly with some controls left at their designer values.
                PredicateCandidate.LogError(1100, ex);
            }
        }

        /// <summary>
        /// Handles every colour swatch. The Tag has the form group:item. After a valid split and a
        /// confirmed dialog, every swatch in the panel's group boxes with the same tag takes the
        /// new colour. The group part then selects which settings are written (the resource colour
        /// list, the player colours, the drop colours or the map colours), and the item part picks
        /// the entry.
        /// </summary>
        private void ColorSwatch_Click(object sender, EventArgs e)
        {
            // Every subscription to this handler is on a PictureBox whose Tag is a string, so both
            // casts hold for the senders wired in this class.
            string text = (string)((PictureBox)sender).Tag;
            // A tag without a colon, or with more than one, gives a length other than 2, and the
            // click then does nothing.
            string[] array = text.Split(':');
            if (array.Length == 2)
            {
                string group = array[0];
                this.colorDialog.Color = ((PictureBox)sender).BackColor;
                // Cancelling or closing the dialog leaves both the swatch and the settings
                // unchanged.
                if (this.colorDialog.ShowDialog() == DialogResult.OK)
                {
                    foreach (Control control in this.colorsPanel.Controls)
                    {
                        // This is an exact type test, so a control derived from GroupBox would not
                        // be searched.
                        if (control.GetType() == typeof(GroupBox))
                        {
                            foreach (Control child in control.Controls)
                            {
                                if (child.GetType() == typeof(PictureBox))
                                {
                                    // Matching by tag rather than by sender means any other swatch
                                    // carrying the same tag is repainted too.
                                    if ((string)child.Tag == text)
                                    {
                                        child.BackColor = this.colorDialog.Color;
                                    }
                                }
                            }
                            // This settings update sits inside the loop over group boxes, so it
                            // runs once per GroupBox in the panel. The writes are repeated with
                            // the same colour, and OnClaimFilterChanged is raised once per group box.
                            if (group == ReponseQueue.StartFilter(89090))
                            {
                                // Dynamic rows carry their list index after the colon. int.Parse
                                // throws if that part is not a number. A row beyond the stored list
                                // showed the AntiqueWhite fallback, so the list is padded with it
                                // up to that row, as Save pads it.
                                int index = int.Parse(array[1]);
                                while (PredicateCandidate.preferences.GetResourceColors().Count <= index)
                                    PredicateCandidate.preferences.GetResourceColors().Add(Color.AntiqueWhite);
                                PredicateCandidate.preferences.GetResourceColors()[index] = this.colorDialog.Color;
                                PredicateCandidate.preferences.OnClaimFilterChanged(new EventArgs());
                            }
                            // The player and drop groups compare their item part against the same
                            // six strings, so both groups share one set of item names. The map
                            // group has its own six.
                            if (group == ReponseQueue.StartFilter(89114))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89130))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Ore1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89138))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Ore2 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89146))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Enm1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89154))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Enm2 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89162))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Tre1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89170))
                                {
                                    PredicateCandidate.preferences.PlayerColor_Tre2 = this.colorDialog.Color;
                                }
                            }
                            if (group == ReponseQueue.StartFilter(89178))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89130))
                                {
                                    PredicateCandidate.preferences.DropColor_Ore1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89138))
                                {
                                    PredicateCandidate.preferences.DropColor_Ore2 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89146))
                                {
                                    PredicateCandidate.preferences.DropColor_Enm1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89154))
                                {
                                    PredicateCandidate.preferences.DropColor_Enm2 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89162))
                                {
                                    PredicateCandidate.preferences.DropColor_Tre1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89170))
                                {
                                    PredicateCandidate.preferences.DropColor_Tre2 = this.colorDialog.Color;
                                }
                            }
                            if (group == ReponseQueue.StartFilter(89190))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89200))
                                {
                                    PredicateCandidate.preferences.MapColor_DropToClaim1 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89212))
                                {
                                    PredicateCandidate.preferences.MapColor_DropToClaim2 = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89224))
                                {
                                    PredicateCandidate.preferences.MapColor_HexGrid_Grid = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89236))
                                {
                                    PredicateCandidate.preferences.MapColor_HexGrid_Vector = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89248))
                                {
                                    PredicateCandidate.preferences.MapColor_HexGrid_DistX = this.colorDialog.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89262))
                                {
                                    PredicateCandidate.preferences.MapColor_HexGrid_DistY = this.colorDialog.Color;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Balance indicator. It maps GetFirstValue() onto a red-to-green bar: yellow at 0.5, pure green
        /// at 0 and pure red at 1. For example, 0.75 gives balance 0.5 and colour (127, 255, 0),
        /// and 0.25 gives (255, 127, 0).
        /// </summary>
        private void OnReadingsChanged(object sender, EventArgs e)
        {
            // Both channels start at full, and only one is lowered, depending on which side of 0.5
            // the value lies. Blue is always 0.
            int red = 255;
            int green = 255;
            // Maps 0..1 onto -1..1. Only values from 0 to 1 keep both channels within 0..255. For
            // example, 1.2 gives balance 1.4 and red -102, which Color.FromArgb rejects by
            // throwing.
            float balance = (PredicateCandidate.poolCandidate.GetFirstValue() - 0.5f) * 2f;
            if (balance > 0f)
            {
                // The int cast truncates: balance 0.5 gives 127.5 and so red 127.
                red = (int)(255f * (1f - balance));
            }
            else
            {
                green = (int)(255f * (1f + balance));
            }
            this.balanceIndicator.BackColor = Color.FromArgb(red, green, 0);
        }

        /// <summary>
        /// Refreshes all seven hot-key labels. Hot-key events can be raised off the UI thread, so
        /// the call is re-posted with BeginInvoke, and control access happens only on the UI
        /// thread.
        /// </summary>
        private void OnHotKeysChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke returns without waiting, so the thread that raised BindingChanged is
                // not held up. When the posted call runs on the UI thread, InvokeRequired is false
                // and it falls through to the updates below.
                base.BeginInvoke(new EventCallback(this.OnHotKeysChanged), new object[]
                {
                    sender,
                    e
                });
                return;
            }
            this.hotKey1KeyLabel.Text = PredicateCandidate.keyBindings.GetOreDropKey().ToString();
            this.hotKey2KeyLabel.Text = PredicateCandidate.keyBindings.GetEnemyDropKey().ToString();
            this.hotKey3KeyLabel.Text = PredicateCandidate.keyBindings.GetTreasureDropKey().ToString();
            this.hotKey4KeyLabel.Text = PredicateCandidate.keyBindings.GetCaptureKey().ToString();
            this.hotKey5KeyLabel.Text = PredicateCandidate.keyBindings.GetClaimTimerKey().ToString();
            this.hotKey6KeyLabel.Text = PredicateCandidate.keyBindings.GetRunUpdateKey().ToString();
            this.hotKey7KeyLabel.Text = PredicateCandidate.keyBindings.GetSpareKey().ToString();
        }

        /// <summary>
        /// Set buttons. Each handler has the next key pressed go to one hot key by its index (1 to 7)
        /// and sets that label to a fixed text, without reading the hot key back. Index 0 is used by
        /// GlobalCandidate_FormClosing when the window is hidden.
        /// </summary>
        private void HotKey1Button_Click(object sender, EventArgs e)
        {
            try
            {
                // The label text is set only after SetBindingToFill returns without throwing. The
                // new key itself appears only when the hot-key object raises BindingChanged and
                // OnHotKeysChanged reads it back.
                PredicateCandidate.keyBindings.SetBindingToFill(1);
                this.hotKey1KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1102, ex);
            }
        }

        /// <summary>
        /// Same pattern as HotKey1Button_Click for hot key 2, logged under 1103.
        /// </summary>
        private void HotKey2Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(2);
                this.hotKey2KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1103, ex);
            }
        }

        /// <summary>
        /// Same pattern for hot key 3.
        /// </summary>
        private void HotKey3Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(3);
                this.hotKey3KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1103, ex);
            }
        }

        /// <summary>
        /// Same pattern for hot key 4, logged under 1104.
        /// </summary>
        private void HotKey4Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(4);
                this.hotKey4KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1104, ex);
            }
        }

        /// <summary>
        /// Same pattern for hot key 5, logged under 1105.
        /// </summary>
        private void HotKey5Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(5);
                this.hotKey5KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1105, ex);
            }
        }

        /// <summary>
        /// Same pattern for hot key 6, whose log code is 1114.
        /// </summary>
        private void HotKey6Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(6);
                this.hotKey6KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1114, ex);
            }
        }

        /// <summary>
        /// Same pattern for hot key 7, index 7.
        /// </summary>
        private void HotKey7Button_Click(object sender, EventArgs e)
        {
            try
            {
                PredicateCandidate.keyBindings.SetBindingToFill(7);
                this.hotKey7KeyLabel.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                // Failures here go through LogoutIterator with a text key instead of LogError with
                // a numeric code.
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(89310), ex);
            }
        }

        /// <summary>
        /// Loads the stored registration data into the registration tab. Fewer than four fields
        /// leaves the tab unchanged. Fields 1 and 3 are decoded from Base64 only when
        /// IsBase64 accepts them. Otherwise a fixed default text is used.
        /// </summary>
        private void RateIdentifier()
        {
            try
            {
                // StopAttribute supplies the stored fields. Field 0 is not read here, and fields 1
                // to 3 fill the controls.
                string[] array = QueueHelper.StopAttribute();
                if (array.Length > 3)
                {
                    // Setting _QueueParser.Text and _AttributeParser.Checked below raises
                    // CountIdentifier, which enables the submit button. Saving and restoring
                    // Enabled undoes that, so loading data alone never enables it.
                    bool enabled = this._ParserParser.Enabled;
                    PredicateCandidate.preferences.MapHelper((QueueHelper.IsBase64(array[1]) ? Encoding.UTF8.GetString(Convert.FromBase64String(array[1])) : ReponseQueue.StartFilter(8496)));
                    // The box shows what DisableHelper returns after MapHelper has taken field 1,
                    // not field 1 itself.
                    this._QueueParser.Text = PredicateCandidate.preferences.DisableHelper();
                    // Ticked only when field 2 equals one fixed string exactly. Any other value
                    // leaves it unticked.
                    this._AttributeParser.Checked = (array[2] == ReponseQueue.StartFilter(158));
                    this._IdentifierParser.Text = (QueueHelper.IsBase64(array[3]) ? Encoding.UTF8.GetString(Convert.FromBase64String(array[3])) : ReponseQueue.StartFilter(8496));
                    this._ParserParser.Enabled = enabled;
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1107, ex);
            }
        }

        /// <summary>
        /// Submit handler of _ParserParser. It sends the text and the checkbox state to
        /// ForgotAttribute, disables the button on result 1, and reloads the tab with
        /// RateIdentifier.
        /// </summary>
        private void InsertIdentifier(object spec, EventArgs cust)
        {
            try
            {
                // The checkbox is sent as 1 when ticked and 0 otherwise. Any result other than 1
                // leaves the button enabled.
                if (QueueHelper.ForgotAttribute(this._QueueParser.Text, this._AttributeParser.Checked ? 1 : 0) == 1)
                {
                    this._ParserParser.Enabled = false;
                }
                // RateIdentifier captures Enabled at its start, after the possible disabling
                // above, so a disabled button stays disabled through the reload.
                this.RateIdentifier();
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1108, ex);
            }
        }

        /// <summary>
        /// Any edit of the text box or checkbox makes the tab submittable again.
        /// </summary>
        private void CountIdentifier(object config, EventArgs counter)
        {
            try
            {
                this._ParserParser.Enabled = true;
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1109, ex);
            }
        }

        private void WriteIdentifier(object sender, EventArgs e)
        {
        }

        private void VisitIdentifier(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.ChangeHelper(this.m_MappingParser.Checked);
        }

        /// <summary>
        /// Empty text is ignored so the box can be cleared while typing; the stored delay then
        /// keeps its old value.
        /// </summary>
        private void AutoDelayTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.autoDelayTextBox.Text != "")
            {
                int screenshot_AutoDelay;
                // Any int is accepted, including 0 and negative numbers, with no clamping.
                if (int.TryParse(this.autoDelayTextBox.Text, out screenshot_AutoDelay))
                {
                    PredicateCandidate.preferences.Screenshot_AutoDelay = screenshot_AutoDelay;
                    return;
                }
                // Text that does not parse, such as 12a or a number beyond the int range, is
                // replaced by the stored value. That assignment runs this handler once more, which
                // parses and stores the same number.
                this.autoDelayTextBox.Text = PredicateCandidate.preferences.Screenshot_AutoDelay.ToString();
            }
        }

        private void ScreenshotEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Screenshot_Enable = this.screenshotEnableCheckBox.Checked;
        }

        private void PngRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (this.pngRadioButton.Checked)
            {
                PredicateCandidate.preferences.Screenshot_IsPng = true;
                return;
            }
            PredicateCandidate.preferences.Screenshot_IsPng = false;
        }

        private void JpegQualityTextBox_TextChanged(object sender, EventArgs e)
        {
            if (this.jpegQualityTextBox.Text != "")
            {
                int screenshot_JpegQuality;
                // Empty text is skipped as in the delay box, and unparsable text is replaced by
                // the stored value.
                if (int.TryParse(this.jpegQualityTextBox.Text, out screenshot_JpegQuality))
                {
                    // Clamped to 5..100: 3 stores 5 and 250 stores 100. The box is not rewritten,
                    // so it can show 250 while 100 is stored.
                    PredicateCandidate.preferences.Screenshot_JpegQuality = Math.Min(Math.Max(screenshot_JpegQuality, 5), 100);
                    return;
                }
                this.jpegQualityTextBox.Text = PredicateCandidate.preferences.Screenshot_JpegQuality.ToString();
            }
        }

        /// <summary>
        /// Closing the window clears the hot-key selector (index 0), refreshes four labels, and
        /// then cancels the user's close and hides the form; other closes (application exit,
        /// log-off, shutdown) go ahead.
        /// Cancel and Hide sit outside the try, so the window hides even if the refresh fails, and
        /// the same instance can be shown again.
        /// </summary>
        private void GlobalCandidate_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Index 0 is passed in place of a hot-key index. The labels are then refreshed
                // from the stored keys, replacing any fixed text a set button left on these four.
                PredicateCandidate.keyBindings.SetBindingToFill(0);
                this.hotKey1KeyLabel.Text = PredicateCandidate.keyBindings.GetOreDropKey().ToString();
                this.hotKey2KeyLabel.Text = PredicateCandidate.keyBindings.GetEnemyDropKey().ToString();
                this.hotKey4KeyLabel.Text = PredicateCandidate.keyBindings.GetCaptureKey().ToString();
                this.hotKey5KeyLabel.Text = PredicateCandidate.keyBindings.GetClaimTimerKey().ToString();
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(1106, ex);
            }
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            // Cancelling keeps the form and its subscriptions alive, so the next Show reuses this
            // instance with its current control state.
            e.Cancel = true;
            base.Hide();
        }

        /// <summary>
        /// Unticking disables the capture button but does not stop a capture wait already running.
        /// CaptureTimer_Tick still ends that wait when the frame arrives or after 300 seconds.
        /// </summary>
        private void AutoPositionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Auto_Position = this.autoPositionCheckBox.Checked;
            this.captureButton.Enabled = this.autoPositionCheckBox.Checked;
        }

        private void AutoDropsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Auto_Drops = this.autoDropsCheckBox.Checked;
        }

        private void AutoClaimsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Auto_Claims = this.autoClaimsCheckBox.Checked;
        }

        /// <summary>
        /// Toggles the capture wait. While the timer is stopped a click starts a wait, and while it
        /// runs a second click cancels it.
        /// </summary>
        private void CaptureButton_Click(object sender, EventArgs e)
        {
            if (!this.captureTimer.Enabled)
            {
                // Resetting the start here makes the 300-second limit in CaptureTimer_Tick count
                // from this click.
                this.captureStart = DateTime.Now;
                this.captureButton.Text = ReponseQueue.StartFilter(89378);
                // Only cropShown is cleared when a wait starts. The other flags keep their values
                // until the frame arrives, when CaptureTimer_Tick resets them all.
                this.cropShown = false;
                // Raising the request flag asks BroadcasterHelper for a frame. CaptureTimer_Tick
                // treats the flag turning false again as the sign that the frame is ready.
                BroadcasterHelper.SetFrameRequested(true);
                this.captureTimer.Start();
                return;
            }
            // The cancel path clears the request and all four calibration flags and blanks the
            // picture, so the next capture starts the click sequence from its first step.
            this.captureTimer.Stop();
            this.captureButton.Text = ReponseQueue.StartFilter(89408);
            this.calibrationPictureBox.Image = new Bitmap(1, 1);
            BroadcasterHelper.SetFrameRequested(false);
            this.screenCaptured = false;
            this.cropShown = false;
            this.firstZoomShown = false;
            this.secondZoomShown = false;
            this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89436);
        }

        /// <summary>
        /// Timer tick while waiting for a capture. Once IsFrameRequested reports false, the captured
        /// screenshot is stored, shown stretched to fit the box, and the timer stops.
        /// screenCaptured is then set, so the first calibration click is accepted.
        /// </summary>
        private void CaptureTimer_Tick(object sender, EventArgs e)
        {
            if (!BroadcasterHelper.IsFrameRequested())
            {
                // This frame becomes the source for the crop and for every ShowRegionsPreview that
                // follows.
                this.capturedScreen = BroadcasterHelper.GetSharedFrame();
                this.calibrationPictureBox.Image = this.capturedScreen;
                // StretchImage scales width and height independently to the 250x280 box. The first
                // calibration click assumes this when it scales e.X and e.Y by separate ratios.
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
                this.captureTimer.Stop();
                this.captureButton.Text = ReponseQueue.StartFilter(89408);
                this.screenCaptured = true;
                this.cropShown = false;
                this.firstZoomShown = false;
                this.secondZoomShown = false;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89500);
            }
            // Stops waiting after 300 seconds with no capture. The reset matches the stop branch
            // of CaptureButton_Click.
            if ((DateTime.Now - this.captureStart).TotalSeconds > 300.0)
            {
                this.captureTimer.Stop();
                this.captureButton.Text = ReponseQueue.StartFilter(89408);
                this.calibrationPictureBox.Image = new Bitmap(1, 1);
                BroadcasterHelper.SetFrameRequested(false);
                this.screenCaptured = false;
                this.cropShown = false;
                this.firstZoomShown = false;
                this.secondZoomShown = false;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89436);
            }
        }

        /// <summary>
        /// The alert-type group follows the master switch. The detail group needs both the master
        /// switch and the claim-data option, and VoiceClaimDataCheckBox_CheckedChanged applies the same rule.
        /// </summary>
        private void VoiceEnableCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Enable = this.voiceEnableCheckBox.Checked;
            this.voiceAlertsGroup.Enabled = this.voiceEnableCheckBox.Checked;
            this.voiceClaimDataGroup.Enabled = (this.voiceEnableCheckBox.Checked && this.voiceClaimDataCheckBox.Checked);
        }

        private void VoiceFailureCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Failure = this.voiceFailureCheckBox.Checked;
        }

        private void VoiceWarningCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Warning = this.voiceWarningCheckBox.Checked;
        }

        private void VoiceCongratulationsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Congratulations = this.voiceCongratulationsCheckBox.Checked;
        }

        private void VoiceDepletedCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Depleted = this.voiceDepletedCheckBox.Checked;
        }

        private void VoiceClaimDataCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_ClaimData = this.voiceClaimDataCheckBox.Checked;
            this.voiceClaimDataGroup.Enabled = (this.voiceEnableCheckBox.Checked && this.voiceClaimDataCheckBox.Checked);
        }

        private void VoiceResourceNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_ResourceName = this.voiceResourceNameCheckBox.Checked;
        }

        private void VoiceDepthCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Depth = this.voiceDepthCheckBox.Checked;
        }

        private void VoiceSizeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_Size = this.voiceSizeCheckBox.Checked;
        }

        private void VoiceSizeNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_SizeName = this.voiceSizeNameCheckBox.Checked;
        }

        private void VoiceDropCoverageCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_DropCoverage = this.voiceDropCoverageCheckBox.Checked;
        }

        private void VoiceValueRangeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Voice_ValueRange = this.voiceValueRangeCheckBox.Checked;
        }

        /// <summary>
        /// Drives calibration in five clicks. The first cuts a 500x560 crop around the clicked spot
        /// of the stretched screenshot, and the second builds a tenfold zoom of a 25x25 area of the
        /// crop. The third picks a cell in it and shows the crop again, and the fourth builds the
        /// second zoom. The fifth picks the second cell and, if it lies far enough below the first,
        /// computes both regions. Clicks before any capture match no branch.
        /// </summary>
        private void CalibrationPictureBox_MouseClick(object sender, MouseEventArgs e)
        {
            // The crop is exactly twice the 250x280 picture box on both axes. In Zoom mode it
            // therefore fills the box at half scale with no border, and doubling e.X and e.Y below
            // gives crop pixels.
            int cropWidth = 500;
            int cropHeight = 560;
            int zoomWidth = 250;
            int zoomHeight = 250;
            if (this.screenCaptured && !this.cropShown && !this.firstZoomShown && !this.secondZoomShown)
            {
                this.cropShown = true;
                // Maps the click from the stretched picture to screenshot pixels. With a 1920x1080
                // screenshot, a click at (125, 140) gives (960, 540) and a crop origin of (710,
                // 260).
                int sourceX = (int)((float)e.X * this.capturedScreen.Width / this.calibrationPictureBox.Width);
                int sourceY = (int)((float)e.Y * this.capturedScreen.Height / this.calibrationPictureBox.Height);
                this.cropOrigin = new Point(sourceX - cropWidth / 2, sourceY - cropHeight / 2);
                // The upper clamps use the size minus 500 (or 560) minus 1, so the crop ends at
                // least one pixel inside the image. They run before the lower clamps, so the
                // result is never negative. On the same screenshot, a click at (240, 270) gives
                // (1419, 519).
                if (this.cropOrigin.X >= this.capturedScreen.Width - cropWidth)
                {
                    this.cropOrigin.X = this.capturedScreen.Width - cropWidth - 1;
                }
                if (this.cropOrigin.Y >= this.capturedScreen.Height - cropHeight)
                {
                    this.cropOrigin.Y = this.capturedScreen.Height - cropHeight - 1;
                }
                if (this.cropOrigin.X < 0)
                {
                    this.cropOrigin.X = 0;
                }
                if (this.cropOrigin.Y < 0)
                {
                    this.cropOrigin.Y = 0;
                }
                this.cropImage = this.capturedScreen.Clone(new Rectangle(this.cropOrigin.X, this.cropOrigin.Y, cropWidth, cropHeight), this.cropImage.PixelFormat);
                this.calibrationPictureBox.Image = this.cropImage;
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89582);
                return;
            }
            if (this.screenCaptured && this.cropShown && !this.firstZoomShown && !this.secondZoomShown)
            {
                this.firstZoomShown = true;
                // Centres a 25-pixel window on the crop pixel under the mouse and keeps it inside
                // 0..499; zoomWidth / zoomFactor is 25, and half of it is 12 in integer division.
                // e.X = 100 gives min(212, 499) - 25 = 187, a window of 187..211. e.X = 249 gives
                // 474..498, and e.X = 0 gives 0.
                int zoomX = Math.Max(Math.Min(e.X * 2 + zoomWidth / GlobalCandidate.zoomFactor / 2, cropWidth - 1) - zoomWidth / GlobalCandidate.zoomFactor, 0);
                // The same calculation for rows, with the limit 559: e.Y = 279 gives the window
                // 534..558.
                int zoomY = Math.Max(Math.Min(e.Y * 2 + zoomHeight / GlobalCandidate.zoomFactor / 2, cropHeight - 1) - zoomHeight / GlobalCandidate.zoomFactor, 0);
                this.firstZoomOrigin = new Point(zoomX, zoomY);
                for (int i = 0; i < zoomHeight; i++)
                {
                    for (int j = 0; j < zoomWidth; j++)
                    {
                        // Each zoom pixel (j, i) copies crop pixel (zoomX + j / 10, zoomY + i /
                        // 10), so every crop pixel fills a 10x10 block. Building one zoom takes
                        // 62,500 GetPixel and SetPixel calls.
                        this.firstZoomImage.SetPixel(j, i, this.cropImage.GetPixel(zoomX + j / GlobalCandidate.zoomFactor, zoomY + i / GlobalCandidate.zoomFactor));
                    }
                }
                this.calibrationPictureBox.Image = this.firstZoomImage;
                // Normal mode shows the zoom unscaled at the top-left, so mouse coordinates
                // divided by zoomFactor give the cell directly.
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Normal;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89670);
                // Clearing this flag while the zoom flag stays set moves the state to the pick
                // step. CalibrationPictureBox_MouseMove then starts highlighting the hovered cell.
                this.cropShown = false;
                return;
            }
            if (this.screenCaptured && !this.cropShown && this.firstZoomShown && !this.secondZoomShown)
            {
                // Integer division picks the cell, so e.X = 137 gives 13. The crop then returns so
                // the second zoom can be aimed.
                this.firstPick = new Point(e.X / GlobalCandidate.zoomFactor, e.Y / GlobalCandidate.zoomFactor);
                this.calibrationPictureBox.Image = this.cropImage;
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89770);
                this.cropShown = true;
                return;
            }
            if (this.screenCaptured && this.cropShown && this.firstZoomShown && !this.secondZoomShown)
            {
                this.secondZoomShown = true;
                // The same window calculation as for the first zoom.
                int zoomX = Math.Max(Math.Min(e.X * 2 + zoomWidth / GlobalCandidate.zoomFactor / 2, cropWidth - 1) - zoomWidth / GlobalCandidate.zoomFactor, 0);
                int zoomY = Math.Max(Math.Min(e.Y * 2 + zoomHeight / GlobalCandidate.zoomFactor / 2, cropHeight - 1) - zoomHeight / GlobalCandidate.zoomFactor, 0);
                this.secondZoomOrigin = new Point(zoomX, zoomY);
                for (int k = 0; k < zoomHeight; k++)
                {
                    for (int l = 0; l < zoomWidth; l++)
                    {
                        this.secondZoomImage.SetPixel(l, k, this.cropImage.GetPixel(zoomX + l / GlobalCandidate.zoomFactor, zoomY + k / GlobalCandidate.zoomFactor));
                    }
                }
                this.calibrationPictureBox.Image = this.secondZoomImage;
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Normal;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89874);
                this.cropShown = false;
                return;
            }
            // Final click. It records the second point and resets the flags so the next capture
            // starts fresh. Each point is the crop origin plus the zoom origin plus the picked
            // offset, which gives screenshot coordinates. A second point less than 2 pixels below
            // the first would give both regions no width (or a negative one), so the crop is
            // shown again, as after the first point, and the second zoom is aimed anew.
            if (this.screenCaptured && !this.cropShown && this.firstZoomShown && this.secondZoomShown)
            {
                this.secondPick = new Point(e.X / GlobalCandidate.zoomFactor, e.Y / GlobalCandidate.zoomFactor);
                if (this.secondZoomOrigin.Y + this.secondPick.Y < this.firstZoomOrigin.Y + this.firstPick.Y + 2)
                {
                    this.calibrationPictureBox.Image = this.cropImage;
                    this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Zoom;
                    this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89770);
                    this.cropShown = true;
                    this.secondZoomShown = false;
                    return;
                }
                // All four flags are cleared before the regions are written, so a further click
                // matches no branch until a new capture.
                this.screenCaptured = false;
                this.cropShown = false;
                this.firstZoomShown = false;
                this.secondZoomShown = false;
                this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89966);
                // With cropOrigin (710, 260), firstZoomOrigin (187, 40) and firstPick (12, 12),
                // the first point is (909, 312).
                Point firstPoint = new Point(this.cropOrigin.X + this.firstZoomOrigin.X + this.firstPick.X, this.cropOrigin.Y + this.firstZoomOrigin.Y + this.firstPick.Y);
                Point secondPoint = new Point(this.cropOrigin.X + this.secondZoomOrigin.X + this.secondPick.X, this.cropOrigin.Y + this.secondZoomOrigin.Y + this.secondPick.Y);
                // The vertical distance between the two points sets the scale, with 390 pixels as
                // scale 1. At scale 1 the first region sits at (-352, +384) from the first point
                // with size 126x58, and the second sits at (-325, 0) with size 386x386. A distance
                // of 195 halves all of these, for example to 63x29. The second point is at least
                // 2 pixels below the first, so the scale is positive and the second region at
                // least 1 pixel wide.
                float scale = (secondPoint.Y - firstPoint.Y) / 390f;
                // Each term is truncated on its own. With the first point (909, 312) and scale 1,
                // the first region is at (557, 696) and the second at (584, 312).
                Point firstRegionLocation = new Point(firstPoint.X - (int)(scale * 352f), firstPoint.Y + (int)(scale * 384f));
                Size firstRegionSize = new Size((int)(scale * 126f), (int)(scale * 58f));
                Point secondRegionLocation = new Point(firstPoint.X - (int)(scale * 325f), firstPoint.Y);
                Size secondRegionSize = new Size((int)(scale * 386f), (int)(scale * 386f));
                // The second region is stored directly. The first goes through the text boxes,
                // whose TextChanged handlers store each value and redraw the preview, so
                // ShowRegionsPreview runs once per box and once more below.
                PredicateCandidate.preferences.SetSecondRegionX(secondRegionLocation.X);
                PredicateCandidate.preferences.SetSecondRegionY(secondRegionLocation.Y);
                PredicateCandidate.preferences.SetSecondRegionWidth(secondRegionSize.Width);
                PredicateCandidate.preferences.SetSecondRegionHeight(secondRegionSize.Height);
                this.firstRegionXTextBox.Text = firstRegionLocation.X.ToString();
                this.firstRegionYTextBox.Text = firstRegionLocation.Y.ToString();
                this.firstRegionWidthTextBox.Text = firstRegionSize.Width.ToString();
                this.firstRegionHeightTextBox.Text = firstRegionSize.Height.ToString();
                // Writing a text box with the string it already holds raises no TextChanged. This
                // explicit call makes sure the preview is redrawn even when none of the four
                // values changed.
                this.ShowRegionsPreview();
            }
        }

        private void CalibrationPictureBox_MouseMove(object sender, MouseEventArgs e)
        {
            // Active only in the two pick steps, when a zoom is shown and the crop is not.
            if (!this.cropShown && (this.firstZoomShown || this.secondZoomShown))
            {
                // A fresh copy on each move keeps the highlight from building up in the zoom
                // bitmap. When both zoom flags are set, the second zoom is the one shown.
                Bitmap bitmap = (!this.secondZoomShown) ? new Bitmap(this.firstZoomImage) : new Bitmap(this.secondZoomImage);
                // The cell is clamped to 0..24 on both axes, so the pointer in the 30 rows below
                // the zoom still highlights a cell in the last row.
                int cellX = Math.Min(Math.Max(e.X / GlobalCandidate.zoomFactor, 0), bitmap.Width / GlobalCandidate.zoomFactor - 1);
                int cellY = Math.Min(Math.Max(e.Y / GlobalCandidate.zoomFactor, 0), bitmap.Height / GlobalCandidate.zoomFactor - 1);
                for (int i = 0; i < GlobalCandidate.zoomFactor; i++)
                {
                    for (int j = 0; j < GlobalCandidate.zoomFactor; j++)
                    {
                        Color pixel = bitmap.GetPixel(cellX * GlobalCandidate.zoomFactor + j, cellY * GlobalCandidate.zoomFactor + i);
                        // Tints the cell red: red moves halfway to 255 while green and blue are
                        // halved, so (100, 200, 50) becomes (177, 100, 25).
                        Color color = Color.FromArgb((int)(127.5 + 0.5 * pixel.R), (int)(0.5 * pixel.G), (int)(0.5 * pixel.B));
                        bitmap.SetPixel(cellX * GlobalCandidate.zoomFactor + j, cellY * GlobalCandidate.zoomFactor + i, color);
                    }
                }
                // The previous highlight is released; the zoom images themselves are kept.
                Image old = this.calibrationPictureBox.Image;
                this.calibrationPictureBox.Image = bitmap;
                if (old != this.firstZoomImage && old != this.secondZoomImage)
                    old.Dispose();
            }
        }

        private void ShowCrop(object sender, EventArgs e)
        {
            if (this.cropShown)
            {
                this.calibrationPictureBox.Image = this.cropImage;
            }
        }

        private void FirstRegionWidthTextBox_TextChanged(object sender, EventArgs e)
        {
            // int.TryParse sets value to 0 whenever the text does not parse, so the starting 1
            // never survives: an empty or non-numeric box stores 0.
            int value = 1;
            int.TryParse(this.firstRegionWidthTextBox.Text, out value);
            PredicateCandidate.preferences.SetPositionRegionWidth(value);
            this.ShowRegionsPreview();
        }

        private void FirstRegionHeightTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same as the width box, for the height.
            int value = 1;
            int.TryParse(this.firstRegionHeightTextBox.Text, out value);
            PredicateCandidate.preferences.SetPositionRegionHeight(value);
            this.ShowRegionsPreview();
        }

        private void FirstRegionXTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same for the X position. Negative values parse and are stored as typed.
            int value = 1;
            int.TryParse(this.firstRegionXTextBox.Text, out value);
            PredicateCandidate.preferences.SetPositionRegionX(value);
            this.ShowRegionsPreview();
        }

        private void FirstRegionYTextBox_TextChanged(object sender, EventArgs e)
        {
            // Same for the Y position.
            int value = 1;
            int.TryParse(this.firstRegionYTextBox.Text, out value);
            PredicateCandidate.preferences.SetPositionRegionY(value);
            this.ShowRegionsPreview();
        }

        private void ShowRegionsPreview()
        {
            // Draws only when both regions end strictly inside the captured screenshot. With the
            // 1x1 placeholder the test fails, and the picture box is left as it is.
            if (this.capturedScreen.Width > PredicateCandidate.preferences.GetPositionRegionX() + PredicateCandidate.preferences.GetPositionRegionWidth() && this.capturedScreen.Height > PredicateCandidate.preferences.GetPositionRegionY() + PredicateCandidate.preferences.GetPositionRegionHeight() && this.capturedScreen.Width > PredicateCandidate.preferences.GetSecondRegionX() + PredicateCandidate.preferences.GetSecondRegionWidth() && this.capturedScreen.Height > PredicateCandidate.preferences.GetSecondRegionY() + PredicateCandidate.preferences.GetSecondRegionHeight())
            {
                // Stacks the regions: the width is the larger of the two, and the height is both
                // heights plus a 20-pixel gap. Regions of 126x58 and 386x386 give a 386x464
                // bitmap.
                Bitmap bitmap = new Bitmap(Math.Max(PredicateCandidate.preferences.GetPositionRegionWidth(), PredicateCandidate.preferences.GetSecondRegionWidth()), PredicateCandidate.preferences.GetPositionRegionHeight() + 20 + PredicateCandidate.preferences.GetSecondRegionHeight());
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    // The first region is copied 1:1 to the top-left corner.
                    graphics.DrawImage(this.capturedScreen, new Rectangle(0, 0, PredicateCandidate.preferences.GetPositionRegionWidth(), PredicateCandidate.preferences.GetPositionRegionHeight()), new Rectangle(PredicateCandidate.preferences.GetPositionRegionX(), PredicateCandidate.preferences.GetPositionRegionY(), PredicateCandidate.preferences.GetPositionRegionWidth(), PredicateCandidate.preferences.GetPositionRegionHeight()), GraphicsUnit.Pixel);
                    // The second region starts below the first and the gap, at y = 58 + 20 = 78 in
                    // the example above.
                    graphics.DrawImage(this.capturedScreen, new Rectangle(0, PredicateCandidate.preferences.GetPositionRegionHeight() + 20, PredicateCandidate.preferences.GetSecondRegionWidth(), PredicateCandidate.preferences.GetSecondRegionHeight()), new Rectangle(PredicateCandidate.preferences.GetSecondRegionX(), PredicateCandidate.preferences.GetSecondRegionY(), PredicateCandidate.preferences.GetSecondRegionWidth(), PredicateCandidate.preferences.GetSecondRegionHeight()), GraphicsUnit.Pixel);
                }
                this.calibrationPictureBox.Image = bitmap;
                // Normal mode draws the preview unscaled from the top-left and clips what does not
                // fit in the 250x280 box.
                this.calibrationPictureBox.SizeMode = PictureBoxSizeMode.Normal;
            }
        }

        /// <summary>
        /// Disposes the component container, which holds the capture timer, before the base class
        /// disposes the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its layout and text, and attaches the event handlers the
        /// rest of the class relies on, with layout suspended on the containers until the end. Each
        /// text box gets its starting Text before its TextChanged handler is attached, so these
        /// designer values do not reach preferences. The fixed swatch tags set here are the
        /// group:item strings that ColorSwatch_Click splits.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCandidate));
            this.tabControl = new TabControl();
            this.generalTab = new TabPage();
            this.generalFooterLabel = new Label();
            this.screenshotGroup = new GroupBox();
            this.screenshotNoteLabel = new Label();
            this.screenshotEnableCheckBox = new CheckBox();
            this.jpegQualityTextBox = new TextBox();
            this.jpegQualityLabel = new Label();
            this.jpegRadioButton = new RadioButton();
            this.pngRadioButton = new RadioButton();
            this.autoDelayTextBox = new TextBox();
            this.autoDelayLabel = new Label();
            this.m_RequestParser = new GroupBox();
            this.m_MappingParser = new CheckBox();
            this.roleParser = new GroupBox();
            this.policyParser = new CheckBox();
            this.hotKeysTab = new TabPage();
            this.hotKeysFooterLabel = new Label();
            this.hotKeysGroup = new GroupBox();
            this.hotKey7Button = new Button();
            this.hotKey7KeyLabel = new Label();
            this.hotKey7Label = new Label();
            this.hotKey3Button = new Button();
            this.hotKey3KeyLabel = new Label();
            this.hotKey3Label = new Label();
            this.hotKey6Button = new Button();
            this.hotKey6KeyLabel = new Label();
            this.hotKey6Label = new Label();
            this.hotKey5Button = new Button();
            this.hotKey5KeyLabel = new Label();
            this.hotKey5Label = new Label();
            this.hotKey4Button = new Button();
            this.hotKey4KeyLabel = new Label();
            this.hotKey4Label = new Label();
            this.hotKey2Button = new Button();
            this.hotKey1Button = new Button();
            this.hotKey2KeyLabel = new Label();
            this.hotKey1KeyLabel = new Label();
            this.hotKey2Label = new Label();
            this.hotKey1Label = new Label();
            this.candidateParser = new TabPage();
            this.invocationParser = new Label();
            this.iteratorParser = new GroupBox();
            this._IdentifierParser = new TextBox();
            this.mockParser = new Label();
            this._QueueParser = new TextBox();
            this._AttributeParser = new CheckBox();
            this._ParserParser = new Button();
            this.voiceTab = new TabPage();
            this.voiceClaimDataGroup = new GroupBox();
            this.voiceValueRangeCheckBox = new CheckBox();
            this.voiceDropCoverageCheckBox = new CheckBox();
            this.voiceSizeNameCheckBox = new CheckBox();
            this.voiceSizeCheckBox = new CheckBox();
            this.voiceDepthCheckBox = new CheckBox();
            this.voiceResourceNameCheckBox = new CheckBox();
            this.voiceAlertsGroup = new GroupBox();
            this.voiceFailureCheckBox = new CheckBox();
            this.voiceClaimDataCheckBox = new CheckBox();
            this.voiceWarningCheckBox = new CheckBox();
            this.voiceDepletedCheckBox = new CheckBox();
            this.voiceCongratulationsCheckBox = new CheckBox();
            this.voiceFooterLabel = new Label();
            this.voiceEnableCheckBox = new CheckBox();
            this.autoTab = new TabPage();
            this.firstRegionYTextBox = new TextBox();
            this.firstRegionYLabel = new Label();
            this.firstRegionXTextBox = new TextBox();
            this.firstRegionXLabel = new Label();
            this.firstRegionHeightTextBox = new TextBox();
            this.firstRegionHeightLabel = new Label();
            this.firstRegionWidthTextBox = new TextBox();
            this.firstRegionWidthLabel = new Label();
            this.calibrationHintLabel = new Label();
            this.balanceIndicator = new PictureBox();
            this.captureButton = new Button();
            this.calibrationPictureBox = new PictureBox();
            this.autoFooterLabel = new Label();
            this.autoPositionCheckBox = new CheckBox();
            this.autoClaimsCheckBox = new CheckBox();
            this.autoDropsCheckBox = new CheckBox();
            this.colorsTab = new TabPage();
            this.colorsPanel = new Panel();
            this.mapColorsGroup = new GroupBox();
            this.hexDistYSwatch = new PictureBox();
            this.hexDistXSwatch = new PictureBox();
            this.hexDistLabel = new Label();
            this.hexVectorSwatch = new PictureBox();
            this.hexGridSwatch = new PictureBox();
            this.dropToClaim2Swatch = new PictureBox();
            this.dropToClaim1Swatch = new PictureBox();
            this.hexVectorLabel = new Label();
            this.hexGridLabel = new Label();
            this.dropToClaimLabel = new Label();
            this.serverColorsGroup = new GroupBox();
            this.dropColorsGroup = new GroupBox();
            this.dropTre2Swatch = new PictureBox();
            this.dropTre1Swatch = new PictureBox();
            this.dropEnm2Swatch = new PictureBox();
            this.dropOre2Swatch = new PictureBox();
            this.dropEnm1Swatch = new PictureBox();
            this.dropOre1Swatch = new PictureBox();
            this.dropTreLabel = new Label();
            this.dropEnmLabel = new Label();
            this.dropOreLabel = new Label();
            this.playerColorsGroup = new GroupBox();
            this.playerTre2Swatch = new PictureBox();
            this.playerTre1Swatch = new PictureBox();
            this.playerEnm2Swatch = new PictureBox();
            this.playerOre2Swatch = new PictureBox();
            this.playerEnm1Swatch = new PictureBox();
            this.playerOre1Swatch = new PictureBox();
            this.playerTreLabel = new Label();
            this.playerEnmLabel = new Label();
            this.playerOreLabel = new Label();
            this.captureTimer = new System.Windows.Forms.Timer(this.components);
            this.colorDialog = new ColorDialog();
            this.firstRegionNoteLabel = new Label();
            this.tabControl.SuspendLayout();
            this.generalTab.SuspendLayout();
            this.screenshotGroup.SuspendLayout();
            this.m_RequestParser.SuspendLayout();
            this.roleParser.SuspendLayout();
            this.hotKeysTab.SuspendLayout();
            this.hotKeysGroup.SuspendLayout();
            this.candidateParser.SuspendLayout();
            this.iteratorParser.SuspendLayout();
            this.voiceTab.SuspendLayout();
            this.voiceClaimDataGroup.SuspendLayout();
            this.voiceAlertsGroup.SuspendLayout();
            this.autoTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.balanceIndicator).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.calibrationPictureBox).BeginInit();
            this.colorsTab.SuspendLayout();
            this.colorsPanel.SuspendLayout();
            this.mapColorsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.hexDistYSwatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.hexDistXSwatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.hexVectorSwatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.hexGridSwatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropToClaim2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropToClaim1Swatch).BeginInit();
            this.dropColorsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.dropTre2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropTre1Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropEnm2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropOre2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropEnm1Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.dropOre1Swatch).BeginInit();
            this.playerColorsGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.playerTre2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.playerTre1Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.playerEnm2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.playerOre2Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.playerEnm1Swatch).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.playerOre1Swatch).BeginInit();
            base.SuspendLayout();
            this.tabControl.Controls.Add(this.generalTab);
            this.tabControl.Controls.Add(this.hotKeysTab);
            this.tabControl.Controls.Add(this.candidateParser);
            this.tabControl.Controls.Add(this.voiceTab);
            this.tabControl.Controls.Add(this.autoTab);
            this.tabControl.Controls.Add(this.colorsTab);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 0);
            this.tabControl.Name = ReponseQueue.StartFilter(62680);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(296, 487);
            this.tabControl.TabIndex = 0;
            this.generalTab.Controls.Add(this.generalFooterLabel);
            this.generalTab.Controls.Add(this.screenshotGroup);
            this.generalTab.Controls.Add(this.m_RequestParser);
            this.generalTab.Controls.Add(this.roleParser);
            this.generalTab.Location = new Point(4, 22);
            this.generalTab.Name = ReponseQueue.StartFilter(79402);
            this.generalTab.Padding = new Padding(3);
            this.generalTab.Size = new Size(288, 461);
            this.generalTab.TabIndex = 3;
            this.generalTab.Text = ReponseQueue.StartFilter(90040);
            this.generalTab.UseVisualStyleBackColor = true;
            this.generalFooterLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.generalFooterLabel.AutoSize = true;
            this.generalFooterLabel.ForeColor = Color.DimGray;
            this.generalFooterLabel.Location = new Point(-3, 448);
            this.generalFooterLabel.Name = ReponseQueue.StartFilter(90058);
            this.generalFooterLabel.Size = new Size(116, 13);
            this.generalFooterLabel.TabIndex = 9;
            this.generalFooterLabel.Text = ReponseQueue.StartFilter(90076);
            this.screenshotGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.screenshotGroup.Controls.Add(this.screenshotNoteLabel);
            this.screenshotGroup.Controls.Add(this.screenshotEnableCheckBox);
            this.screenshotGroup.Controls.Add(this.jpegQualityTextBox);
            this.screenshotGroup.Controls.Add(this.jpegQualityLabel);
            this.screenshotGroup.Controls.Add(this.jpegRadioButton);
            this.screenshotGroup.Controls.Add(this.pngRadioButton);
            this.screenshotGroup.Controls.Add(this.autoDelayTextBox);
            this.screenshotGroup.Controls.Add(this.autoDelayLabel);
            this.screenshotGroup.Location = new Point(0, 107);
            this.screenshotGroup.Name = ReponseQueue.StartFilter(90126);
            this.screenshotGroup.Size = new Size(288, 113);
            this.screenshotGroup.TabIndex = 4;
            this.screenshotGroup.TabStop = false;
            this.screenshotGroup.Text = ReponseQueue.StartFilter(90148);
            this.screenshotNoteLabel.AutoSize = true;
            this.screenshotNoteLabel.Location = new Point(6, 91);
            this.screenshotNoteLabel.Name = ReponseQueue.StartFilter(90188);
            this.screenshotNoteLabel.Size = new Size(198, 13);
            this.screenshotNoteLabel.TabIndex = 7;
            this.screenshotNoteLabel.Text = ReponseQueue.StartFilter(90206);
            this.screenshotEnableCheckBox.AutoSize = true;
            this.screenshotEnableCheckBox.Location = new Point(6, 19);
            this.screenshotEnableCheckBox.Name = ReponseQueue.StartFilter(90286);
            this.screenshotEnableCheckBox.Size = new Size(158, 17);
            this.screenshotEnableCheckBox.TabIndex = 6;
            this.screenshotEnableCheckBox.Text = ReponseQueue.StartFilter(90338);
            this.screenshotEnableCheckBox.UseVisualStyleBackColor = true;
            this.screenshotEnableCheckBox.CheckedChanged += ScreenshotEnableCheckBox_CheckedChanged;
            this.jpegQualityTextBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.jpegQualityTextBox.Location = new Point(179, 66);
            this.jpegQualityTextBox.Name = ReponseQueue.StartFilter(90394);
            this.jpegQualityTextBox.Size = new Size(103, 20);
            this.jpegQualityTextBox.TabIndex = 5;
            this.jpegQualityTextBox.TextChanged += JpegQualityTextBox_TextChanged;
            this.jpegQualityLabel.AutoSize = true;
            this.jpegQualityLabel.Location = new Point(106, 69);
            this.jpegQualityLabel.Name = ReponseQueue.StartFilter(90452);
            this.jpegQualityLabel.Size = new Size(67, 13);
            this.jpegQualityLabel.TabIndex = 4;
            this.jpegQualityLabel.Text = ReponseQueue.StartFilter(90470);
            this.jpegRadioButton.AutoSize = true;
            this.jpegRadioButton.Location = new Point(58, 67);
            this.jpegRadioButton.Name = ReponseQueue.StartFilter(90500);
            this.jpegRadioButton.Size = new Size(42, 17);
            this.jpegRadioButton.TabIndex = 3;
            this.jpegRadioButton.TabStop = true;
            this.jpegRadioButton.Text = ReponseQueue.StartFilter(67242);
            this.jpegRadioButton.UseVisualStyleBackColor = true;
            this.pngRadioButton.AutoSize = true;
            this.pngRadioButton.Location = new Point(6, 67);
            this.pngRadioButton.Name = ReponseQueue.StartFilter(90532);
            this.pngRadioButton.Size = new Size(46, 17);
            this.pngRadioButton.TabIndex = 2;
            this.pngRadioButton.TabStop = true;
            this.pngRadioButton.Text = ReponseQueue.StartFilter(67254);
            this.pngRadioButton.UseVisualStyleBackColor = true;
            this.pngRadioButton.CheckedChanged += PngRadioButton_CheckedChanged;
            this.autoDelayTextBox.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.autoDelayTextBox.Location = new Point(122, 40);
            this.autoDelayTextBox.Name = ReponseQueue.StartFilter(90564);
            this.autoDelayTextBox.Size = new Size(160, 20);
            this.autoDelayTextBox.TabIndex = 1;
            this.autoDelayTextBox.Text = ReponseQueue.StartFilter(146);
            this.autoDelayTextBox.TextChanged += AutoDelayTextBox_TextChanged;
            this.autoDelayLabel.AutoSize = true;
            this.autoDelayLabel.Location = new Point(3, 43);
            this.autoDelayLabel.Name = ReponseQueue.StartFilter(90612);
            this.autoDelayLabel.Size = new Size(113, 13);
            this.autoDelayLabel.TabIndex = 0;
            this.autoDelayLabel.Text = ReponseQueue.StartFilter(90630);
            this.m_RequestParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.m_RequestParser.Controls.Add(this.m_MappingParser);
            this.m_RequestParser.Location = new Point(0, 51);
            this.m_RequestParser.Name = ReponseQueue.StartFilter(90676);
            this.m_RequestParser.Size = new Size(288, 50);
            this.m_RequestParser.TabIndex = 3;
            this.m_RequestParser.TabStop = false;
            this.m_RequestParser.Text = ReponseQueue.StartFilter(90698);
            this.m_MappingParser.AutoSize = true;
            this.m_MappingParser.Location = new Point(6, 19);
            this.m_MappingParser.Name = ReponseQueue.StartFilter(90714);
            this.m_MappingParser.Size = new Size(208, 17);
            this.m_MappingParser.TabIndex = 1;
            this.m_MappingParser.Text = ReponseQueue.StartFilter(90760);
            this.m_MappingParser.UseVisualStyleBackColor = true;
            this.m_MappingParser.CheckedChanged += VisitIdentifier;
            this.roleParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.roleParser.Controls.Add(this.policyParser);
            this.roleParser.Location = new Point(0, 3);
            this.roleParser.Name = ReponseQueue.StartFilter(90840);
            this.roleParser.Size = new Size(288, 42);
            this.roleParser.TabIndex = 2;
            this.roleParser.TabStop = false;
            this.roleParser.Text = ReponseQueue.StartFilter(90862);
            this.policyParser.AutoSize = true;
            this.policyParser.Enabled = false;
            this.policyParser.Location = new Point(6, 19);
            this.policyParser.Name = ReponseQueue.StartFilter(90880);
            this.policyParser.Size = new Size(164, 17);
            this.policyParser.TabIndex = 0;
            this.policyParser.Text = ReponseQueue.StartFilter(90920);
            this.policyParser.UseVisualStyleBackColor = true;
            this.hotKeysTab.Controls.Add(this.hotKeysFooterLabel);
            this.hotKeysTab.Controls.Add(this.hotKeysGroup);
            this.hotKeysTab.Location = new Point(4, 22);
            this.hotKeysTab.Name = ReponseQueue.StartFilter(77040);
            this.hotKeysTab.Padding = new Padding(3);
            this.hotKeysTab.Size = new Size(288, 461);
            this.hotKeysTab.TabIndex = 0;
            this.hotKeysTab.Text = ReponseQueue.StartFilter(90978);
            this.hotKeysTab.UseVisualStyleBackColor = true;
            this.hotKeysFooterLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.hotKeysFooterLabel.AutoSize = true;
            this.hotKeysFooterLabel.ForeColor = Color.DimGray;
            this.hotKeysFooterLabel.Location = new Point(-3, 448);
            this.hotKeysFooterLabel.Name = ReponseQueue.StartFilter(91000);
            this.hotKeysFooterLabel.Size = new Size(116, 13);
            this.hotKeysFooterLabel.TabIndex = 9;
            this.hotKeysFooterLabel.Text = ReponseQueue.StartFilter(90076);
            this.hotKeysGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.hotKeysGroup.Controls.Add(this.hotKey7Button);
            this.hotKeysGroup.Controls.Add(this.hotKey7KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey7Label);
            this.hotKeysGroup.Controls.Add(this.hotKey3Button);
            this.hotKeysGroup.Controls.Add(this.hotKey3KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey3Label);
            this.hotKeysGroup.Controls.Add(this.hotKey6Button);
            this.hotKeysGroup.Controls.Add(this.hotKey6KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey6Label);
            this.hotKeysGroup.Controls.Add(this.hotKey5Button);
            this.hotKeysGroup.Controls.Add(this.hotKey5KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey5Label);
            this.hotKeysGroup.Controls.Add(this.hotKey4Button);
            this.hotKeysGroup.Controls.Add(this.hotKey4KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey4Label);
            this.hotKeysGroup.Controls.Add(this.hotKey2Button);
            this.hotKeysGroup.Controls.Add(this.hotKey1Button);
            this.hotKeysGroup.Controls.Add(this.hotKey2KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey1KeyLabel);
            this.hotKeysGroup.Controls.Add(this.hotKey2Label);
            this.hotKeysGroup.Controls.Add(this.hotKey1Label);
            this.hotKeysGroup.Location = new Point(0, 3);
            this.hotKeysGroup.Name = ReponseQueue.StartFilter(79042);
            this.hotKeysGroup.Size = new Size(288, 195);
            this.hotKeysGroup.TabIndex = 1;
            this.hotKeysGroup.TabStop = false;
            this.hotKeysGroup.Text = ReponseQueue.StartFilter(91018);
            this.hotKey7Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey7Button.Location = new Point(241, 162);
            this.hotKey7Button.Name = ReponseQueue.StartFilter(91040);
            this.hotKey7Button.Size = new Size(41, 23);
            this.hotKey7Button.TabIndex = 20;
            this.hotKey7Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey7Button.UseVisualStyleBackColor = true;
            this.hotKey7Button.Click += HotKey7Button_Click;
            this.hotKey7KeyLabel.AutoSize = true;
            this.hotKey7KeyLabel.Location = new Point(94, 167);
            this.hotKey7KeyLabel.Name = ReponseQueue.StartFilter(91068);
            this.hotKey7KeyLabel.Size = new Size(90, 13);
            this.hotKey7KeyLabel.TabIndex = 19;
            this.hotKey7KeyLabel.Text = ReponseQueue.StartFilter(91110);
            this.hotKey7Label.AutoSize = true;
            this.hotKey7Label.Location = new Point(6, 167);
            this.hotKey7Label.Name = ReponseQueue.StartFilter(79716);
            this.hotKey7Label.Size = new Size(84, 13);
            this.hotKey7Label.TabIndex = 18;
            this.hotKey7Label.Text = ReponseQueue.StartFilter(91142);
            this.hotKey3Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey3Button.Location = new Point(241, 61);
            this.hotKey3Button.Name = ReponseQueue.StartFilter(91176);
            this.hotKey3Button.Size = new Size(41, 23);
            this.hotKey3Button.TabIndex = 17;
            this.hotKey3Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey3Button.UseVisualStyleBackColor = true;
            this.hotKey3Button.Click += HotKey3Button_Click;
            this.hotKey3KeyLabel.AutoSize = true;
            this.hotKey3KeyLabel.Location = new Point(94, 66);
            this.hotKey3KeyLabel.Name = ReponseQueue.StartFilter(91194);
            this.hotKey3KeyLabel.Size = new Size(19, 13);
            this.hotKey3KeyLabel.TabIndex = 16;
            this.hotKey3KeyLabel.Text = ReponseQueue.StartFilter(91240);
            this.hotKey3Label.AutoSize = true;
            this.hotKey3Label.Location = new Point(6, 66);
            this.hotKey3Label.Name = ReponseQueue.StartFilter(91248);
            this.hotKey3Label.Size = new Size(75, 13);
            this.hotKey3Label.TabIndex = 15;
            this.hotKey3Label.Text = ReponseQueue.StartFilter(91266);
            this.hotKey6Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey6Button.Location = new Point(241, 136);
            this.hotKey6Button.Name = ReponseQueue.StartFilter(91296);
            this.hotKey6Button.Size = new Size(41, 23);
            this.hotKey6Button.TabIndex = 14;
            this.hotKey6Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey6Button.UseVisualStyleBackColor = true;
            this.hotKey6Button.Click += HotKey6Button_Click;
            this.hotKey6KeyLabel.AutoSize = true;
            this.hotKey6KeyLabel.Location = new Point(94, 141);
            this.hotKey6KeyLabel.Name = ReponseQueue.StartFilter(91314);
            this.hotKey6KeyLabel.Size = new Size(33, 13);
            this.hotKey6KeyLabel.TabIndex = 13;
            this.hotKey6KeyLabel.Text = ReponseQueue.StartFilter(91342);
            this.hotKey6Label.AutoSize = true;
            this.hotKey6Label.Location = new Point(6, 141);
            this.hotKey6Label.Name = ReponseQueue.StartFilter(91358);
            this.hotKey6Label.Size = new Size(72, 13);
            this.hotKey6Label.TabIndex = 12;
            this.hotKey6Label.Text = ReponseQueue.StartFilter(91376);
            this.hotKey5Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey5Button.Location = new Point(241, 111);
            this.hotKey5Button.Name = ReponseQueue.StartFilter(91406);
            this.hotKey5Button.Size = new Size(41, 23);
            this.hotKey5Button.TabIndex = 11;
            this.hotKey5Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey5Button.UseVisualStyleBackColor = true;
            this.hotKey5Button.Click += HotKey5Button_Click;
            this.hotKey5KeyLabel.AutoSize = true;
            this.hotKey5KeyLabel.Location = new Point(94, 116);
            this.hotKey5KeyLabel.Name = ReponseQueue.StartFilter(91424);
            this.hotKey5KeyLabel.Size = new Size(25, 13);
            this.hotKey5KeyLabel.TabIndex = 10;
            this.hotKey5KeyLabel.Text = ReponseQueue.StartFilter(91446);
            this.hotKey5Label.AutoSize = true;
            this.hotKey5Label.Location = new Point(6, 116);
            this.hotKey5Label.Name = ReponseQueue.StartFilter(78712);
            this.hotKey5Label.Size = new Size(58, 13);
            this.hotKey5Label.TabIndex = 9;
            this.hotKey5Label.Text = ReponseQueue.StartFilter(91456);
            this.hotKey4Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey4Button.Location = new Point(241, 86);
            this.hotKey4Button.Name = ReponseQueue.StartFilter(91476);
            this.hotKey4Button.Size = new Size(41, 23);
            this.hotKey4Button.TabIndex = 8;
            this.hotKey4Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey4Button.UseVisualStyleBackColor = true;
            this.hotKey4Button.Click += HotKey4Button_Click;
            this.hotKey4KeyLabel.AutoSize = true;
            this.hotKey4KeyLabel.Location = new Point(94, 91);
            this.hotKey4KeyLabel.Name = ReponseQueue.StartFilter(91494);
            this.hotKey4KeyLabel.Size = new Size(62, 13);
            this.hotKey4KeyLabel.TabIndex = 7;
            this.hotKey4KeyLabel.Text = ReponseQueue.StartFilter(91526);
            this.hotKey4Label.AutoSize = true;
            this.hotKey4Label.Location = new Point(6, 91);
            this.hotKey4Label.Name = ReponseQueue.StartFilter(78942);
            this.hotKey4Label.Size = new Size(60, 13);
            this.hotKey4Label.TabIndex = 6;
            this.hotKey4Label.Text = ReponseQueue.StartFilter(91552);
            this.hotKey2Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey2Button.Location = new Point(241, 36);
            this.hotKey2Button.Name = ReponseQueue.StartFilter(91576);
            this.hotKey2Button.Size = new Size(41, 23);
            this.hotKey2Button.TabIndex = 5;
            this.hotKey2Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey2Button.UseVisualStyleBackColor = true;
            this.hotKey2Button.Click += HotKey2Button_Click;
            this.hotKey1Button.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.hotKey1Button.Location = new Point(241, 11);
            this.hotKey1Button.Name = ReponseQueue.StartFilter(91594);
            this.hotKey1Button.Size = new Size(41, 23);
            this.hotKey1Button.TabIndex = 4;
            this.hotKey1Button.Text = ReponseQueue.StartFilter(91058);
            this.hotKey1Button.UseVisualStyleBackColor = true;
            this.hotKey1Button.Click += HotKey1Button_Click;
            this.hotKey2KeyLabel.AutoSize = true;
            this.hotKey2KeyLabel.Location = new Point(94, 41);
            this.hotKey2KeyLabel.Name = ReponseQueue.StartFilter(91612);
            this.hotKey2KeyLabel.Size = new Size(25, 13);
            this.hotKey2KeyLabel.TabIndex = 3;
            this.hotKey2KeyLabel.Text = ReponseQueue.StartFilter(91652);
            this.hotKey1KeyLabel.AutoSize = true;
            this.hotKey1KeyLabel.Location = new Point(94, 16);
            this.hotKey1KeyLabel.Name = ReponseQueue.StartFilter(91662);
            this.hotKey1KeyLabel.Size = new Size(25, 13);
            this.hotKey1KeyLabel.TabIndex = 2;
            this.hotKey1KeyLabel.Text = ReponseQueue.StartFilter(91700);
            this.hotKey2Label.AutoSize = true;
            this.hotKey2Label.Location = new Point(6, 41);
            this.hotKey2Label.Name = ReponseQueue.StartFilter(64726);
            this.hotKey2Label.Size = new Size(75, 13);
            this.hotKey2Label.TabIndex = 1;
            this.hotKey2Label.Text = ReponseQueue.StartFilter(91710);
            this.hotKey1Label.AutoSize = true;
            this.hotKey1Label.Location = new Point(6, 16);
            this.hotKey1Label.Name = ReponseQueue.StartFilter(63006);
            this.hotKey1Label.Size = new Size(50, 13);
            this.hotKey1Label.TabIndex = 0;
            this.hotKey1Label.Text = ReponseQueue.StartFilter(91740);
            this.candidateParser.Controls.Add(this.invocationParser);
            this.candidateParser.Controls.Add(this.iteratorParser);
            this.candidateParser.Controls.Add(this._ParserParser);
            this.candidateParser.Location = new Point(4, 22);
            this.candidateParser.Name = ReponseQueue.StartFilter(77116);
            this.candidateParser.Padding = new Padding(3);
            this.candidateParser.Size = new Size(288, 461);
            this.candidateParser.TabIndex = 1;
            this.candidateParser.Text = ReponseQueue.StartFilter(91760);
            this.candidateParser.UseVisualStyleBackColor = true;
            this.invocationParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.invocationParser.AutoSize = true;
            this.invocationParser.ForeColor = Color.DimGray;
            this.invocationParser.Location = new Point(-3, 448);
            this.invocationParser.Name = ReponseQueue.StartFilter(80464);
            this.invocationParser.Size = new Size(87, 13);
            this.invocationParser.TabIndex = 6;
            this.invocationParser.Text = ReponseQueue.StartFilter(91780);
            this.iteratorParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.iteratorParser.Controls.Add(this._IdentifierParser);
            this.iteratorParser.Controls.Add(this.mockParser);
            this.iteratorParser.Controls.Add(this._QueueParser);
            this.iteratorParser.Controls.Add(this._AttributeParser);
            this.iteratorParser.Location = new Point(0, 3);
            this.iteratorParser.Name = ReponseQueue.StartFilter(78822);
            this.iteratorParser.Size = new Size(288, 139);
            this.iteratorParser.TabIndex = 4;
            this.iteratorParser.TabStop = false;
            this.iteratorParser.Text = ReponseQueue.StartFilter(91816);
            this._IdentifierParser.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
            this._IdentifierParser.Font = new Font(ReponseQueue.StartFilter(74172), 6f, FontStyle.Regular, GraphicsUnit.Point, 238);
            this._IdentifierParser.Location = new Point(6, 81);
            this._IdentifierParser.Multiline = true;
            this._IdentifierParser.Name = ReponseQueue.StartFilter(91838);
            this._IdentifierParser.ReadOnly = true;
            this._IdentifierParser.Size = new Size(276, 52);
            this._IdentifierParser.TabIndex = 3;
            this._IdentifierParser.Text = ReponseQueue.StartFilter(91874);
            this.mockParser.AutoSize = true;
            this.mockParser.Location = new Point(6, 16);
            this.mockParser.Name = ReponseQueue.StartFilter(64690);
            this.mockParser.Size = new Size(88, 13);
            this.mockParser.TabIndex = 0;
            this.mockParser.Text = ReponseQueue.StartFilter(91906);
            this._QueueParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this._QueueParser.Location = new Point(6, 32);
            this._QueueParser.Name = ReponseQueue.StartFilter(91942);
            this._QueueParser.Size = new Size(276, 20);
            this._QueueParser.TabIndex = 1;
            this._QueueParser.TextChanged += CountIdentifier;
            this._AttributeParser.AutoSize = true;
            this._AttributeParser.Location = new Point(6, 58);
            this._AttributeParser.Name = ReponseQueue.StartFilter(91980);
            this._AttributeParser.Size = new Size(118, 17);
            this._AttributeParser.TabIndex = 2;
            this._AttributeParser.Text = ReponseQueue.StartFilter(92034);
            this._AttributeParser.UseVisualStyleBackColor = true;
            this._AttributeParser.CheckedChanged += CountIdentifier;
            this._ParserParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
            this._ParserParser.Enabled = false;
            this._ParserParser.Location = new Point(213, 148);
            this._ParserParser.Name = ReponseQueue.StartFilter(92074);
            this._ParserParser.Size = new Size(75, 23);
            this._ParserParser.TabIndex = 3;
            this._ParserParser.Text = ReponseQueue.StartFilter(64908);
            this._ParserParser.UseVisualStyleBackColor = true;
            this._ParserParser.Click += InsertIdentifier;
            this.voiceTab.Controls.Add(this.voiceClaimDataGroup);
            this.voiceTab.Controls.Add(this.voiceAlertsGroup);
            this.voiceTab.Controls.Add(this.voiceFooterLabel);
            this.voiceTab.Controls.Add(this.voiceEnableCheckBox);
            this.voiceTab.Location = new Point(4, 22);
            this.voiceTab.Name = ReponseQueue.StartFilter(92114);
            this.voiceTab.Padding = new Padding(3);
            this.voiceTab.Size = new Size(288, 461);
            this.voiceTab.TabIndex = 4;
            this.voiceTab.Text = ReponseQueue.StartFilter(92134);
            this.voiceTab.UseVisualStyleBackColor = true;
            this.voiceClaimDataGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.voiceClaimDataGroup.Controls.Add(this.voiceValueRangeCheckBox);
            this.voiceClaimDataGroup.Controls.Add(this.voiceDropCoverageCheckBox);
            this.voiceClaimDataGroup.Controls.Add(this.voiceSizeNameCheckBox);
            this.voiceClaimDataGroup.Controls.Add(this.voiceSizeCheckBox);
            this.voiceClaimDataGroup.Controls.Add(this.voiceDepthCheckBox);
            this.voiceClaimDataGroup.Controls.Add(this.voiceResourceNameCheckBox);
            this.voiceClaimDataGroup.Location = new Point(0, 126);
            this.voiceClaimDataGroup.Name = ReponseQueue.StartFilter(92148);
            this.voiceClaimDataGroup.Size = new Size(288, 90);
            this.voiceClaimDataGroup.TabIndex = 18;
            this.voiceClaimDataGroup.TabStop = false;
            this.voiceClaimDataGroup.Text = ReponseQueue.StartFilter(92212);
            this.voiceValueRangeCheckBox.AutoSize = true;
            this.voiceValueRangeCheckBox.Location = new Point(118, 66);
            this.voiceValueRangeCheckBox.Name = ReponseQueue.StartFilter(92252);
            this.voiceValueRangeCheckBox.Size = new Size(88, 17);
            this.voiceValueRangeCheckBox.TabIndex = 5;
            this.voiceValueRangeCheckBox.Text = ReponseQueue.StartFilter(92304);
            this.voiceValueRangeCheckBox.UseVisualStyleBackColor = true;
            this.voiceValueRangeCheckBox.CheckedChanged += VoiceValueRangeCheckBox_CheckedChanged;
            this.voiceDropCoverageCheckBox.AutoSize = true;
            this.voiceDropCoverageCheckBox.Location = new Point(118, 42);
            this.voiceDropCoverageCheckBox.Name = ReponseQueue.StartFilter(92330);
            this.voiceDropCoverageCheckBox.Size = new Size(109, 17);
            this.voiceDropCoverageCheckBox.TabIndex = 4;
            this.voiceDropCoverageCheckBox.Text = ReponseQueue.StartFilter(92386);
            this.voiceDropCoverageCheckBox.UseVisualStyleBackColor = true;
            this.voiceDropCoverageCheckBox.CheckedChanged += VoiceDropCoverageCheckBox_CheckedChanged;
            this.voiceSizeNameCheckBox.AutoSize = true;
            this.voiceSizeNameCheckBox.Location = new Point(118, 19);
            this.voiceSizeNameCheckBox.Name = ReponseQueue.StartFilter(92420);
            this.voiceSizeNameCheckBox.Size = new Size(77, 17);
            this.voiceSizeNameCheckBox.TabIndex = 3;
            this.voiceSizeNameCheckBox.Text = ReponseQueue.StartFilter(92468);
            this.voiceSizeNameCheckBox.UseVisualStyleBackColor = true;
            this.voiceSizeNameCheckBox.CheckedChanged += VoiceSizeNameCheckBox_CheckedChanged;
            this.voiceSizeCheckBox.AutoSize = true;
            this.voiceSizeCheckBox.Location = new Point(9, 68);
            this.voiceSizeCheckBox.Name = ReponseQueue.StartFilter(92490);
            this.voiceSizeCheckBox.Size = new Size(46, 17);
            this.voiceSizeCheckBox.TabIndex = 2;
            this.voiceSizeCheckBox.Text = ReponseQueue.StartFilter(77136);
            this.voiceSizeCheckBox.UseVisualStyleBackColor = true;
            this.voiceSizeCheckBox.CheckedChanged += VoiceSizeCheckBox_CheckedChanged;
            this.voiceDepthCheckBox.AutoSize = true;
            this.voiceDepthCheckBox.Location = new Point(9, 44);
            this.voiceDepthCheckBox.Name = ReponseQueue.StartFilter(92530);
            this.voiceDepthCheckBox.Size = new Size(55, 17);
            this.voiceDepthCheckBox.TabIndex = 1;
            this.voiceDepthCheckBox.Text = ReponseQueue.StartFilter(78844);
            this.voiceDepthCheckBox.UseVisualStyleBackColor = true;
            this.voiceDepthCheckBox.CheckedChanged += VoiceDepthCheckBox_CheckedChanged;
            this.voiceResourceNameCheckBox.AutoSize = true;
            this.voiceResourceNameCheckBox.Location = new Point(9, 20);
            this.voiceResourceNameCheckBox.Name = ReponseQueue.StartFilter(92572);
            this.voiceResourceNameCheckBox.Size = new Size(103, 17);
            this.voiceResourceNameCheckBox.TabIndex = 0;
            this.voiceResourceNameCheckBox.Text = ReponseQueue.StartFilter(92628);
            this.voiceResourceNameCheckBox.UseVisualStyleBackColor = true;
            this.voiceResourceNameCheckBox.CheckedChanged += VoiceResourceNameCheckBox_CheckedChanged;
            this.voiceAlertsGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.voiceAlertsGroup.Controls.Add(this.voiceFailureCheckBox);
            this.voiceAlertsGroup.Controls.Add(this.voiceClaimDataCheckBox);
            this.voiceAlertsGroup.Controls.Add(this.voiceWarningCheckBox);
            this.voiceAlertsGroup.Controls.Add(this.voiceDepletedCheckBox);
            this.voiceAlertsGroup.Controls.Add(this.voiceCongratulationsCheckBox);
            this.voiceAlertsGroup.Location = new Point(0, 30);
            this.voiceAlertsGroup.Name = ReponseQueue.StartFilter(92658);
            this.voiceAlertsGroup.Size = new Size(288, 90);
            this.voiceAlertsGroup.TabIndex = 17;
            this.voiceAlertsGroup.TabStop = false;
            this.voiceAlertsGroup.Text = ReponseQueue.StartFilter(92704);
            this.voiceFailureCheckBox.AutoSize = true;
            this.voiceFailureCheckBox.Location = new Point(6, 19);
            this.voiceFailureCheckBox.Name = ReponseQueue.StartFilter(92736);
            this.voiceFailureCheckBox.Size = new Size(57, 17);
            this.voiceFailureCheckBox.TabIndex = 11;
            this.voiceFailureCheckBox.Text = ReponseQueue.StartFilter(92782);
            this.voiceFailureCheckBox.UseVisualStyleBackColor = true;
            this.voiceFailureCheckBox.CheckedChanged += VoiceFailureCheckBox_CheckedChanged;
            this.voiceClaimDataCheckBox.AutoSize = true;
            this.voiceClaimDataCheckBox.Location = new Point(118, 43);
            this.voiceClaimDataCheckBox.Name = ReponseQueue.StartFilter(92800);
            this.voiceClaimDataCheckBox.Size = new Size(77, 17);
            this.voiceClaimDataCheckBox.TabIndex = 16;
            this.voiceClaimDataCheckBox.Text = ReponseQueue.StartFilter(92850);
            this.voiceClaimDataCheckBox.UseVisualStyleBackColor = true;
            this.voiceClaimDataCheckBox.CheckedChanged += VoiceClaimDataCheckBox_CheckedChanged;
            this.voiceWarningCheckBox.AutoSize = true;
            this.voiceWarningCheckBox.Location = new Point(6, 42);
            this.voiceWarningCheckBox.Name = ReponseQueue.StartFilter(92874);
            this.voiceWarningCheckBox.Size = new Size(66, 17);
            this.voiceWarningCheckBox.TabIndex = 12;
            this.voiceWarningCheckBox.Text = ReponseQueue.StartFilter(92920);
            this.voiceWarningCheckBox.UseVisualStyleBackColor = true;
            this.voiceWarningCheckBox.CheckedChanged += VoiceWarningCheckBox_CheckedChanged;
            this.voiceDepletedCheckBox.AutoSize = true;
            this.voiceDepletedCheckBox.Location = new Point(118, 19);
            this.voiceDepletedCheckBox.Name = ReponseQueue.StartFilter(92938);
            this.voiceDepletedCheckBox.Size = new Size(160, 17);
            this.voiceDepletedCheckBox.TabIndex = 15;
            this.voiceDepletedCheckBox.Text = ReponseQueue.StartFilter(92986);
            this.voiceDepletedCheckBox.UseVisualStyleBackColor = true;
            this.voiceDepletedCheckBox.CheckedChanged += VoiceDepletedCheckBox_CheckedChanged;
            this.voiceCongratulationsCheckBox.AutoSize = true;
            this.voiceCongratulationsCheckBox.Location = new Point(6, 65);
            this.voiceCongratulationsCheckBox.Name = ReponseQueue.StartFilter(93040);
            this.voiceCongratulationsCheckBox.Size = new Size(99, 17);
            this.voiceCongratulationsCheckBox.TabIndex = 13;
            this.voiceCongratulationsCheckBox.Text = ReponseQueue.StartFilter(93102);
            this.voiceCongratulationsCheckBox.UseVisualStyleBackColor = true;
            this.voiceCongratulationsCheckBox.CheckedChanged += VoiceCongratulationsCheckBox_CheckedChanged;
            this.voiceFooterLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.voiceFooterLabel.AutoSize = true;
            this.voiceFooterLabel.ForeColor = Color.DimGray;
            this.voiceFooterLabel.Location = new Point(-3, 448);
            this.voiceFooterLabel.Name = ReponseQueue.StartFilter(93136);
            this.voiceFooterLabel.Size = new Size(116, 13);
            this.voiceFooterLabel.TabIndex = 10;
            this.voiceFooterLabel.Text = ReponseQueue.StartFilter(90076);
            this.voiceEnableCheckBox.AutoSize = true;
            this.voiceEnableCheckBox.Location = new Point(7, 7);
            this.voiceEnableCheckBox.Name = ReponseQueue.StartFilter(93154);
            this.voiceEnableCheckBox.Size = new Size(89, 17);
            this.voiceEnableCheckBox.TabIndex = 0;
            this.voiceEnableCheckBox.Text = ReponseQueue.StartFilter(93196);
            this.voiceEnableCheckBox.UseVisualStyleBackColor = true;
            this.voiceEnableCheckBox.CheckedChanged += VoiceEnableCheckBox_CheckedChanged;
            this.autoTab.Controls.Add(this.firstRegionNoteLabel);
            this.autoTab.Controls.Add(this.firstRegionYTextBox);
            this.autoTab.Controls.Add(this.firstRegionYLabel);
            this.autoTab.Controls.Add(this.firstRegionXTextBox);
            this.autoTab.Controls.Add(this.firstRegionXLabel);
            this.autoTab.Controls.Add(this.firstRegionHeightTextBox);
            this.autoTab.Controls.Add(this.firstRegionHeightLabel);
            this.autoTab.Controls.Add(this.firstRegionWidthTextBox);
            this.autoTab.Controls.Add(this.firstRegionWidthLabel);
            this.autoTab.Controls.Add(this.calibrationHintLabel);
            this.autoTab.Controls.Add(this.balanceIndicator);
            this.autoTab.Controls.Add(this.captureButton);
            this.autoTab.Controls.Add(this.calibrationPictureBox);
            this.autoTab.Controls.Add(this.autoFooterLabel);
            this.autoTab.Controls.Add(this.autoPositionCheckBox);
            this.autoTab.Controls.Add(this.autoClaimsCheckBox);
            this.autoTab.Controls.Add(this.autoDropsCheckBox);
            this.autoTab.Location = new Point(4, 22);
            this.autoTab.Name = ReponseQueue.StartFilter(93224);
            this.autoTab.Padding = new Padding(3);
            this.autoTab.Size = new Size(288, 461);
            this.autoTab.TabIndex = 5;
            this.autoTab.Text = ReponseQueue.StartFilter(93244);
            this.autoTab.UseVisualStyleBackColor = true;
            this.firstRegionYTextBox.Location = new Point(163, 423);
            this.firstRegionYTextBox.Name = ReponseQueue.StartFilter(93256);
            this.firstRegionYTextBox.Size = new Size(39, 20);
            this.firstRegionYTextBox.TabIndex = 23;
            this.firstRegionYTextBox.Text = ReponseQueue.StartFilter(146);
            this.firstRegionYTextBox.TextChanged += FirstRegionYTextBox_TextChanged;
            this.firstRegionYLabel.AutoSize = true;
            this.firstRegionYLabel.Location = new Point(111, 426);
            this.firstRegionYLabel.Name = ReponseQueue.StartFilter(93288);
            this.firstRegionYLabel.Size = new Size(53, 13);
            this.firstRegionYLabel.TabIndex = 22;
            this.firstRegionYLabel.Text = ReponseQueue.StartFilter(93306);
            this.firstRegionXTextBox.Location = new Point(69, 423);
            this.firstRegionXTextBox.Name = ReponseQueue.StartFilter(93326);
            this.firstRegionXTextBox.Size = new Size(39, 20);
            this.firstRegionXTextBox.TabIndex = 21;
            this.firstRegionXTextBox.Text = ReponseQueue.StartFilter(146);
            this.firstRegionXTextBox.TextChanged += FirstRegionXTextBox_TextChanged;
            this.firstRegionXLabel.AutoSize = true;
            this.firstRegionXLabel.Location = new Point(23, 426);
            this.firstRegionXLabel.Name = ReponseQueue.StartFilter(93358);
            this.firstRegionXLabel.Size = new Size(46, 13);
            this.firstRegionXLabel.TabIndex = 20;
            this.firstRegionXLabel.Text = ReponseQueue.StartFilter(93376);
            this.firstRegionHeightTextBox.Location = new Point(142, 400);
            this.firstRegionHeightTextBox.Name = ReponseQueue.StartFilter(93400);
            this.firstRegionHeightTextBox.Size = new Size(39, 20);
            this.firstRegionHeightTextBox.TabIndex = 19;
            this.firstRegionHeightTextBox.Text = ReponseQueue.StartFilter(93442);
            this.firstRegionHeightTextBox.TextChanged += FirstRegionHeightTextBox_TextChanged;
            this.firstRegionHeightLabel.AutoSize = true;
            this.firstRegionHeightLabel.Location = new Point(111, 403);
            this.firstRegionHeightLabel.Name = ReponseQueue.StartFilter(93450);
            this.firstRegionHeightLabel.Size = new Size(33, 13);
            this.firstRegionHeightLabel.TabIndex = 18;
            this.firstRegionHeightLabel.Text = ReponseQueue.StartFilter(93468);
            this.firstRegionWidthTextBox.Location = new Point(69, 400);
            this.firstRegionWidthTextBox.Name = ReponseQueue.StartFilter(93482);
            this.firstRegionWidthTextBox.Size = new Size(39, 20);
            this.firstRegionWidthTextBox.TabIndex = 17;
            this.firstRegionWidthTextBox.Text = ReponseQueue.StartFilter(93522);
            this.firstRegionWidthTextBox.TextChanged += FirstRegionWidthTextBox_TextChanged;
            this.firstRegionWidthLabel.AutoSize = true;
            this.firstRegionWidthLabel.Location = new Point(6, 403);
            this.firstRegionWidthLabel.Name = ReponseQueue.StartFilter(93532);
            this.firstRegionWidthLabel.Size = new Size(64, 13);
            this.firstRegionWidthLabel.TabIndex = 16;
            this.firstRegionWidthLabel.Text = ReponseQueue.StartFilter(93550);
            this.calibrationHintLabel.AutoSize = true;
            this.calibrationHintLabel.ForeColor = Color.MediumSeaGreen;
            this.calibrationHintLabel.Location = new Point(6, 72);
            this.calibrationHintLabel.Name = ReponseQueue.StartFilter(93578);
            this.calibrationHintLabel.Size = new Size(154, 13);
            this.calibrationHintLabel.TabIndex = 15;
            this.calibrationHintLabel.Text = ReponseQueue.StartFilter(89436);
            this.balanceIndicator.BackColor = Color.Red;
            this.balanceIndicator.Location = new Point(262, 117);
            this.balanceIndicator.Name = ReponseQueue.StartFilter(93610);
            this.balanceIndicator.Size = new Size(18, 106);
            this.balanceIndicator.TabIndex = 14;
            this.balanceIndicator.TabStop = false;
            this.captureButton.Location = new Point(6, 88);
            this.captureButton.Name = ReponseQueue.StartFilter(93656);
            this.captureButton.Size = new Size(140, 23);
            this.captureButton.TabIndex = 12;
            this.captureButton.Text = ReponseQueue.StartFilter(93694);
            this.captureButton.UseVisualStyleBackColor = true;
            this.captureButton.Click += CaptureButton_Click;
            this.calibrationPictureBox.BackColor = Color.WhiteSmoke;
            this.calibrationPictureBox.BorderStyle = BorderStyle.FixedSingle;
            this.calibrationPictureBox.Location = new Point(6, 117);
            this.calibrationPictureBox.Name = ReponseQueue.StartFilter(93746);
            this.calibrationPictureBox.Size = new Size(250, 280);
            this.calibrationPictureBox.TabIndex = 11;
            this.calibrationPictureBox.TabStop = false;
            this.calibrationPictureBox.MouseClick += CalibrationPictureBox_MouseClick;
            this.calibrationPictureBox.MouseMove += CalibrationPictureBox_MouseMove;
            this.autoFooterLabel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.autoFooterLabel.AutoSize = true;
            this.autoFooterLabel.ForeColor = Color.DimGray;
            this.autoFooterLabel.Location = new Point(-3, 448);
            this.autoFooterLabel.Name = ReponseQueue.StartFilter(93794);
            this.autoFooterLabel.Size = new Size(116, 13);
            this.autoFooterLabel.TabIndex = 10;
            this.autoFooterLabel.Text = ReponseQueue.StartFilter(90076);
            this.autoPositionCheckBox.AutoSize = true;
            this.autoPositionCheckBox.Location = new Point(6, 6);
            this.autoPositionCheckBox.Name = ReponseQueue.StartFilter(93812);
            this.autoPositionCheckBox.Size = new Size(147, 17);
            this.autoPositionCheckBox.TabIndex = 3;
            this.autoPositionCheckBox.Text = ReponseQueue.StartFilter(93856);
            this.autoPositionCheckBox.UseVisualStyleBackColor = true;
            this.autoPositionCheckBox.CheckedChanged += AutoPositionCheckBox_CheckedChanged;
            this.autoClaimsCheckBox.AutoSize = true;
            this.autoClaimsCheckBox.Location = new Point(6, 52);
            this.autoClaimsCheckBox.Name = ReponseQueue.StartFilter(93908);
            this.autoClaimsCheckBox.Size = new Size(140, 17);
            this.autoClaimsCheckBox.TabIndex = 1;
            this.autoClaimsCheckBox.Text = ReponseQueue.StartFilter(93948);
            this.autoClaimsCheckBox.UseVisualStyleBackColor = true;
            this.autoClaimsCheckBox.CheckedChanged += AutoClaimsCheckBox_CheckedChanged;
            this.autoDropsCheckBox.AutoSize = true;
            this.autoDropsCheckBox.Location = new Point(6, 29);
            this.autoDropsCheckBox.Name = ReponseQueue.StartFilter(93996);
            this.autoDropsCheckBox.Size = new Size(155, 17);
            this.autoDropsCheckBox.TabIndex = 0;
            this.autoDropsCheckBox.Text = ReponseQueue.StartFilter(94034);
            this.autoDropsCheckBox.UseVisualStyleBackColor = true;
            this.autoDropsCheckBox.CheckedChanged += AutoDropsCheckBox_CheckedChanged;
            this.colorsTab.Controls.Add(this.colorsPanel);
            this.colorsTab.Location = new Point(4, 22);
            this.colorsTab.Name = ReponseQueue.StartFilter(94088);
            this.colorsTab.Padding = new Padding(3);
            this.colorsTab.Size = new Size(288, 461);
            this.colorsTab.TabIndex = 6;
            this.colorsTab.Text = ReponseQueue.StartFilter(94118);
            this.colorsTab.UseVisualStyleBackColor = true;
            this.colorsPanel.AutoScroll = true;
            this.colorsPanel.Controls.Add(this.mapColorsGroup);
            this.colorsPanel.Controls.Add(this.serverColorsGroup);
            this.colorsPanel.Controls.Add(this.dropColorsGroup);
            this.colorsPanel.Controls.Add(this.playerColorsGroup);
            this.colorsPanel.Dock = DockStyle.Fill;
            this.colorsPanel.Location = new Point(3, 3);
            this.colorsPanel.Name = ReponseQueue.StartFilter(94134);
            this.colorsPanel.Size = new Size(282, 455);
            this.colorsPanel.TabIndex = 0;
            this.mapColorsGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.mapColorsGroup.Controls.Add(this.hexDistYSwatch);
            this.mapColorsGroup.Controls.Add(this.hexDistXSwatch);
            this.mapColorsGroup.Controls.Add(this.hexDistLabel);
            this.mapColorsGroup.Controls.Add(this.hexVectorSwatch);
            this.mapColorsGroup.Controls.Add(this.hexGridSwatch);
            this.mapColorsGroup.Controls.Add(this.dropToClaim2Swatch);
            this.mapColorsGroup.Controls.Add(this.dropToClaim1Swatch);
            this.mapColorsGroup.Controls.Add(this.hexVectorLabel);
            this.mapColorsGroup.Controls.Add(this.hexGridLabel);
            this.mapColorsGroup.Controls.Add(this.dropToClaimLabel);
            this.mapColorsGroup.Location = new Point(0, 176);
            this.mapColorsGroup.Name = ReponseQueue.StartFilter(79788);
            this.mapColorsGroup.Size = new Size(262, 100);
            this.mapColorsGroup.TabIndex = 3;
            this.mapColorsGroup.TabStop = false;
            this.mapColorsGroup.Text = ReponseQueue.StartFilter(73436);
            this.hexDistYSwatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.hexDistYSwatch.BorderStyle = BorderStyle.FixedSingle;
            this.hexDistYSwatch.Location = new Point(240, 80);
            this.hexDistYSwatch.Name = ReponseQueue.StartFilter(94158);
            this.hexDistYSwatch.Size = new Size(16, 16);
            this.hexDistYSwatch.TabIndex = 17;
            this.hexDistYSwatch.TabStop = false;
            this.hexDistYSwatch.Tag = ReponseQueue.StartFilter(94206);
            this.hexDistYSwatch.Click += ColorSwatch_Click;
            this.hexDistXSwatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.hexDistXSwatch.BorderStyle = BorderStyle.FixedSingle;
            this.hexDistXSwatch.Location = new Point(218, 80);
            this.hexDistXSwatch.Name = ReponseQueue.StartFilter(94228);
            this.hexDistXSwatch.Size = new Size(16, 16);
            this.hexDistXSwatch.TabIndex = 16;
            this.hexDistXSwatch.TabStop = false;
            this.hexDistXSwatch.Tag = ReponseQueue.StartFilter(94276);
            this.hexDistXSwatch.Click += ColorSwatch_Click;
            this.hexDistLabel.AutoSize = true;
            this.hexDistLabel.Location = new Point(5, 80);
            this.hexDistLabel.Name = ReponseQueue.StartFilter(94298);
            this.hexDistLabel.Size = new Size(114, 13);
            this.hexDistLabel.TabIndex = 15;
            this.hexDistLabel.Text = ReponseQueue.StartFilter(94316);
            this.hexVectorSwatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.hexVectorSwatch.BorderStyle = BorderStyle.FixedSingle;
            this.hexVectorSwatch.Location = new Point(240, 60);
            this.hexVectorSwatch.Name = ReponseQueue.StartFilter(94364);
            this.hexVectorSwatch.Size = new Size(16, 16);
            this.hexVectorSwatch.TabIndex = 14;
            this.hexVectorSwatch.TabStop = false;
            this.hexVectorSwatch.Tag = ReponseQueue.StartFilter(94410);
            this.hexVectorSwatch.Click += ColorSwatch_Click;
            this.hexGridSwatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.hexGridSwatch.BorderStyle = BorderStyle.FixedSingle;
            this.hexGridSwatch.Location = new Point(240, 40);
            this.hexGridSwatch.Name = ReponseQueue.StartFilter(94430);
            this.hexGridSwatch.Size = new Size(16, 16);
            this.hexGridSwatch.TabIndex = 12;
            this.hexGridSwatch.TabStop = false;
            this.hexGridSwatch.Tag = ReponseQueue.StartFilter(94476);
            this.hexGridSwatch.Click += ColorSwatch_Click;
            this.dropToClaim2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropToClaim2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropToClaim2Swatch.Location = new Point(240, 20);
            this.dropToClaim2Swatch.Name = ReponseQueue.StartFilter(94496);
            this.dropToClaim2Swatch.Size = new Size(16, 16);
            this.dropToClaim2Swatch.TabIndex = 11;
            this.dropToClaim2Swatch.TabStop = false;
            this.dropToClaim2Swatch.Tag = ReponseQueue.StartFilter(94544);
            this.dropToClaim2Swatch.Click += ColorSwatch_Click;
            this.dropToClaim1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropToClaim1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropToClaim1Swatch.Location = new Point(218, 20);
            this.dropToClaim1Swatch.Name = ReponseQueue.StartFilter(94564);
            this.dropToClaim1Swatch.Size = new Size(16, 16);
            this.dropToClaim1Swatch.TabIndex = 9;
            this.dropToClaim1Swatch.TabStop = false;
            this.dropToClaim1Swatch.Tag = ReponseQueue.StartFilter(94612);
            this.dropToClaim1Swatch.Click += ColorSwatch_Click;
            this.hexVectorLabel.AutoSize = true;
            this.hexVectorLabel.Location = new Point(5, 60);
            this.hexVectorLabel.Name = ReponseQueue.StartFilter(94632);
            this.hexVectorLabel.Size = new Size(88, 13);
            this.hexVectorLabel.TabIndex = 2;
            this.hexVectorLabel.Text = ReponseQueue.StartFilter(94650);
            this.hexGridLabel.AutoSize = true;
            this.hexGridLabel.Location = new Point(5, 40);
            this.hexGridLabel.Name = ReponseQueue.StartFilter(94688);
            this.hexGridLabel.Size = new Size(76, 13);
            this.hexGridLabel.TabIndex = 1;
            this.hexGridLabel.Text = ReponseQueue.StartFilter(94706);
            this.dropToClaimLabel.AutoSize = true;
            this.dropToClaimLabel.Location = new Point(5, 20);
            this.dropToClaimLabel.Name = ReponseQueue.StartFilter(94740);
            this.dropToClaimLabel.Size = new Size(93, 13);
            this.dropToClaimLabel.TabIndex = 0;
            this.dropToClaimLabel.Text = ReponseQueue.StartFilter(94758);
            this.serverColorsGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.serverColorsGroup.Location = new Point(0, 282);
            this.serverColorsGroup.Name = ReponseQueue.StartFilter(94798);
            this.serverColorsGroup.Size = new Size(262, 327);
            this.serverColorsGroup.TabIndex = 4;
            this.serverColorsGroup.TabStop = false;
            this.serverColorsGroup.Text = ReponseQueue.StartFilter(78776);
            this.dropColorsGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.dropColorsGroup.Controls.Add(this.dropTre2Swatch);
            this.dropColorsGroup.Controls.Add(this.dropTre1Swatch);
            this.dropColorsGroup.Controls.Add(this.dropEnm2Swatch);
            this.dropColorsGroup.Controls.Add(this.dropOre2Swatch);
            this.dropColorsGroup.Controls.Add(this.dropEnm1Swatch);
            this.dropColorsGroup.Controls.Add(this.dropOre1Swatch);
            this.dropColorsGroup.Controls.Add(this.dropTreLabel);
            this.dropColorsGroup.Controls.Add(this.dropEnmLabel);
            this.dropColorsGroup.Controls.Add(this.dropOreLabel);
            this.dropColorsGroup.Location = new Point(0, 90);
            this.dropColorsGroup.Name = ReponseQueue.StartFilter(94838);
            this.dropColorsGroup.Size = new Size(262, 80);
            this.dropColorsGroup.TabIndex = 2;
            this.dropColorsGroup.TabStop = false;
            this.dropColorsGroup.Text = ReponseQueue.StartFilter(78654);
            this.dropTre2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropTre2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropTre2Swatch.Location = new Point(240, 59);
            this.dropTre2Swatch.Name = ReponseQueue.StartFilter(94876);
            this.dropTre2Swatch.Size = new Size(16, 16);
            this.dropTre2Swatch.TabIndex = 14;
            this.dropTre2Swatch.TabStop = false;
            this.dropTre2Swatch.Tag = ReponseQueue.StartFilter(94922);
            this.dropTre2Swatch.Click += ColorSwatch_Click;
            this.dropTre1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropTre1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropTre1Swatch.Location = new Point(218, 59);
            this.dropTre1Swatch.Name = ReponseQueue.StartFilter(94940);
            this.dropTre1Swatch.Size = new Size(16, 16);
            this.dropTre1Swatch.TabIndex = 13;
            this.dropTre1Swatch.TabStop = false;
            this.dropTre1Swatch.Tag = ReponseQueue.StartFilter(94986);
            this.dropTre1Swatch.Click += ColorSwatch_Click;
            this.dropEnm2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropEnm2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropEnm2Swatch.Location = new Point(240, 39);
            this.dropEnm2Swatch.Name = ReponseQueue.StartFilter(95004);
            this.dropEnm2Swatch.Size = new Size(16, 16);
            this.dropEnm2Swatch.TabIndex = 12;
            this.dropEnm2Swatch.TabStop = false;
            this.dropEnm2Swatch.Tag = ReponseQueue.StartFilter(95050);
            this.dropEnm2Swatch.Click += ColorSwatch_Click;
            this.dropOre2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropOre2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropOre2Swatch.Location = new Point(240, 19);
            this.dropOre2Swatch.Name = ReponseQueue.StartFilter(95068);
            this.dropOre2Swatch.Size = new Size(16, 16);
            this.dropOre2Swatch.TabIndex = 11;
            this.dropOre2Swatch.TabStop = false;
            this.dropOre2Swatch.Tag = ReponseQueue.StartFilter(95114);
            this.dropOre2Swatch.Click += ColorSwatch_Click;
            this.dropEnm1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropEnm1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropEnm1Swatch.Location = new Point(218, 39);
            this.dropEnm1Swatch.Name = ReponseQueue.StartFilter(95132);
            this.dropEnm1Swatch.Size = new Size(16, 16);
            this.dropEnm1Swatch.TabIndex = 10;
            this.dropEnm1Swatch.TabStop = false;
            this.dropEnm1Swatch.Tag = ReponseQueue.StartFilter(95178);
            this.dropEnm1Swatch.Click += ColorSwatch_Click;
            this.dropOre1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.dropOre1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.dropOre1Swatch.Location = new Point(218, 19);
            this.dropOre1Swatch.Name = ReponseQueue.StartFilter(95196);
            this.dropOre1Swatch.Size = new Size(16, 16);
            this.dropOre1Swatch.TabIndex = 9;
            this.dropOre1Swatch.TabStop = false;
            this.dropOre1Swatch.Tag = ReponseQueue.StartFilter(95242);
            this.dropOre1Swatch.Click += ColorSwatch_Click;
            this.dropTreLabel.AutoSize = true;
            this.dropTreLabel.Location = new Point(5, 60);
            this.dropTreLabel.Name = ReponseQueue.StartFilter(95260);
            this.dropTreLabel.Size = new Size(49, 13);
            this.dropTreLabel.TabIndex = 2;
            this.dropTreLabel.Text = ReponseQueue.StartFilter(95278);
            this.dropEnmLabel.AutoSize = true;
            this.dropEnmLabel.Location = new Point(5, 40);
            this.dropEnmLabel.Name = ReponseQueue.StartFilter(95298);
            this.dropEnmLabel.Size = new Size(54, 13);
            this.dropEnmLabel.TabIndex = 1;
            this.dropEnmLabel.Text = ReponseQueue.StartFilter(95316);
            this.dropOreLabel.AutoSize = true;
            this.dropOreLabel.Location = new Point(5, 20);
            this.dropOreLabel.Name = ReponseQueue.StartFilter(95336);
            this.dropOreLabel.Size = new Size(50, 13);
            this.dropOreLabel.TabIndex = 0;
            this.dropOreLabel.Text = ReponseQueue.StartFilter(95354);
            this.playerColorsGroup.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.playerColorsGroup.Controls.Add(this.playerTre2Swatch);
            this.playerColorsGroup.Controls.Add(this.playerTre1Swatch);
            this.playerColorsGroup.Controls.Add(this.playerEnm2Swatch);
            this.playerColorsGroup.Controls.Add(this.playerOre2Swatch);
            this.playerColorsGroup.Controls.Add(this.playerEnm1Swatch);
            this.playerColorsGroup.Controls.Add(this.playerOre1Swatch);
            this.playerColorsGroup.Controls.Add(this.playerTreLabel);
            this.playerColorsGroup.Controls.Add(this.playerEnmLabel);
            this.playerColorsGroup.Controls.Add(this.playerOreLabel);
            this.playerColorsGroup.Location = new Point(0, 4);
            this.playerColorsGroup.Name = ReponseQueue.StartFilter(95374);
            this.playerColorsGroup.Size = new Size(262, 80);
            this.playerColorsGroup.TabIndex = 1;
            this.playerColorsGroup.TabStop = false;
            this.playerColorsGroup.Text = ReponseQueue.StartFilter(95416);
            this.playerTre2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerTre2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerTre2Swatch.Location = new Point(240, 60);
            this.playerTre2Swatch.Name = ReponseQueue.StartFilter(95432);
            this.playerTre2Swatch.Size = new Size(16, 16);
            this.playerTre2Swatch.TabIndex = 8;
            this.playerTre2Swatch.TabStop = false;
            this.playerTre2Swatch.Tag = ReponseQueue.StartFilter(95482);
            this.playerTre2Swatch.Click += ColorSwatch_Click;
            this.playerTre1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerTre1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerTre1Swatch.Location = new Point(218, 60);
            this.playerTre1Swatch.Name = ReponseQueue.StartFilter(95504);
            this.playerTre1Swatch.Size = new Size(16, 16);
            this.playerTre1Swatch.TabIndex = 7;
            this.playerTre1Swatch.TabStop = false;
            this.playerTre1Swatch.Tag = ReponseQueue.StartFilter(95554);
            this.playerTre1Swatch.Click += ColorSwatch_Click;
            this.playerEnm2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerEnm2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerEnm2Swatch.Location = new Point(240, 40);
            this.playerEnm2Swatch.Name = ReponseQueue.StartFilter(95576);
            this.playerEnm2Swatch.Size = new Size(16, 16);
            this.playerEnm2Swatch.TabIndex = 6;
            this.playerEnm2Swatch.TabStop = false;
            this.playerEnm2Swatch.Tag = ReponseQueue.StartFilter(95626);
            this.playerEnm2Swatch.Click += ColorSwatch_Click;
            this.playerOre2Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerOre2Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerOre2Swatch.Location = new Point(240, 20);
            this.playerOre2Swatch.Name = ReponseQueue.StartFilter(95648);
            this.playerOre2Swatch.Size = new Size(16, 16);
            this.playerOre2Swatch.TabIndex = 5;
            this.playerOre2Swatch.TabStop = false;
            this.playerOre2Swatch.Tag = ReponseQueue.StartFilter(95698);
            this.playerOre2Swatch.Click += ColorSwatch_Click;
            this.playerEnm1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerEnm1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerEnm1Swatch.Location = new Point(218, 40);
            this.playerEnm1Swatch.Name = ReponseQueue.StartFilter(95720);
            this.playerEnm1Swatch.Size = new Size(16, 16);
            this.playerEnm1Swatch.TabIndex = 4;
            this.playerEnm1Swatch.TabStop = false;
            this.playerEnm1Swatch.Tag = ReponseQueue.StartFilter(95770);
            this.playerEnm1Swatch.Click += ColorSwatch_Click;
            this.playerOre1Swatch.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.playerOre1Swatch.BorderStyle = BorderStyle.FixedSingle;
            this.playerOre1Swatch.Location = new Point(218, 20);
            this.playerOre1Swatch.Name = ReponseQueue.StartFilter(95792);
            this.playerOre1Swatch.Size = new Size(16, 16);
            this.playerOre1Swatch.TabIndex = 3;
            this.playerOre1Swatch.TabStop = false;
            this.playerOre1Swatch.Tag = ReponseQueue.StartFilter(95842);
            this.playerOre1Swatch.Click += ColorSwatch_Click;
            this.playerTreLabel.AutoSize = true;
            this.playerTreLabel.Location = new Point(5, 60);
            this.playerTreLabel.Name = ReponseQueue.StartFilter(95864);
            this.playerTreLabel.Size = new Size(59, 13);
            this.playerTreLabel.TabIndex = 2;
            this.playerTreLabel.Text = ReponseQueue.StartFilter(95882);
            this.playerEnmLabel.AutoSize = true;
            this.playerEnmLabel.Location = new Point(5, 40);
            this.playerEnmLabel.Name = ReponseQueue.StartFilter(95906);
            this.playerEnmLabel.Size = new Size(64, 13);
            this.playerEnmLabel.TabIndex = 1;
            this.playerEnmLabel.Text = ReponseQueue.StartFilter(95922);
            this.playerOreLabel.AutoSize = true;
            this.playerOreLabel.Location = new Point(5, 20);
            this.playerOreLabel.Name = ReponseQueue.StartFilter(78792);
            this.playerOreLabel.Size = new Size(60, 13);
            this.playerOreLabel.TabIndex = 0;
            this.playerOreLabel.Text = ReponseQueue.StartFilter(95946);
            this.captureTimer.Tick += CaptureTimer_Tick;
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            this.colorDialog.SolidColorOnly = true;
            this.firstRegionNoteLabel.AutoSize = true;
            this.firstRegionNoteLabel.Location = new Point(187, 403);
            this.firstRegionNoteLabel.Name = ReponseQueue.StartFilter(95970);
            this.firstRegionNoteLabel.Size = new Size(78, 13);
            this.firstRegionNoteLabel.TabIndex = 24;
            this.firstRegionNoteLabel.Text = ReponseQueue.StartFilter(95988);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(296, 487);
            base.Controls.Add(this.tabControl);
            base.Icon = (Icon)componentResourceManager.GetObject(ReponseQueue.StartFilter(56850));
            base.Name = ReponseQueue.StartFilter(96022);
            this.Text = ReponseQueue.StartFilter(96022);
            // The user's close is intercepted to hide the window instead of disposing it.
            base.FormClosing += GlobalCandidate_FormClosing;
            this.tabControl.ResumeLayout(false);
            this.generalTab.ResumeLayout(false);
            this.generalTab.PerformLayout();
            this.screenshotGroup.ResumeLayout(false);
            this.screenshotGroup.PerformLayout();
            this.m_RequestParser.ResumeLayout(false);
            this.m_RequestParser.PerformLayout();
            this.roleParser.ResumeLayout(false);
            this.roleParser.PerformLayout();
            this.hotKeysTab.ResumeLayout(false);
            this.hotKeysTab.PerformLayout();
            this.hotKeysGroup.ResumeLayout(false);
            this.hotKeysGroup.PerformLayout();
            this.candidateParser.ResumeLayout(false);
            this.candidateParser.PerformLayout();
            this.iteratorParser.ResumeLayout(false);
            this.iteratorParser.PerformLayout();
            this.voiceTab.ResumeLayout(false);
            this.voiceTab.PerformLayout();
            this.voiceClaimDataGroup.ResumeLayout(false);
            this.voiceClaimDataGroup.PerformLayout();
            this.voiceAlertsGroup.ResumeLayout(false);
            this.voiceAlertsGroup.PerformLayout();
            this.autoTab.ResumeLayout(false);
            this.autoTab.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.balanceIndicator).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.calibrationPictureBox).EndInit();
            this.colorsTab.ResumeLayout(false);
            this.colorsPanel.ResumeLayout(false);
            this.mapColorsGroup.ResumeLayout(false);
            this.mapColorsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.hexDistYSwatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.hexDistXSwatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.hexVectorSwatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.hexGridSwatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropToClaim2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropToClaim1Swatch).EndInit();
            this.dropColorsGroup.ResumeLayout(false);
            this.dropColorsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.dropTre2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropTre1Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropEnm2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropOre2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropEnm1Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.dropOre1Swatch).EndInit();
            this.playerColorsGroup.ResumeLayout(false);
            this.playerColorsGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.playerTre2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.playerTre1Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.playerEnm2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.playerOre2Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.playerEnm1Swatch).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.playerOre1Swatch).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Signature used to re-post OnHotKeysChanged through BeginInvoke.
        /// </summary>
        private delegate void EventCallback(object sender, EventArgs e);
    }
}
