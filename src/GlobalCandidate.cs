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
    /// Settings window. Its tabs show and reset the tracked counters and set up screenshots, the
    /// key, spoken alerts, screen-region calibration and display colours. The user's close only
    /// hides it, so one instance lives for the whole session.
    /// </summary>
    internal class GlobalCandidate : Form
    {
        private int tokenCandidate;
        /// <summary>
        /// Calibration state flag, set once a screenshot has been captured into m_ManagerCandidate.
        /// PostIdentifier ignores clicks until this is true.
        /// </summary>
        private bool paramCandidate;
        /// <summary>
        /// Calibration state flag. PostIdentifier flips it on each click. While it is true the
        /// picture box shows the 500x560 crop, and while it is false it shows a zoomed view.
        /// </summary>
        private bool _ClassCandidate;
        /// <summary>
        /// Calibration state flag, set once the first zoom has been shown. It stays set through the
        /// pick of the first point.
        /// </summary>
        private bool m_ComparatorCandidate;
        /// <summary>
        /// Calibration state flag, set once the second zoom has been shown. The next click finishes
        /// the calibration.
        /// </summary>
        private bool testsCandidate;
        /// <summary>
        /// Start time of the current capture wait. EnableIdentifier stops waiting once more than
        /// 300 seconds have passed since this moment.
        /// </summary>
        private DateTime serviceCandidate;
        /// <summary>
        /// Zoom factor for the calibration views. Each source pixel is drawn as a square of this
        /// many screen pixels, and the mouse position is divided by it to get back to a source
        /// pixel.
        /// </summary>
        private static int collectionCandidate;
        /// <summary>
        /// Full captured screenshot. It starts as a 1x1 placeholder, so ConnectIdentifier draws
        /// nothing until a real capture replaces it.
        /// </summary>
        private Bitmap m_ManagerCandidate;
        /// <summary>
        /// The 500x560 crop cut from the screenshot around the first calibration click.
        /// </summary>
        private Bitmap callbackCandidate;
        /// <summary>
        /// 250x250 zoom image for the first point: 25x25 crop pixels, each drawn 10x10.
        /// </summary>
        private Bitmap m_ErrorCandidate;
        /// <summary>
        /// 250x250 zoom image for the second point, built the same way as m_ErrorCandidate.
        /// </summary>
        private Bitmap adapterCandidate;
        /// <summary>
        /// Top-left corner of the crop inside the full screenshot.
        /// </summary>
        private Point m_InterpreterCandidate;
        /// <summary>
        /// Top-left corner of the first zoom window inside the crop.
        /// </summary>
        private Point customerCandidate;
        /// <summary>
        /// Crop-relative offset of the first picked pixel inside its zoom window, in source pixels.
        /// </summary>
        private Point _ExceptionCandidate;
        /// <summary>
        /// Top-left corner of the second zoom window inside the crop.
        /// </summary>
        private Point m_TagCandidate;
        /// <summary>
        /// Offset of the second picked pixel inside its zoom window, in source pixels.
        /// </summary>
        private Point ruleCandidate;
        private System.ComponentModel.IContainer _WriterCandidate;
        private TabControl workerCandidate;
        private TabPage _AdvisorCandidate;
        private Label _BroadcasterCandidate;
        private GroupBox m_InitializerCandidate;
        private Label _SingletonCandidate;
        private Label structCandidate;
        private Label _SpecificationCandidate;
        private Button propertyCandidate;
        private Button containerCandidate;
        private Button procCandidate;
        private Label m_RegParser;
        private Label pageParser;
        private Button m_RecordParser;
        private Label helperParser;
        private Label threadParser;
        private TabPage candidateParser;
        private Button _ParserParser;
        private CheckBox _AttributeParser;
        private TextBox _QueueParser;
        private Label mockParser;
        private GroupBox iteratorParser;
        private TextBox _IdentifierParser;
        private Label invocationParser;
        private TabPage m_RepositoryParser;
        private CheckBox policyParser;
        private GroupBox m_RequestParser;
        private CheckBox m_MappingParser;
        private GroupBox roleParser;
        private GroupBox m_ReponseParser;
        private TextBox getterParser;
        private Label _IndexerParser;
        private Button m_ProducerParser;
        private Label m_FilterParser;
        private Label m_FacadeParser;
        private Label annotationParser;
        private Label interceptorParser;
        private RadioButton dicParser;
        private TextBox m_TaskParser;
        private Label serverParser;
        private RadioButton _PrototypeParser;
        private CheckBox m_ConfigParser;
        private TabPage listenerParser;
        private CheckBox m_DecoratorParser;
        private Label _ProductParser;
        private TabPage templateParser;
        private CheckBox _ValParser;
        private CheckBox m_StateParser;
        private CheckBox _StrategyParser;
        private Button _SystemParser;
        private Label _UtilsParser;
        private Label m_DefinitionParser;
        private Label _ExporterParser;
        private PictureBox _DescriptorParser;
        private Button _InfoParser;
        private System.Windows.Forms.Timer _ParamsParser;
        private PictureBox _DispatcherParser;
        private GroupBox predicateParser;
        private CheckBox bridgeParser;
        private CheckBox m_ReaderParser;
        private CheckBox mapperParser;
        private CheckBox importerParser;
        private CheckBox m_ObserverParser;
        private GroupBox poolParser;
        private CheckBox refParser;
        private CheckBox m_SchemaParser;
        private CheckBox algoParser;
        private CheckBox _ValueParser;
        private CheckBox m_RegistryParser;
        private CheckBox _FactoryParser;
        private Button _ModelParser;
        private Label m_ExpressionParser;
        private Label resolverParser;
        private TabPage _WatcherParser;
        private ColorDialog _ProxyParser;
        private Panel issuerParser;
        private GroupBox _BaseParser;
        private GroupBox _AttrParser;
        private GroupBox _EventParser;
        private PictureBox m_PublisherParser;
        private PictureBox clientParser;
        private PictureBox m_ConfigurationParser;
        private PictureBox m_StatusParser;
        private PictureBox _ConsumerParser;
        private PictureBox codeParser;
        private Label _ComposerParser;
        private Label m_AccountParser;
        private Label m_RulesParser;
        private PictureBox printerParser;
        private PictureBox m_ObjectParser;
        private PictureBox m_FieldParser;
        private PictureBox _VisitorParser;
        private PictureBox _InstanceParser;
        private PictureBox _ParameterParser;
        private Label m_ContextParser;
        private Label itemParser;
        private Label _SetterParser;
        private GroupBox proccesorParser;
        private PictureBox _MessageParser;
        private PictureBox authenticationParser;
        private Label _StubParser;
        private PictureBox m_CreatorParser;
        private PictureBox m_DatabaseParser;
        private PictureBox _ConnectionParser;
        private PictureBox _SerializerParser;
        private Label _WrapperParser;
        private Label _ProcessParser;
        private Label m_TokenizerParser;
        private Label methodParser;
        private Label _MerchantParser;
        private Label _GlobalParser;
        private TextBox _TokenParser;
        private Label m_ParamParser;
        private TextBox m_ClassParser;
        private Label m_ComparatorParser;
        private TextBox _TestsParser;
        private Label serviceParser;
        private TextBox collectionParser;
        private Label m_ManagerParser;

        /// <summary>
        /// Sets the zoom factor to 10. All calibration math assumes this value divides the
        /// 250-pixel zoom image evenly: 250 / 10 gives 25 source pixels per side.
        /// </summary>
        static GlobalCandidate()
        {
            ConfigurationQueue.VerifyAdvisor();
            collectionCandidate = 10;
        }

        /// <summary>
        /// Builds the controls first, then fills them from the shared counter and settings objects.
        /// Every control field is assigned in FillIdentifier, so nothing below may run before that
        /// call.
        /// </summary>
        public GlobalCandidate()
        {
            ConfigurationQueue.VerifyAdvisor();

            tokenCandidate = 1;
            serviceCandidate = DateTime.Now;
            // The 1x1 placeholders keep Width and Height readable before any capture. The zoom
            // targets are 250x250 because 25 source pixels times a factor of 10 is 250.
            this.m_ManagerCandidate = new Bitmap(1, 1);
            this.callbackCandidate = new Bitmap(1, 1);
            this.m_ErrorCandidate = new Bitmap(250, 250);
            this.adapterCandidate = new Bitmap(250, 250);
            this.m_InterpreterCandidate = new Point(0, 0);
            this.customerCandidate = new Point(0, 0);
            this._ExceptionCandidate = new Point(0, 0);
            this.m_TagCandidate = new Point(0, 0);
            this.ruleCandidate = new Point(0, 0);

            // Must come before the try block, which reads and writes the controls this call
            // creates.
            FillIdentifier();

            try
            {
                // When FindParser reports false, every counter reset button is disabled and the
                // counter group caption is replaced with a red notice. The counters are still
                // displayed below.
                if (!PredicateCandidate.readerCandidate.FindParser())
                {
                    this.containerCandidate.Enabled = false;
                    this.propertyCandidate.Enabled = false;
                    this.procCandidate.Enabled = false;
                    this.m_RecordParser.Enabled = false;
                    this.m_ProducerParser.Enabled = false;
                    this._SystemParser.Enabled = false;
                    this.m_InitializerCandidate.Text = ReponseQueue.StartFilter(89020);
                    this.m_InitializerCandidate.ForeColor = Color.Red;
                }

                // The first refresh of the counter labels. It leaves out m_ExpressionParser, which
                // is only filled by InitIdentifier once the counter object raises its event.
                this.structCandidate.Text = PredicateCandidate.readerCandidate.ManageParser().ToString();
                this._SingletonCandidate.Text = PredicateCandidate.readerCandidate.PrintParser().ToString();
                this._UtilsParser.Text = PredicateCandidate.readerCandidate.ResolveAttribute().ToString();
                this.m_RegParser.Text = PredicateCandidate.readerCandidate.UpdateAttribute().ToString();
                this.helperParser.Text = PredicateCandidate.readerCandidate.PopAttribute().ToString();
                this.m_FilterParser.Text = PredicateCandidate.readerCandidate.AssetAttribute().ToString();

                this.m_ConfigParser.Checked = PredicateCandidate.importerCandidate.Screenshot_Enable;
                this.getterParser.Text = PredicateCandidate.importerCandidate.Screenshot_AutoDelay.ToString();

                // The two radio buttons form one group, so checking one unchecks the other. Only
                // dicParser has a CheckedChanged handler, and AddIdentifier reads dicParser for
                // either choice.
                if (PredicateCandidate.importerCandidate.Screenshot_IsPng)
                {
                    this.dicParser.Checked = true;
                }
                else
                {
                    this._PrototypeParser.Checked = true;
                }
                this.m_TaskParser.Text = PredicateCandidate.importerCandidate.Screenshot_JpegQuality.ToString();

                this._ParameterParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Ore1;
                this._VisitorParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Ore2;
                this._InstanceParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Enm1;
                this.m_FieldParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Enm2;
                this.m_ObjectParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Tre1;
                this.printerParser.BackColor = PredicateCandidate.importerCandidate.PlayerColor_Tre2;
                this.codeParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Ore1;
                this.m_StatusParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Ore2;
                this._ConsumerParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Enm1;
                this.m_ConfigurationParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Enm2;
                this.clientParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Tre1;
                this.m_PublisherParser.BackColor = PredicateCandidate.importerCandidate.DropColor_Tre2;
                this._SerializerParser.BackColor = PredicateCandidate.importerCandidate.MapColor_DropToClaim1;
                this._ConnectionParser.BackColor = PredicateCandidate.importerCandidate.MapColor_DropToClaim2;
                this.m_DatabaseParser.BackColor = PredicateCandidate.importerCandidate.MapColor_HexGrid_Grid;
                this.m_CreatorParser.BackColor = PredicateCandidate.importerCandidate.MapColor_HexGrid_Vector;
                this.authenticationParser.BackColor = PredicateCandidate.importerCandidate.MapColor_HexGrid_DistX;
                this._MessageParser.BackColor = PredicateCandidate.importerCandidate.MapColor_HexGrid_DistY;

                // Sizes the group to fit one 20-pixel row per entry, plus 15 pixels above and 5
                // below. For example, 5 entries give 15 + 100 + 5 = 120.
                this._AttrParser.Height = 15 + PredicateCandidate._ObserverCandidate._Service.Length * 20 + 5;
                for (int i = 0; i < PredicateCandidate._ObserverCandidate._Service.Length; i++)
                {
                    // The first row starts at y = 20, just below the group caption. The swatch is
                    // placed one pixel higher so it lines up with the label text.
                    int y = 20 + i * 20;

                    Label label = new Label();
                    label.Text = PredicateCandidate._ObserverCandidate._Service[i];
                    label.Location = new Point(5, y);
                    label.AutoSize = true;
                    this._AttrParser.Controls.Add(label);

                    PictureBox pictureBox = new PictureBox();
                    // Entries beyond the end of the stored colour list fall back to AntiqueWhite.
                    // The list is only read here; AssetIdentifier pads it when such a row is set.
                    if (PredicateCandidate.importerCandidate.GetResourceColors().Count > i)
                        pictureBox.BackColor = PredicateCandidate.importerCandidate.GetResourceColors()[i];
                    else
                        pictureBox.BackColor = Color.AntiqueWhite;
                    pictureBox.BorderStyle = BorderStyle.FixedSingle;
                    // The swatch is placed 32 pixels from the right edge and anchored right, so it
                    // stays aligned when the group is resized.
                    pictureBox.Location = new Point(this._AttrParser.Width - 32, y - 1);
                    pictureBox.Anchor = AnchorStyles.Right | AnchorStyles.Top;
                    pictureBox.Size = new Size(16, 16);
                    // The tag is a prefix plus the row index. AssetIdentifier splits it on ':' and
                    // uses the second part as the list index. The row is only handled there if the
                    // split gives exactly two parts.
                    pictureBox.Tag = ReponseQueue.StartFilter(89064) + i.ToString();
                    pictureBox.Click += new EventHandler(AssetIdentifier);
                    this._AttrParser.Controls.Add(pictureBox);
                }

                this.m_DecoratorParser.Checked = PredicateCandidate.importerCandidate.Voice_Enable;
                this.bridgeParser.Checked = PredicateCandidate.importerCandidate.Voice_Failure;
                this.mapperParser.Checked = PredicateCandidate.importerCandidate.Voice_Warning;
                this.m_ObserverParser.Checked = PredicateCandidate.importerCandidate.Voice_Congratulations;
                this.importerParser.Checked = PredicateCandidate.importerCandidate.Voice_Depleted;
                this.m_ReaderParser.Checked = PredicateCandidate.importerCandidate.Voice_ClaimData;
                this.m_RegistryParser.Checked = PredicateCandidate.importerCandidate.Voice_ResourceName;
                this._ValueParser.Checked = PredicateCandidate.importerCandidate.Voice_Depth;
                this.algoParser.Checked = PredicateCandidate.importerCandidate.Voice_Size;
                this.m_SchemaParser.Checked = PredicateCandidate.importerCandidate.Voice_SizeName;
                this.refParser.Checked = PredicateCandidate.importerCandidate.Voice_DropCoverage;
                this._FactoryParser.Checked = PredicateCandidate.importerCandidate.Voice_ValueRange;
                // Setting a checkbox to the state it already has raises no CheckedChanged, so the
                // two voice groups are set from the master switch here, as QueryIdentifier does
                // when it is toggled.
                QueryIdentifier(this.m_DecoratorParser, EventArgs.Empty);
                // Fills the registration tab from the stored key data.
                RateIdentifier();

                this._ValParser.Checked = PredicateCandidate.importerCandidate.Auto_Position;
                this._StrategyParser.Checked = PredicateCandidate.importerCandidate.Auto_Drops;
                this.m_StateParser.Checked = PredicateCandidate.importerCandidate.Auto_Claims;
                // The capture button is only usable while automatic positioning is on.
                // RegisterIdentifier keeps this in step afterwards.
                this._InfoParser.Enabled = PredicateCandidate.importerCandidate.Auto_Position;

                // Writing these texts fires their TextChanged handlers. Each one parses its box,
                // stores the value again and calls ConnectIdentifier, so the preview is redrawn
                // during construction.
                this.collectionParser.Text = PredicateCandidate.importerCandidate.GetPositionRegionWidth().ToString();
                this._TestsParser.Text = PredicateCandidate.importerCandidate.GetPositionRegionHeight().ToString();
                this.m_ClassParser.Text = PredicateCandidate.importerCandidate.GetPositionRegionX().ToString();
                this._TokenParser.Text = PredicateCandidate.importerCandidate.GetPositionRegionY().ToString();

                // Subscribes to counter changes and balance updates. The counter callback may
                // arrive on another thread, so InitIdentifier marshals itself to the UI thread.
                PredicateCandidate.readerCandidate.NewAttribute += new System.EventHandler(InitIdentifier);
                PredicateCandidate.poolCandidate.FlushPage(new System.EventHandler(PrepareIdentifier));
            }
            catch (Exception ex)
            {
                // Any failure while loading settings is reported with code 1100. The form still
                // opens, with whatever controls were filled before the error.
                PredicateCandidate.CollectIterator(1100, ex);
            }
        }

        /// <summary>
        /// Colour swatch click handler. The swatch tag is "group:item". The group picks the
        /// settings family and the item picks the entry. Tags that do not split into exactly two
        /// parts are ignored.
        /// </summary>
        private void AssetIdentifier(object spec, EventArgs cfg)
        {
            string text = (string)((PictureBox)spec).Tag;
            string[] array = text.Split(':');
            if (array.Length == 2)
            {
                string group = array[0];
                // Opens the dialog preset to the swatch's current colour. Cancelling leaves both
                // the swatch and the settings unchanged.
                this._ProxyParser.Color = ((PictureBox)spec).BackColor;
                if (this._ProxyParser.ShowDialog() == DialogResult.OK)
                {
                    // Every PictureBox with the same tag inside any group box in the panel gets
                    // the new colour, not only the one clicked.
                    foreach (Control control in this.issuerParser.Controls)
                    {
                        if (control.GetType() == typeof(GroupBox))
                        {
                            foreach (Control child in control.Controls)
                            {
                                if (child.GetType() == typeof(PictureBox))
                                {
                                    if ((string)child.Tag == text)
                                    {
                                        child.BackColor = this._ProxyParser.Color;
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
                                while (PredicateCandidate.importerCandidate.GetResourceColors().Count <= index)
                                    PredicateCandidate.importerCandidate.GetResourceColors().Add(Color.AntiqueWhite);
                                PredicateCandidate.importerCandidate.GetResourceColors()[index] = this._ProxyParser.Color;
                                PredicateCandidate.importerCandidate.OnClaimFilterChanged(new EventArgs());
                            }
                            if (group == ReponseQueue.StartFilter(89114))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89130))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Ore1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89138))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Ore2 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89146))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Enm1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89154))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Enm2 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89162))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Tre1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89170))
                                {
                                    PredicateCandidate.importerCandidate.PlayerColor_Tre2 = this._ProxyParser.Color;
                                }
                            }
                            if (group == ReponseQueue.StartFilter(89178))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89130))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Ore1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89138))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Ore2 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89146))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Enm1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89154))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Enm2 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89162))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Tre1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89170))
                                {
                                    PredicateCandidate.importerCandidate.DropColor_Tre2 = this._ProxyParser.Color;
                                }
                            }
                            if (group == ReponseQueue.StartFilter(89190))
                            {
                                string item = array[1];
                                if (item == ReponseQueue.StartFilter(89200))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_DropToClaim1 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89212))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_DropToClaim2 = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89224))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_HexGrid_Grid = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89236))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_HexGrid_Vector = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89248))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_HexGrid_DistX = this._ProxyParser.Color;
                                }
                                if (item == ReponseQueue.StartFilter(89262))
                                {
                                    PredicateCandidate.importerCandidate.MapColor_HexGrid_DistY = this._ProxyParser.Color;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Balance indicator. It maps PopPage() onto a red-to-green bar: yellow at 0.5, pure green
        /// at 0 and pure red at 1. For example, 0.75 gives balance 0.5 and colour (127, 255, 0),
        /// and 0.25 gives (255, 127, 0).
        /// </summary>
        private void PrepareIdentifier(object config, EventArgs result)
        {
            int red = 255;
            int green = 255;
            // Rescales a value in 0..1 to -1..1. A result outside 0..1 would push one channel
            // outside 0..255, and Color.FromArgb throws for that.
            float balance = (float)(PredicateCandidate.poolCandidate.PopPage() - 0.5f) * 2f;
            if (balance > 0f)
            {
                red = (int)(255f * (1f - balance));
            }
            else
            {
                green = (int)(255f * (1f + balance));
            }
            this._DispatcherParser.BackColor = Color.FromArgb(red, green, 0);
        }

        /// <summary>
        /// Refreshes all seven counter labels. Counter events can be raised off the UI thread, so
        /// the call is re-posted with BeginInvoke, and control access happens only on the UI
        /// thread.
        /// </summary>
        private void InitIdentifier(object v, EventArgs map)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns without waiting, so the raising thread
                // is never blocked by the UI.
                base.BeginInvoke(new CandidateQueue(this.InitIdentifier), new object[]
                {
                    v,
                    map
                });
                return;
            }
            this.structCandidate.Text = PredicateCandidate.readerCandidate.ManageParser().ToString();
            this._SingletonCandidate.Text = PredicateCandidate.readerCandidate.PrintParser().ToString();
            this._UtilsParser.Text = PredicateCandidate.readerCandidate.ResolveAttribute().ToString();
            this.m_RegParser.Text = PredicateCandidate.readerCandidate.UpdateAttribute().ToString();
            this.helperParser.Text = PredicateCandidate.readerCandidate.PopAttribute().ToString();
            this.m_FilterParser.Text = PredicateCandidate.readerCandidate.AssetAttribute().ToString();
            this.m_ExpressionParser.Text = PredicateCandidate.readerCandidate.ConcatAttribute().ToString();
        }

        /// <summary>
        /// Reset buttons. Each handler clears one counter by its index (1 to 7) and sets that label
        /// to a fixed text, without reading the counter back. Index 0 is used by
        /// InstantiateIdentifier when the window is hidden.
        /// </summary>
        private void ConcatIdentifier(object item, EventArgs attr)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(1);
                this.structCandidate.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1102, ex);
            }
        }

        private void PushIdentifier(object i, EventArgs attr)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(2);
                this._SingletonCandidate.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1103, ex);
            }
        }

        private void OrderIdentifier(object param, EventArgs b)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(3);
                this._UtilsParser.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1103, ex);
            }
        }

        private void NewIdentifier(object key, EventArgs cfg)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(4);
                this.m_RegParser.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1104, ex);
            }
        }

        private void InvokeIdentifier(object param, EventArgs counter)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(5);
                this.helperParser.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1105, ex);
            }
        }

        private void CancelIdentifier(object v, EventArgs attr)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(6);
                this.m_FilterParser.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1114, ex);
            }
        }

        private void SearchIdentifier(object reference, EventArgs cont)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(7);
                this.m_ExpressionParser.Text = ReponseQueue.StartFilter(89276);
            }
            catch (Exception ex)
            {
                // This is the only reset handler that reports through LogoutIterator with a text
                // key instead of a numeric code.
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(89310), ex);
            }
        }

        /// <summary>
        /// Loads the stored registration data into the registration tab. Fewer than four fields
        /// leaves the tab unchanged. Fields 1 and 3 are decoded from Base64 only when
        /// SearchAttribute accepts them. Otherwise a fixed default text is used.
        /// </summary>
        private void RateIdentifier()
        {
            try
            {
                string[] array = QueueHelper.StopAttribute();
                if (array.Length > 3)
                {
                    // Writing _QueueParser.Text fires CountIdentifier, which enables the apply
                    // button. The earlier state is saved here and restored afterwards, so loading
                    // data does not look like a user edit.
                    bool enabled = this._ParserParser.Enabled;
                    PredicateCandidate.importerCandidate.MapHelper((QueueHelper.SearchAttribute(array[1]) ? Encoding.UTF8.GetString(Convert.FromBase64String(array[1])) : ReponseQueue.StartFilter(8496)));
                    this._QueueParser.Text = PredicateCandidate.importerCandidate.DisableHelper();
                    // The checkbox is ticked only when field 2 equals one fixed value. Anything
                    // else, including an empty field, leaves it unticked.
                    this._AttributeParser.Checked = (array[2] == ReponseQueue.StartFilter(158));
                    this._IdentifierParser.Text = (QueueHelper.SearchAttribute(array[3]) ? Encoding.UTF8.GetString(Convert.FromBase64String(array[3])) : ReponseQueue.StartFilter(8496));
                    this._ParserParser.Enabled = enabled;
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1107, ex);
            }
        }

        /// <summary>
        /// Applies the key. A result of 1 disables the apply button until the key or checkbox is
        /// edited again. The tab is then reloaded either way, so it shows what was stored.
        /// </summary>
        private void InsertIdentifier(object spec, EventArgs cust)
        {
            try
            {
                if (QueueHelper.ForgotAttribute(this._QueueParser.Text, this._AttributeParser.Checked ? 1 : 0) == 1)
                {
                    this._ParserParser.Enabled = false;
                }
                this.RateIdentifier();
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1108, ex);
            }
        }

        /// <summary>
        /// Any edit to the key text or its checkbox makes the apply button usable again.
        /// </summary>
        private void CountIdentifier(object config, EventArgs counter)
        {
            try
            {
                this._ParserParser.Enabled = true;
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1109, ex);
            }
        }

        private void WriteIdentifier(object config, EventArgs ord)
        {
        }

        private void VisitIdentifier(object key, EventArgs cfg)
        {
            PredicateCandidate.importerCandidate.ChangeHelper(this.m_MappingParser.Checked);
        }

        /// <summary>
        /// An empty box is ignored, so the user can clear it while typing. Text that does not parse
        /// is replaced with the stored delay, and that replacement fires this handler again with a
        /// valid value.
        /// </summary>
        private void CreateIdentifier(object sender, EventArgs reg)
        {
            if (this.getterParser.Text != "")
            {
                int screenshot_AutoDelay;
                if (int.TryParse(this.getterParser.Text, out screenshot_AutoDelay))
                {
                    PredicateCandidate.importerCandidate.Screenshot_AutoDelay = screenshot_AutoDelay;
                    return;
                }
                this.getterParser.Text = PredicateCandidate.importerCandidate.Screenshot_AutoDelay.ToString();
            }
        }

        private void ReflectIdentifier(object spec, EventArgs counter)
        {
            PredicateCandidate.importerCandidate.Screenshot_Enable = this.m_ConfigParser.Checked;
        }

        private void AddIdentifier(object reference, EventArgs vis)
        {
            if (this.dicParser.Checked)
            {
                PredicateCandidate.importerCandidate.Screenshot_IsPng = true;
                return;
            }
            PredicateCandidate.importerCandidate.Screenshot_IsPng = false;
        }

        /// <summary>
        /// Quality is stored clamped to 5..100. For example, 3 is stored as 5 and 250 as 100. The
        /// box keeps the typed text, so it can show a value different from the stored one.
        /// </summary>
        private void SetIdentifier(object info, EventArgs result)
        {
            if (this.m_TaskParser.Text != "")
            {
                int screenshot_JpegQuality;
                if (int.TryParse(this.m_TaskParser.Text, out screenshot_JpegQuality))
                {
                    PredicateCandidate.importerCandidate.Screenshot_JpegQuality = Math.Min(Math.Max(screenshot_JpegQuality, 5), 100);
                    return;
                }
                this.m_TaskParser.Text = PredicateCandidate.importerCandidate.Screenshot_JpegQuality.ToString();
            }
        }

        /// <summary>
        /// Closing the window resets counter 0, refreshes four labels, and then cancels the user's
        /// close and hides the form; other closes (application exit, log-off, shutdown) go ahead.
        /// Cancel and Hide sit outside the try, so the window hides even if the refresh fails, and
        /// the same instance can be shown again.
        /// </summary>
        private void InstantiateIdentifier(object task, FormClosingEventArgs token)
        {
            try
            {
                PredicateCandidate.readerCandidate.ExcludeParser(0);
                this.structCandidate.Text = PredicateCandidate.readerCandidate.ManageParser().ToString();
                this._SingletonCandidate.Text = PredicateCandidate.readerCandidate.PrintParser().ToString();
                this.m_RegParser.Text = PredicateCandidate.readerCandidate.UpdateAttribute().ToString();
                this.helperParser.Text = PredicateCandidate.readerCandidate.PopAttribute().ToString();
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(1106, ex);
            }
            if (token.CloseReason != CloseReason.UserClosing)
                return;
            token.Cancel = true;
            base.Hide();
        }

        /// <summary>
        /// Keeps the capture button enabled only while automatic positioning is on.
        /// </summary>
        private void RegisterIdentifier(object last, EventArgs second)
        {
            PredicateCandidate.importerCandidate.Auto_Position = this._ValParser.Checked;
            this._InfoParser.Enabled = this._ValParser.Checked;
        }

        private void CalculateIdentifier(object last, EventArgs pred)
        {
            PredicateCandidate.importerCandidate.Auto_Drops = this._StrategyParser.Checked;
        }

        private void RunIdentifier(object spec, EventArgs ivk)
        {
            PredicateCandidate.importerCandidate.Auto_Claims = this.m_StateParser.Checked;
        }

        /// <summary>
        /// Toggles the screen-capture wait. Starting it records the start time for the 300-second
        /// limit and clears the zoom flag. Stopping it clears the preview and resets all
        /// calibration flags, so the next capture begins from the first click.
        /// </summary>
        private void SetupIdentifier(object instance, EventArgs vis)
        {
            if (!this._ParamsParser.Enabled)
            {
                this.serviceCandidate = DateTime.Now;
                this._InfoParser.Text = ReponseQueue.StartFilter(89378);
                this._ClassCandidate = false;
                BroadcasterHelper.VerifyQueue(true);
                this._ParamsParser.Start();
                return;
            }
            this._ParamsParser.Stop();
            this._InfoParser.Text = ReponseQueue.StartFilter(89408);
            this._DescriptorParser.Image = new Bitmap(1, 1);
            BroadcasterHelper.VerifyQueue(false);
            this.paramCandidate = false;
            this._ClassCandidate = false;
            this.m_ComparatorCandidate = false;
            this.testsCandidate = false;
            this.methodParser.Text = ReponseQueue.StartFilter(89436);
        }

        /// <summary>
        /// Timer tick while waiting for a capture. Once FindQueue reports false, the captured
        /// screenshot is stored, shown stretched to fit the box, and the timer stops.
        /// paramCandidate is then set, so the first calibration click is accepted.
        /// </summary>
        private void EnableIdentifier(object task, EventArgs pred)
        {
            if (!BroadcasterHelper.FindQueue())
            {
                this.m_ManagerCandidate = BroadcasterHelper.RestartQueue();
                this._DescriptorParser.Image = this.m_ManagerCandidate;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.StretchImage;
                this._ParamsParser.Stop();
                this._InfoParser.Text = ReponseQueue.StartFilter(89408);
                this.paramCandidate = true;
                this._ClassCandidate = false;
                this.m_ComparatorCandidate = false;
                this.testsCandidate = false;
                this.methodParser.Text = ReponseQueue.StartFilter(89500);
            }
            // Stops waiting after 300 seconds with no capture. The reset matches the stop branch
            // of SetupIdentifier.
            if ((DateTime.Now - this.serviceCandidate).TotalSeconds > 300.0)
            {
                this._ParamsParser.Stop();
                this._InfoParser.Text = ReponseQueue.StartFilter(89408);
                this._DescriptorParser.Image = new Bitmap(1, 1);
                BroadcasterHelper.VerifyQueue(false);
                this.paramCandidate = false;
                this._ClassCandidate = false;
                this.m_ComparatorCandidate = false;
                this.testsCandidate = false;
                this.methodParser.Text = ReponseQueue.StartFilter(89436);
            }
        }

        /// <summary>
        /// The alert-type group follows the master switch. The detail group needs both the master
        /// switch and the claim-data option, and CustomizeIdentifier applies the same rule.
        /// </summary>
        private void QueryIdentifier(object setup, EventArgs cust)
        {
            PredicateCandidate.importerCandidate.Voice_Enable = this.m_DecoratorParser.Checked;
            this.predicateParser.Enabled = this.m_DecoratorParser.Checked;
            this.poolParser.Enabled = (this.m_DecoratorParser.Checked && this.m_ReaderParser.Checked);
        }

        private void LoginIdentifier(object sender, EventArgs attr)
        {
            PredicateCandidate.importerCandidate.Voice_Failure = this.bridgeParser.Checked;
        }

        private void MoveIdentifier(object spec, EventArgs cont)
        {
            PredicateCandidate.importerCandidate.Voice_Warning = this.mapperParser.Checked;
        }

        private void StopIdentifier(object spec, EventArgs map)
        {
            PredicateCandidate.importerCandidate.Voice_Congratulations = this.m_ObserverParser.Checked;
        }

        private void ForgotIdentifier(object v, EventArgs pred)
        {
            PredicateCandidate.importerCandidate.Voice_Depleted = this.importerParser.Checked;
        }

        private void CustomizeIdentifier(object spec, EventArgs attr)
        {
            PredicateCandidate.importerCandidate.Voice_ClaimData = this.m_ReaderParser.Checked;
            this.poolParser.Enabled = (this.m_DecoratorParser.Checked && this.m_ReaderParser.Checked);
        }

        private void GetIdentifier(object i, EventArgs second)
        {
            PredicateCandidate.importerCandidate.Voice_ResourceName = this.m_RegistryParser.Checked;
        }

        private void InterruptIdentifier(object first, EventArgs ivk)
        {
            PredicateCandidate.importerCandidate.Voice_Depth = this._ValueParser.Checked;
        }

        private void ResetIdentifier(object item, EventArgs cust)
        {
            PredicateCandidate.importerCandidate.Voice_Size = this.algoParser.Checked;
        }

        private void DeleteIdentifier(object ident, EventArgs attr)
        {
            PredicateCandidate.importerCandidate.Voice_SizeName = this.m_SchemaParser.Checked;
        }

        private void CloneIdentifier(object res, EventArgs cfg)
        {
            PredicateCandidate.importerCandidate.Voice_DropCoverage = this.refParser.Checked;
        }

        private void FlushIdentifier(object init, EventArgs reg)
        {
            PredicateCandidate.importerCandidate.Voice_ValueRange = this._FactoryParser.Checked;
        }

        /// <summary>
        /// Five-click calibration on the captured screenshot, driven by the four flags. Click 1
        /// crops around the click. Click 2 zooms the crop. Click 3 picks the first point in that
        /// zoom. Click 4 zooms again. Click 5 picks the second point and derives the screen regions
        /// from the two points.
        /// </summary>
        private void PostIdentifier(object reference, MouseEventArgs cfg)
        {
            int cropWidth = 500;
            int cropHeight = 560;
            int zoomWidth = 250;
            int zoomHeight = 250;
            if (this.paramCandidate && !this._ClassCandidate && !this.m_ComparatorCandidate && !this.testsCandidate)
            {
                this._ClassCandidate = true;
                // Converts box coordinates to screenshot coordinates, because the screenshot is
                // stretched to fit the box. For example, a 1920-wide image in the 250-wide box
                // maps X = 125 to 960, which puts the crop's left edge at 960 - 250 = 710.
                int sourceX = (int)((float)cfg.X * (float)this.m_ManagerCandidate.Width / (float)this._DescriptorParser.Width);
                int sourceY = (int)((float)cfg.Y * (float)this.m_ManagerCandidate.Height / (float)this._DescriptorParser.Height);
                this.m_InterpreterCandidate = new Point(sourceX - cropWidth / 2, sourceY - cropHeight / 2);
                // The crop is first pulled back from the right and bottom edges, then clamped at
                // 0. The order makes the 0 clamp win when the screenshot is smaller than the crop.
                // Clone would then ask for a rectangle larger than the image.
                if (this.m_InterpreterCandidate.X >= this.m_ManagerCandidate.Width - cropWidth)
                {
                    this.m_InterpreterCandidate.X = this.m_ManagerCandidate.Width - cropWidth - 1;
                }
                if (this.m_InterpreterCandidate.Y >= this.m_ManagerCandidate.Height - cropHeight)
                {
                    this.m_InterpreterCandidate.Y = this.m_ManagerCandidate.Height - cropHeight - 1;
                }
                if (this.m_InterpreterCandidate.X < 0)
                {
                    this.m_InterpreterCandidate.X = 0;
                }
                if (this.m_InterpreterCandidate.Y < 0)
                {
                    this.m_InterpreterCandidate.Y = 0;
                }
                this.callbackCandidate = this.m_ManagerCandidate.Clone(new Rectangle(this.m_InterpreterCandidate.X, this.m_InterpreterCandidate.Y, cropWidth, cropHeight), this.callbackCandidate.PixelFormat);
                this._DescriptorParser.Image = this.callbackCandidate;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.Zoom;
                this.methodParser.Text = ReponseQueue.StartFilter(89582);
                return;
            }
            if (this.paramCandidate && this._ClassCandidate && !this.m_ComparatorCandidate && !this.testsCandidate)
            {
                this.m_ComparatorCandidate = true;
                // The crop (500x560) is shown in Zoom mode in the 250x280 box, which is half
                // scale, so the click is doubled to reach crop pixels. The window is 25 pixels
                // wide and starts half a window before the click; the added 12 is 250 / 10 / 2. It
                // is limited to 0 and the crop edge. For example, X = 100 gives min(200 + 12, 499)
                // - 25 = 187.
                int zoomX = Math.Max(Math.Min(cfg.X * 2 + zoomWidth / GlobalCandidate.collectionCandidate / 2, cropWidth - 1) - zoomWidth / GlobalCandidate.collectionCandidate, 0);
                int zoomY = Math.Max(Math.Min(cfg.Y * 2 + zoomHeight / GlobalCandidate.collectionCandidate / 2, cropHeight - 1) - zoomHeight / GlobalCandidate.collectionCandidate, 0);
                this.customerCandidate = new Point(zoomX, zoomY);
                // Each of the 250x250 target pixels samples crop pixel (zoom origin + j/10, zoom
                // origin + i/10), so every source pixel becomes a 10x10 block. The largest origin,
                // 474, reads up to pixel 498, which is still inside the crop.
                for (int i = 0; i < zoomHeight; i++)
                {
                    for (int j = 0; j < zoomWidth; j++)
                    {
                        this.m_ErrorCandidate.SetPixel(j, i, this.callbackCandidate.GetPixel(zoomX + j / GlobalCandidate.collectionCandidate, zoomY + i / GlobalCandidate.collectionCandidate));
                    }
                }
                this._DescriptorParser.Image = this.m_ErrorCandidate;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.Normal;
                this.methodParser.Text = ReponseQueue.StartFilter(89670);
                // Clearing this flag while the zoom flag stays set moves the state to the pick
                // step. SortIdentifier then starts highlighting the hovered cell.
                this._ClassCandidate = false;
                return;
            }
            if (this.paramCandidate && !this._ClassCandidate && this.m_ComparatorCandidate && !this.testsCandidate)
            {
                // The zoom is shown unscaled in Normal mode, so dividing by 10 gives the source
                // pixel offset, 0..24, inside the 25x25 window.
                this._ExceptionCandidate = new Point(cfg.X / GlobalCandidate.collectionCandidate, cfg.Y / GlobalCandidate.collectionCandidate);
                // Shows the crop again so the user can aim the second zoom.
                this._DescriptorParser.Image = this.callbackCandidate;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.Zoom;
                this.methodParser.Text = ReponseQueue.StartFilter(89770);
                this._ClassCandidate = true;
                return;
            }
            if (this.paramCandidate && this._ClassCandidate && this.m_ComparatorCandidate && !this.testsCandidate)
            {
                this.testsCandidate = true;
                int zoomX = Math.Max(Math.Min(cfg.X * 2 + zoomWidth / GlobalCandidate.collectionCandidate / 2, cropWidth - 1) - zoomWidth / GlobalCandidate.collectionCandidate, 0);
                int zoomY = Math.Max(Math.Min(cfg.Y * 2 + zoomHeight / GlobalCandidate.collectionCandidate / 2, cropHeight - 1) - zoomHeight / GlobalCandidate.collectionCandidate, 0);
                this.m_TagCandidate = new Point(zoomX, zoomY);
                for (int k = 0; k < zoomHeight; k++)
                {
                    for (int l = 0; l < zoomWidth; l++)
                    {
                        this.adapterCandidate.SetPixel(l, k, this.callbackCandidate.GetPixel(zoomX + l / GlobalCandidate.collectionCandidate, zoomY + k / GlobalCandidate.collectionCandidate));
                    }
                }
                this._DescriptorParser.Image = this.adapterCandidate;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.Normal;
                this.methodParser.Text = ReponseQueue.StartFilter(89874);
                this._ClassCandidate = false;
                return;
            }
            // Final click. It records the second point and resets the flags so the next capture
            // starts fresh. Each point is the crop origin plus the zoom origin plus the picked
            // offset, which gives screenshot coordinates. A second point less than 2 pixels below
            // the first would give both regions no width (or a negative one), so the crop is
            // shown again, as after the first point, and the second zoom is aimed anew.
            if (this.paramCandidate && !this._ClassCandidate && this.m_ComparatorCandidate && this.testsCandidate)
            {
                this.ruleCandidate = new Point(cfg.X / GlobalCandidate.collectionCandidate, cfg.Y / GlobalCandidate.collectionCandidate);
                if (this.m_TagCandidate.Y + this.ruleCandidate.Y < this.customerCandidate.Y + this._ExceptionCandidate.Y + 2)
                {
                    this._DescriptorParser.Image = this.callbackCandidate;
                    this._DescriptorParser.SizeMode = PictureBoxSizeMode.Zoom;
                    this.methodParser.Text = ReponseQueue.StartFilter(89770);
                    this._ClassCandidate = true;
                    this.testsCandidate = false;
                    return;
                }
                this.paramCandidate = false;
                this._ClassCandidate = false;
                this.m_ComparatorCandidate = false;
                this.testsCandidate = false;
                this.methodParser.Text = ReponseQueue.StartFilter(89966);
                Point point = new Point(this.m_InterpreterCandidate.X + this.customerCandidate.X + this._ExceptionCandidate.X, this.m_InterpreterCandidate.Y + this.customerCandidate.Y + this._ExceptionCandidate.Y);
                Point point2 = new Point(this.m_InterpreterCandidate.X + this.m_TagCandidate.X + this.ruleCandidate.X, this.m_InterpreterCandidate.Y + this.m_TagCandidate.Y + this.ruleCandidate.Y);
                // The vertical distance between the two points sets the scale, with 390 pixels as
                // scale 1. At scale 1 the first region sits at (-352, +384) from the first point
                // with size 126x58, and the second sits at (-325, 0) with size 386x386. A distance
                // of 195 halves all of these, for example to 63x29. The second point is at least
                // 2 pixels below the first, so the scale is positive and the second region at
                // least 1 pixel wide.
                float scale = (float)(point2.Y - point.Y) / 390f;
                Point point3 = new Point(point.X - (int)(scale * 352f), point.Y + (int)(scale * 384f));
                Size size = new Size((int)(scale * 126f), (int)(scale * 58f));
                Point point4 = new Point(point.X - (int)(scale * 325f), point.Y);
                Size size2 = new Size((int)(scale * 386f), (int)(scale * 386f));
                // The second region is stored directly. The first goes through the text boxes,
                // whose TextChanged handlers store each value and redraw the preview, so
                // ConnectIdentifier runs once per box and once more below.
                PredicateCandidate.importerCandidate.SetSecondRegionX(point4.X);
                PredicateCandidate.importerCandidate.SetSecondRegionY(point4.Y);
                PredicateCandidate.importerCandidate.SetSecondRegionWidth(size2.Width);
                PredicateCandidate.importerCandidate.SetSecondRegionHeight(size2.Height);
                this.m_ClassParser.Text = point3.X.ToString();
                this._TokenParser.Text = point3.Y.ToString();
                this.collectionParser.Text = size.Width.ToString();
                this._TestsParser.Text = size.Height.ToString();
                this.ConnectIdentifier();
            }
        }

        /// <summary>
        /// Mouse-move highlight while a zoom view is shown. It works on a fresh copy of the zoom
        /// image, so the tint never builds up. The hovered 10x10 cell is clamped to the 25x25 grid.
        /// </summary>
        private void SortIdentifier(object config, MouseEventArgs b)
        {
            if (!this._ClassCandidate && (this.m_ComparatorCandidate || this.testsCandidate))
            {
                Bitmap bitmap = (!this.testsCandidate) ? new Bitmap(this.m_ErrorCandidate) : new Bitmap(this.adapterCandidate);
                int cellX = Math.Min(Math.Max(b.X / GlobalCandidate.collectionCandidate, 0), bitmap.Width / GlobalCandidate.collectionCandidate - 1);
                int cellY = Math.Min(Math.Max(b.Y / GlobalCandidate.collectionCandidate, 0), bitmap.Height / GlobalCandidate.collectionCandidate - 1);
                for (int i = 0; i < GlobalCandidate.collectionCandidate; i++)
                {
                    for (int j = 0; j < GlobalCandidate.collectionCandidate; j++)
                    {
                        Color pixel = bitmap.GetPixel(cellX * GlobalCandidate.collectionCandidate + j, cellY * GlobalCandidate.collectionCandidate + i);
                        // Tints toward red: red becomes 127..255, and green and blue are halved.
                        // For example, (0, 200, 100) becomes (127, 100, 50).
                        Color color = Color.FromArgb((int)(127.5 + 0.5 * (double)pixel.R), (int)(0.5 * (double)pixel.G), (int)(0.5 * (double)pixel.B));
                        bitmap.SetPixel(cellX * GlobalCandidate.collectionCandidate + j, cellY * GlobalCandidate.collectionCandidate + i, color);
                    }
                }
                // The previous highlight is released; the zoom images themselves are kept.
                Image old = this._DescriptorParser.Image;
                this._DescriptorParser.Image = bitmap;
                if (old != this.m_ErrorCandidate && old != this.adapterCandidate)
                    old.Dispose();
            }
        }

        /// <summary>
        /// Shows the crop again whenever the crop-view flag is set.
        /// </summary>
        private void ValidateIdentifier(object config, EventArgs caller)
        {
            if (this._ClassCandidate)
            {
                this._DescriptorParser.Image = this.callbackCandidate;
            }
        }

        /// <summary>
        /// The four region boxes share one pattern. Each parses its text, stores the value and
        /// redraws the preview. int.TryParse sets the value to 0 on failure, so the initial 1 is
        /// never used and empty or invalid text stores 0.
        /// </summary>
        private void TestIdentifier(object spec, EventArgs pol)
        {
            int value = 1;
            int.TryParse(this.collectionParser.Text, out value);
            PredicateCandidate.importerCandidate.SetPositionRegionWidth(value);
            this.ConnectIdentifier();
        }

        private void DestroyIdentifier(object i, EventArgs pred)
        {
            int value = 1;
            int.TryParse(this._TestsParser.Text, out value);
            PredicateCandidate.importerCandidate.SetPositionRegionHeight(value);
            this.ConnectIdentifier();
        }

        private void ListIdentifier(object last, EventArgs ivk)
        {
            int value = 1;
            int.TryParse(this.m_ClassParser.Text, out value);
            PredicateCandidate.importerCandidate.SetPositionRegionX(value);
            this.ConnectIdentifier();
        }

        private void CompareIdentifier(object config, EventArgs second)
        {
            int value = 1;
            int.TryParse(this._TokenParser.Text, out value);
            PredicateCandidate.importerCandidate.SetPositionRegionY(value);
            this.ConnectIdentifier();
        }

        /// <summary>
        /// Preview of the two configured regions. It draws only when both fit strictly inside the
        /// captured screenshot, so the 1x1 placeholder before a capture always skips it. Output:
        /// the first region on top, a 20-pixel gap, then the second. The width is the larger of the
        /// two widths.
        /// </summary>
        private void ConnectIdentifier()
        {
            if (this.m_ManagerCandidate.Width > PredicateCandidate.importerCandidate.GetPositionRegionX() + PredicateCandidate.importerCandidate.GetPositionRegionWidth() && this.m_ManagerCandidate.Height > PredicateCandidate.importerCandidate.GetPositionRegionY() + PredicateCandidate.importerCandidate.GetPositionRegionHeight() && this.m_ManagerCandidate.Width > PredicateCandidate.importerCandidate.GetSecondRegionX() + PredicateCandidate.importerCandidate.GetSecondRegionWidth() && this.m_ManagerCandidate.Height > PredicateCandidate.importerCandidate.GetSecondRegionY() + PredicateCandidate.importerCandidate.GetSecondRegionHeight())
            {
                // Bitmap throws for zero or negative sizes, so a region stored as 0 wide here
                // stops the redraw with an exception.
                Bitmap bitmap = new Bitmap(Math.Max(PredicateCandidate.importerCandidate.GetPositionRegionWidth(), PredicateCandidate.importerCandidate.GetSecondRegionWidth()), PredicateCandidate.importerCandidate.GetPositionRegionHeight() + 20 + PredicateCandidate.importerCandidate.GetSecondRegionHeight());
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.DrawImage(this.m_ManagerCandidate, new Rectangle(0, 0, PredicateCandidate.importerCandidate.GetPositionRegionWidth(), PredicateCandidate.importerCandidate.GetPositionRegionHeight()), new Rectangle(PredicateCandidate.importerCandidate.GetPositionRegionX(), PredicateCandidate.importerCandidate.GetPositionRegionY(), PredicateCandidate.importerCandidate.GetPositionRegionWidth(), PredicateCandidate.importerCandidate.GetPositionRegionHeight()), GraphicsUnit.Pixel);
                    graphics.DrawImage(this.m_ManagerCandidate, new Rectangle(0, PredicateCandidate.importerCandidate.GetPositionRegionHeight() + 20, PredicateCandidate.importerCandidate.GetSecondRegionWidth(), PredicateCandidate.importerCandidate.GetSecondRegionHeight()), new Rectangle(PredicateCandidate.importerCandidate.GetSecondRegionX(), PredicateCandidate.importerCandidate.GetSecondRegionY(), PredicateCandidate.importerCandidate.GetSecondRegionWidth(), PredicateCandidate.importerCandidate.GetSecondRegionHeight()), GraphicsUnit.Pixel);
                }
                this._DescriptorParser.Image = bitmap;
                this._DescriptorParser.SizeMode = PictureBoxSizeMode.Normal;
            }
        }

        /// <summary>
        /// Disposes the designer component container, which owns the capture timer. The form's
        /// bitmaps are not released here.
        /// </summary>
        protected override void Dispose(bool iskey)
        {
            if (iskey && this._WriterCandidate != null)
            {
                this._WriterCandidate.Dispose();
            }
            base.Dispose(iskey);
        }

        /// <summary>
        /// Creates and lays out every control and wires every handler. The suspend and BeginInit
        /// calls pair with the resume and EndInit calls at the end, so layout runs once after all
        /// properties are set.
        /// </summary>
        private void FillIdentifier()
        {
            this._WriterCandidate = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(GlobalCandidate));
            this.workerCandidate = new TabControl();
            this.m_RepositoryParser = new TabPage();
            this.annotationParser = new Label();
            this.m_ReponseParser = new GroupBox();
            this._MerchantParser = new Label();
            this.m_ConfigParser = new CheckBox();
            this.m_TaskParser = new TextBox();
            this.serverParser = new Label();
            this._PrototypeParser = new RadioButton();
            this.dicParser = new RadioButton();
            this.getterParser = new TextBox();
            this._IndexerParser = new Label();
            this.m_RequestParser = new GroupBox();
            this.m_MappingParser = new CheckBox();
            this.roleParser = new GroupBox();
            this.policyParser = new CheckBox();
            this._AdvisorCandidate = new TabPage();
            this.interceptorParser = new Label();
            this.m_InitializerCandidate = new GroupBox();
            this._ModelParser = new Button();
            this.m_ExpressionParser = new Label();
            this.resolverParser = new Label();
            this._SystemParser = new Button();
            this._UtilsParser = new Label();
            this.m_DefinitionParser = new Label();
            this.m_ProducerParser = new Button();
            this.m_FilterParser = new Label();
            this.m_FacadeParser = new Label();
            this.m_RecordParser = new Button();
            this.helperParser = new Label();
            this.threadParser = new Label();
            this.procCandidate = new Button();
            this.m_RegParser = new Label();
            this.pageParser = new Label();
            this.propertyCandidate = new Button();
            this.containerCandidate = new Button();
            this._SingletonCandidate = new Label();
            this.structCandidate = new Label();
            this._SpecificationCandidate = new Label();
            this._BroadcasterCandidate = new Label();
            this.candidateParser = new TabPage();
            this.invocationParser = new Label();
            this.iteratorParser = new GroupBox();
            this._IdentifierParser = new TextBox();
            this.mockParser = new Label();
            this._QueueParser = new TextBox();
            this._AttributeParser = new CheckBox();
            this._ParserParser = new Button();
            this.listenerParser = new TabPage();
            this.poolParser = new GroupBox();
            this._FactoryParser = new CheckBox();
            this.refParser = new CheckBox();
            this.m_SchemaParser = new CheckBox();
            this.algoParser = new CheckBox();
            this._ValueParser = new CheckBox();
            this.m_RegistryParser = new CheckBox();
            this.predicateParser = new GroupBox();
            this.bridgeParser = new CheckBox();
            this.m_ReaderParser = new CheckBox();
            this.mapperParser = new CheckBox();
            this.importerParser = new CheckBox();
            this.m_ObserverParser = new CheckBox();
            this._ProductParser = new Label();
            this.m_DecoratorParser = new CheckBox();
            this.templateParser = new TabPage();
            this._TokenParser = new TextBox();
            this.m_ParamParser = new Label();
            this.m_ClassParser = new TextBox();
            this.m_ComparatorParser = new Label();
            this._TestsParser = new TextBox();
            this.serviceParser = new Label();
            this.collectionParser = new TextBox();
            this._GlobalParser = new Label();
            this.methodParser = new Label();
            this._DispatcherParser = new PictureBox();
            this._InfoParser = new Button();
            this._DescriptorParser = new PictureBox();
            this._ExporterParser = new Label();
            this._ValParser = new CheckBox();
            this.m_StateParser = new CheckBox();
            this._StrategyParser = new CheckBox();
            this._WatcherParser = new TabPage();
            this.issuerParser = new Panel();
            this.proccesorParser = new GroupBox();
            this._MessageParser = new PictureBox();
            this.authenticationParser = new PictureBox();
            this._StubParser = new Label();
            this.m_CreatorParser = new PictureBox();
            this.m_DatabaseParser = new PictureBox();
            this._ConnectionParser = new PictureBox();
            this._SerializerParser = new PictureBox();
            this._WrapperParser = new Label();
            this._ProcessParser = new Label();
            this.m_TokenizerParser = new Label();
            this._AttrParser = new GroupBox();
            this._EventParser = new GroupBox();
            this.m_PublisherParser = new PictureBox();
            this.clientParser = new PictureBox();
            this.m_ConfigurationParser = new PictureBox();
            this.m_StatusParser = new PictureBox();
            this._ConsumerParser = new PictureBox();
            this.codeParser = new PictureBox();
            this._ComposerParser = new Label();
            this.m_AccountParser = new Label();
            this.m_RulesParser = new Label();
            this._BaseParser = new GroupBox();
            this.printerParser = new PictureBox();
            this.m_ObjectParser = new PictureBox();
            this.m_FieldParser = new PictureBox();
            this._VisitorParser = new PictureBox();
            this._InstanceParser = new PictureBox();
            this._ParameterParser = new PictureBox();
            this.m_ContextParser = new Label();
            this.itemParser = new Label();
            this._SetterParser = new Label();
            // The timer is created in the component container, so Dispose stops and frees it with
            // the form.
            this._ParamsParser = new System.Windows.Forms.Timer(this._WriterCandidate);
            this._ProxyParser = new ColorDialog();
            this.m_ManagerParser = new Label();
            this.workerCandidate.SuspendLayout();
            this.m_RepositoryParser.SuspendLayout();
            this.m_ReponseParser.SuspendLayout();
            this.m_RequestParser.SuspendLayout();
            this.roleParser.SuspendLayout();
            this._AdvisorCandidate.SuspendLayout();
            this.m_InitializerCandidate.SuspendLayout();
            this.candidateParser.SuspendLayout();
            this.iteratorParser.SuspendLayout();
            this.listenerParser.SuspendLayout();
            this.poolParser.SuspendLayout();
            this.predicateParser.SuspendLayout();
            this.templateParser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._DispatcherParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._DescriptorParser).BeginInit();
            this._WatcherParser.SuspendLayout();
            this.issuerParser.SuspendLayout();
            this.proccesorParser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._MessageParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.authenticationParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_CreatorParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_DatabaseParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ConnectionParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._SerializerParser).BeginInit();
            this._EventParser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_PublisherParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.clientParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_ConfigurationParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_StatusParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ConsumerParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.codeParser).BeginInit();
            this._BaseParser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.printerParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_ObjectParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.m_FieldParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._VisitorParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._InstanceParser).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this._ParameterParser).BeginInit();
            base.SuspendLayout();
            this.workerCandidate.Controls.Add(this.m_RepositoryParser);
            this.workerCandidate.Controls.Add(this._AdvisorCandidate);
            this.workerCandidate.Controls.Add(this.candidateParser);
            this.workerCandidate.Controls.Add(this.listenerParser);
            this.workerCandidate.Controls.Add(this.templateParser);
            this.workerCandidate.Controls.Add(this._WatcherParser);
            this.workerCandidate.Dock = DockStyle.Fill;
            this.workerCandidate.Location = new Point(0, 0);
            this.workerCandidate.Name = ReponseQueue.StartFilter(62680);
            this.workerCandidate.SelectedIndex = 0;
            this.workerCandidate.Size = new Size(296, 487);
            this.workerCandidate.TabIndex = 0;
            this.m_RepositoryParser.Controls.Add(this.annotationParser);
            this.m_RepositoryParser.Controls.Add(this.m_ReponseParser);
            this.m_RepositoryParser.Controls.Add(this.m_RequestParser);
            this.m_RepositoryParser.Controls.Add(this.roleParser);
            this.m_RepositoryParser.Location = new Point(4, 22);
            this.m_RepositoryParser.Name = ReponseQueue.StartFilter(79402);
            this.m_RepositoryParser.Padding = new Padding(3);
            this.m_RepositoryParser.Size = new Size(288, 461);
            this.m_RepositoryParser.TabIndex = 3;
            this.m_RepositoryParser.Text = ReponseQueue.StartFilter(90040);
            this.m_RepositoryParser.UseVisualStyleBackColor = true;
            this.annotationParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.annotationParser.AutoSize = true;
            this.annotationParser.ForeColor = Color.DimGray;
            this.annotationParser.Location = new Point(-3, 448);
            this.annotationParser.Name = ReponseQueue.StartFilter(90058);
            this.annotationParser.Size = new Size(116, 13);
            this.annotationParser.TabIndex = 9;
            this.annotationParser.Text = ReponseQueue.StartFilter(90076);
            this.m_ReponseParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.m_ReponseParser.Controls.Add(this._MerchantParser);
            this.m_ReponseParser.Controls.Add(this.m_ConfigParser);
            this.m_ReponseParser.Controls.Add(this.m_TaskParser);
            this.m_ReponseParser.Controls.Add(this.serverParser);
            this.m_ReponseParser.Controls.Add(this._PrototypeParser);
            this.m_ReponseParser.Controls.Add(this.dicParser);
            this.m_ReponseParser.Controls.Add(this.getterParser);
            this.m_ReponseParser.Controls.Add(this._IndexerParser);
            this.m_ReponseParser.Location = new Point(0, 107);
            this.m_ReponseParser.Name = ReponseQueue.StartFilter(90126);
            this.m_ReponseParser.Size = new Size(288, 113);
            this.m_ReponseParser.TabIndex = 4;
            this.m_ReponseParser.TabStop = false;
            this.m_ReponseParser.Text = ReponseQueue.StartFilter(90148);
            this._MerchantParser.AutoSize = true;
            this._MerchantParser.Location = new Point(6, 91);
            this._MerchantParser.Name = ReponseQueue.StartFilter(90188);
            this._MerchantParser.Size = new Size(198, 13);
            this._MerchantParser.TabIndex = 7;
            this._MerchantParser.Text = ReponseQueue.StartFilter(90206);
            this.m_ConfigParser.AutoSize = true;
            this.m_ConfigParser.Location = new Point(6, 19);
            this.m_ConfigParser.Name = ReponseQueue.StartFilter(90286);
            this.m_ConfigParser.Size = new Size(158, 17);
            this.m_ConfigParser.TabIndex = 6;
            this.m_ConfigParser.Text = ReponseQueue.StartFilter(90338);
            this.m_ConfigParser.UseVisualStyleBackColor = true;
            this.m_ConfigParser.CheckedChanged += ReflectIdentifier;
            this.m_TaskParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.m_TaskParser.Location = new Point(179, 66);
            this.m_TaskParser.Name = ReponseQueue.StartFilter(90394);
            this.m_TaskParser.Size = new Size(103, 20);
            this.m_TaskParser.TabIndex = 5;
            this.m_TaskParser.TextChanged += SetIdentifier;
            this.serverParser.AutoSize = true;
            this.serverParser.Location = new Point(106, 69);
            this.serverParser.Name = ReponseQueue.StartFilter(90452);
            this.serverParser.Size = new Size(67, 13);
            this.serverParser.TabIndex = 4;
            this.serverParser.Text = ReponseQueue.StartFilter(90470);
            this._PrototypeParser.AutoSize = true;
            this._PrototypeParser.Location = new Point(58, 67);
            this._PrototypeParser.Name = ReponseQueue.StartFilter(90500);
            this._PrototypeParser.Size = new Size(42, 17);
            this._PrototypeParser.TabIndex = 3;
            this._PrototypeParser.TabStop = true;
            this._PrototypeParser.Text = ReponseQueue.StartFilter(67242);
            this._PrototypeParser.UseVisualStyleBackColor = true;
            this.dicParser.AutoSize = true;
            this.dicParser.Location = new Point(6, 67);
            this.dicParser.Name = ReponseQueue.StartFilter(90532);
            this.dicParser.Size = new Size(46, 17);
            this.dicParser.TabIndex = 2;
            this.dicParser.TabStop = true;
            this.dicParser.Text = ReponseQueue.StartFilter(67254);
            this.dicParser.UseVisualStyleBackColor = true;
            this.dicParser.CheckedChanged += AddIdentifier;
            this.getterParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.getterParser.Location = new Point(122, 40);
            this.getterParser.Name = ReponseQueue.StartFilter(90564);
            this.getterParser.Size = new Size(160, 20);
            this.getterParser.TabIndex = 1;
            this.getterParser.Text = ReponseQueue.StartFilter(146);
            this.getterParser.TextChanged += CreateIdentifier;
            this._IndexerParser.AutoSize = true;
            this._IndexerParser.Location = new Point(3, 43);
            this._IndexerParser.Name = ReponseQueue.StartFilter(90612);
            this._IndexerParser.Size = new Size(113, 13);
            this._IndexerParser.TabIndex = 0;
            this._IndexerParser.Text = ReponseQueue.StartFilter(90630);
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
            this._AdvisorCandidate.Controls.Add(this.interceptorParser);
            this._AdvisorCandidate.Controls.Add(this.m_InitializerCandidate);
            this._AdvisorCandidate.Location = new Point(4, 22);
            this._AdvisorCandidate.Name = ReponseQueue.StartFilter(77040);
            this._AdvisorCandidate.Padding = new Padding(3);
            this._AdvisorCandidate.Size = new Size(288, 461);
            this._AdvisorCandidate.TabIndex = 0;
            this._AdvisorCandidate.Text = ReponseQueue.StartFilter(90978);
            this._AdvisorCandidate.UseVisualStyleBackColor = true;
            this.interceptorParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this.interceptorParser.AutoSize = true;
            this.interceptorParser.ForeColor = Color.DimGray;
            this.interceptorParser.Location = new Point(-3, 448);
            this.interceptorParser.Name = ReponseQueue.StartFilter(91000);
            this.interceptorParser.Size = new Size(116, 13);
            this.interceptorParser.TabIndex = 9;
            this.interceptorParser.Text = ReponseQueue.StartFilter(90076);
            this.m_InitializerCandidate.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.m_InitializerCandidate.Controls.Add(this._ModelParser);
            this.m_InitializerCandidate.Controls.Add(this.m_ExpressionParser);
            this.m_InitializerCandidate.Controls.Add(this.resolverParser);
            this.m_InitializerCandidate.Controls.Add(this._SystemParser);
            this.m_InitializerCandidate.Controls.Add(this._UtilsParser);
            this.m_InitializerCandidate.Controls.Add(this.m_DefinitionParser);
            this.m_InitializerCandidate.Controls.Add(this.m_ProducerParser);
            this.m_InitializerCandidate.Controls.Add(this.m_FilterParser);
            this.m_InitializerCandidate.Controls.Add(this.m_FacadeParser);
            this.m_InitializerCandidate.Controls.Add(this.m_RecordParser);
            this.m_InitializerCandidate.Controls.Add(this.helperParser);
            this.m_InitializerCandidate.Controls.Add(this.threadParser);
            this.m_InitializerCandidate.Controls.Add(this.procCandidate);
            this.m_InitializerCandidate.Controls.Add(this.m_RegParser);
            this.m_InitializerCandidate.Controls.Add(this.pageParser);
            this.m_InitializerCandidate.Controls.Add(this.propertyCandidate);
            this.m_InitializerCandidate.Controls.Add(this.containerCandidate);
            this.m_InitializerCandidate.Controls.Add(this._SingletonCandidate);
            this.m_InitializerCandidate.Controls.Add(this.structCandidate);
            this.m_InitializerCandidate.Controls.Add(this._SpecificationCandidate);
            this.m_InitializerCandidate.Controls.Add(this._BroadcasterCandidate);
            this.m_InitializerCandidate.Location = new Point(0, 3);
            this.m_InitializerCandidate.Name = ReponseQueue.StartFilter(79042);
            this.m_InitializerCandidate.Size = new Size(288, 195);
            this.m_InitializerCandidate.TabIndex = 1;
            this.m_InitializerCandidate.TabStop = false;
            this.m_InitializerCandidate.Text = ReponseQueue.StartFilter(91018);
            this._ModelParser.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this._ModelParser.Location = new Point(241, 162);
            this._ModelParser.Name = ReponseQueue.StartFilter(91040);
            this._ModelParser.Size = new Size(41, 23);
            this._ModelParser.TabIndex = 20;
            this._ModelParser.Text = ReponseQueue.StartFilter(91058);
            this._ModelParser.UseVisualStyleBackColor = true;
            this._ModelParser.Click += SearchIdentifier;
            this.m_ExpressionParser.AutoSize = true;
            this.m_ExpressionParser.Location = new Point(94, 167);
            this.m_ExpressionParser.Name = ReponseQueue.StartFilter(91068);
            this.m_ExpressionParser.Size = new Size(90, 13);
            this.m_ExpressionParser.TabIndex = 19;
            this.m_ExpressionParser.Text = ReponseQueue.StartFilter(91110);
            this.resolverParser.AutoSize = true;
            this.resolverParser.Location = new Point(6, 167);
            this.resolverParser.Name = ReponseQueue.StartFilter(79716);
            this.resolverParser.Size = new Size(84, 13);
            this.resolverParser.TabIndex = 18;
            this.resolverParser.Text = ReponseQueue.StartFilter(91142);
            this._SystemParser.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this._SystemParser.Location = new Point(241, 61);
            this._SystemParser.Name = ReponseQueue.StartFilter(91176);
            this._SystemParser.Size = new Size(41, 23);
            this._SystemParser.TabIndex = 17;
            this._SystemParser.Text = ReponseQueue.StartFilter(91058);
            this._SystemParser.UseVisualStyleBackColor = true;
            this._SystemParser.Click += OrderIdentifier;
            this._UtilsParser.AutoSize = true;
            this._UtilsParser.Location = new Point(94, 66);
            this._UtilsParser.Name = ReponseQueue.StartFilter(91194);
            this._UtilsParser.Size = new Size(19, 13);
            this._UtilsParser.TabIndex = 16;
            this._UtilsParser.Text = ReponseQueue.StartFilter(91240);
            this.m_DefinitionParser.AutoSize = true;
            this.m_DefinitionParser.Location = new Point(6, 66);
            this.m_DefinitionParser.Name = ReponseQueue.StartFilter(91248);
            this.m_DefinitionParser.Size = new Size(75, 13);
            this.m_DefinitionParser.TabIndex = 15;
            this.m_DefinitionParser.Text = ReponseQueue.StartFilter(91266);
            this.m_ProducerParser.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.m_ProducerParser.Location = new Point(241, 136);
            this.m_ProducerParser.Name = ReponseQueue.StartFilter(91296);
            this.m_ProducerParser.Size = new Size(41, 23);
            this.m_ProducerParser.TabIndex = 14;
            this.m_ProducerParser.Text = ReponseQueue.StartFilter(91058);
            this.m_ProducerParser.UseVisualStyleBackColor = true;
            this.m_ProducerParser.Click += CancelIdentifier;
            this.m_FilterParser.AutoSize = true;
            this.m_FilterParser.Location = new Point(94, 141);
            this.m_FilterParser.Name = ReponseQueue.StartFilter(91314);
            this.m_FilterParser.Size = new Size(33, 13);
            this.m_FilterParser.TabIndex = 13;
            this.m_FilterParser.Text = ReponseQueue.StartFilter(91342);
            this.m_FacadeParser.AutoSize = true;
            this.m_FacadeParser.Location = new Point(6, 141);
            this.m_FacadeParser.Name = ReponseQueue.StartFilter(91358);
            this.m_FacadeParser.Size = new Size(72, 13);
            this.m_FacadeParser.TabIndex = 12;
            this.m_FacadeParser.Text = ReponseQueue.StartFilter(91376);
            this.m_RecordParser.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.m_RecordParser.Location = new Point(241, 111);
            this.m_RecordParser.Name = ReponseQueue.StartFilter(91406);
            this.m_RecordParser.Size = new Size(41, 23);
            this.m_RecordParser.TabIndex = 11;
            this.m_RecordParser.Text = ReponseQueue.StartFilter(91058);
            this.m_RecordParser.UseVisualStyleBackColor = true;
            this.m_RecordParser.Click += InvokeIdentifier;
            this.helperParser.AutoSize = true;
            this.helperParser.Location = new Point(94, 116);
            this.helperParser.Name = ReponseQueue.StartFilter(91424);
            this.helperParser.Size = new Size(25, 13);
            this.helperParser.TabIndex = 10;
            this.helperParser.Text = ReponseQueue.StartFilter(91446);
            this.threadParser.AutoSize = true;
            this.threadParser.Location = new Point(6, 116);
            this.threadParser.Name = ReponseQueue.StartFilter(78712);
            this.threadParser.Size = new Size(58, 13);
            this.threadParser.TabIndex = 9;
            this.threadParser.Text = ReponseQueue.StartFilter(91456);
            this.procCandidate.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.procCandidate.Location = new Point(241, 86);
            this.procCandidate.Name = ReponseQueue.StartFilter(91476);
            this.procCandidate.Size = new Size(41, 23);
            this.procCandidate.TabIndex = 8;
            this.procCandidate.Text = ReponseQueue.StartFilter(91058);
            this.procCandidate.UseVisualStyleBackColor = true;
            this.procCandidate.Click += NewIdentifier;
            this.m_RegParser.AutoSize = true;
            this.m_RegParser.Location = new Point(94, 91);
            this.m_RegParser.Name = ReponseQueue.StartFilter(91494);
            this.m_RegParser.Size = new Size(62, 13);
            this.m_RegParser.TabIndex = 7;
            this.m_RegParser.Text = ReponseQueue.StartFilter(91526);
            this.pageParser.AutoSize = true;
            this.pageParser.Location = new Point(6, 91);
            this.pageParser.Name = ReponseQueue.StartFilter(78942);
            this.pageParser.Size = new Size(60, 13);
            this.pageParser.TabIndex = 6;
            this.pageParser.Text = ReponseQueue.StartFilter(91552);
            this.propertyCandidate.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.propertyCandidate.Location = new Point(241, 36);
            this.propertyCandidate.Name = ReponseQueue.StartFilter(91576);
            this.propertyCandidate.Size = new Size(41, 23);
            this.propertyCandidate.TabIndex = 5;
            this.propertyCandidate.Text = ReponseQueue.StartFilter(91058);
            this.propertyCandidate.UseVisualStyleBackColor = true;
            this.propertyCandidate.Click += PushIdentifier;
            this.containerCandidate.Anchor = (AnchorStyles.Right | AnchorStyles.Top);
            this.containerCandidate.Location = new Point(241, 11);
            this.containerCandidate.Name = ReponseQueue.StartFilter(91594);
            this.containerCandidate.Size = new Size(41, 23);
            this.containerCandidate.TabIndex = 4;
            this.containerCandidate.Text = ReponseQueue.StartFilter(91058);
            this.containerCandidate.UseVisualStyleBackColor = true;
            this.containerCandidate.Click += ConcatIdentifier;
            this._SingletonCandidate.AutoSize = true;
            this._SingletonCandidate.Location = new Point(94, 41);
            this._SingletonCandidate.Name = ReponseQueue.StartFilter(91612);
            this._SingletonCandidate.Size = new Size(25, 13);
            this._SingletonCandidate.TabIndex = 3;
            this._SingletonCandidate.Text = ReponseQueue.StartFilter(91652);
            this.structCandidate.AutoSize = true;
            this.structCandidate.Location = new Point(94, 16);
            this.structCandidate.Name = ReponseQueue.StartFilter(91662);
            this.structCandidate.Size = new Size(25, 13);
            this.structCandidate.TabIndex = 2;
            this.structCandidate.Text = ReponseQueue.StartFilter(91700);
            this._SpecificationCandidate.AutoSize = true;
            this._SpecificationCandidate.Location = new Point(6, 41);
            this._SpecificationCandidate.Name = ReponseQueue.StartFilter(64726);
            this._SpecificationCandidate.Size = new Size(75, 13);
            this._SpecificationCandidate.TabIndex = 1;
            this._SpecificationCandidate.Text = ReponseQueue.StartFilter(91710);
            this._BroadcasterCandidate.AutoSize = true;
            this._BroadcasterCandidate.Location = new Point(6, 16);
            this._BroadcasterCandidate.Name = ReponseQueue.StartFilter(63006);
            this._BroadcasterCandidate.Size = new Size(50, 13);
            this._BroadcasterCandidate.TabIndex = 0;
            this._BroadcasterCandidate.Text = ReponseQueue.StartFilter(91740);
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
            // Starts disabled, and only an edit to the key text or its checkbox enables it.
            this._ParserParser.Enabled = false;
            this._ParserParser.Location = new Point(213, 148);
            this._ParserParser.Name = ReponseQueue.StartFilter(92074);
            this._ParserParser.Size = new Size(75, 23);
            this._ParserParser.TabIndex = 3;
            this._ParserParser.Text = ReponseQueue.StartFilter(64908);
            this._ParserParser.UseVisualStyleBackColor = true;
            this._ParserParser.Click += InsertIdentifier;
            this.listenerParser.Controls.Add(this.poolParser);
            this.listenerParser.Controls.Add(this.predicateParser);
            this.listenerParser.Controls.Add(this._ProductParser);
            this.listenerParser.Controls.Add(this.m_DecoratorParser);
            this.listenerParser.Location = new Point(4, 22);
            this.listenerParser.Name = ReponseQueue.StartFilter(92114);
            this.listenerParser.Padding = new Padding(3);
            this.listenerParser.Size = new Size(288, 461);
            this.listenerParser.TabIndex = 4;
            this.listenerParser.Text = ReponseQueue.StartFilter(92134);
            this.listenerParser.UseVisualStyleBackColor = true;
            this.poolParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.poolParser.Controls.Add(this._FactoryParser);
            this.poolParser.Controls.Add(this.refParser);
            this.poolParser.Controls.Add(this.m_SchemaParser);
            this.poolParser.Controls.Add(this.algoParser);
            this.poolParser.Controls.Add(this._ValueParser);
            this.poolParser.Controls.Add(this.m_RegistryParser);
            this.poolParser.Location = new Point(0, 126);
            this.poolParser.Name = ReponseQueue.StartFilter(92148);
            this.poolParser.Size = new Size(288, 90);
            this.poolParser.TabIndex = 18;
            this.poolParser.TabStop = false;
            this.poolParser.Text = ReponseQueue.StartFilter(92212);
            this._FactoryParser.AutoSize = true;
            this._FactoryParser.Location = new Point(118, 66);
            this._FactoryParser.Name = ReponseQueue.StartFilter(92252);
            this._FactoryParser.Size = new Size(88, 17);
            this._FactoryParser.TabIndex = 5;
            this._FactoryParser.Text = ReponseQueue.StartFilter(92304);
            this._FactoryParser.UseVisualStyleBackColor = true;
            this._FactoryParser.CheckedChanged += FlushIdentifier;
            this.refParser.AutoSize = true;
            this.refParser.Location = new Point(118, 42);
            this.refParser.Name = ReponseQueue.StartFilter(92330);
            this.refParser.Size = new Size(109, 17);
            this.refParser.TabIndex = 4;
            this.refParser.Text = ReponseQueue.StartFilter(92386);
            this.refParser.UseVisualStyleBackColor = true;
            this.refParser.CheckedChanged += CloneIdentifier;
            this.m_SchemaParser.AutoSize = true;
            this.m_SchemaParser.Location = new Point(118, 19);
            this.m_SchemaParser.Name = ReponseQueue.StartFilter(92420);
            this.m_SchemaParser.Size = new Size(77, 17);
            this.m_SchemaParser.TabIndex = 3;
            this.m_SchemaParser.Text = ReponseQueue.StartFilter(92468);
            this.m_SchemaParser.UseVisualStyleBackColor = true;
            this.m_SchemaParser.CheckedChanged += DeleteIdentifier;
            this.algoParser.AutoSize = true;
            this.algoParser.Location = new Point(9, 68);
            this.algoParser.Name = ReponseQueue.StartFilter(92490);
            this.algoParser.Size = new Size(46, 17);
            this.algoParser.TabIndex = 2;
            this.algoParser.Text = ReponseQueue.StartFilter(77136);
            this.algoParser.UseVisualStyleBackColor = true;
            this.algoParser.CheckedChanged += ResetIdentifier;
            this._ValueParser.AutoSize = true;
            this._ValueParser.Location = new Point(9, 44);
            this._ValueParser.Name = ReponseQueue.StartFilter(92530);
            this._ValueParser.Size = new Size(55, 17);
            this._ValueParser.TabIndex = 1;
            this._ValueParser.Text = ReponseQueue.StartFilter(78844);
            this._ValueParser.UseVisualStyleBackColor = true;
            this._ValueParser.CheckedChanged += InterruptIdentifier;
            this.m_RegistryParser.AutoSize = true;
            this.m_RegistryParser.Location = new Point(9, 20);
            this.m_RegistryParser.Name = ReponseQueue.StartFilter(92572);
            this.m_RegistryParser.Size = new Size(103, 17);
            this.m_RegistryParser.TabIndex = 0;
            this.m_RegistryParser.Text = ReponseQueue.StartFilter(92628);
            this.m_RegistryParser.UseVisualStyleBackColor = true;
            this.m_RegistryParser.CheckedChanged += GetIdentifier;
            this.predicateParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.predicateParser.Controls.Add(this.bridgeParser);
            this.predicateParser.Controls.Add(this.m_ReaderParser);
            this.predicateParser.Controls.Add(this.mapperParser);
            this.predicateParser.Controls.Add(this.importerParser);
            this.predicateParser.Controls.Add(this.m_ObserverParser);
            this.predicateParser.Location = new Point(0, 30);
            this.predicateParser.Name = ReponseQueue.StartFilter(92658);
            this.predicateParser.Size = new Size(288, 90);
            this.predicateParser.TabIndex = 17;
            this.predicateParser.TabStop = false;
            this.predicateParser.Text = ReponseQueue.StartFilter(92704);
            this.bridgeParser.AutoSize = true;
            this.bridgeParser.Location = new Point(6, 19);
            this.bridgeParser.Name = ReponseQueue.StartFilter(92736);
            this.bridgeParser.Size = new Size(57, 17);
            this.bridgeParser.TabIndex = 11;
            this.bridgeParser.Text = ReponseQueue.StartFilter(92782);
            this.bridgeParser.UseVisualStyleBackColor = true;
            this.bridgeParser.CheckedChanged += LoginIdentifier;
            this.m_ReaderParser.AutoSize = true;
            this.m_ReaderParser.Location = new Point(118, 43);
            this.m_ReaderParser.Name = ReponseQueue.StartFilter(92800);
            this.m_ReaderParser.Size = new Size(77, 17);
            this.m_ReaderParser.TabIndex = 16;
            this.m_ReaderParser.Text = ReponseQueue.StartFilter(92850);
            this.m_ReaderParser.UseVisualStyleBackColor = true;
            this.m_ReaderParser.CheckedChanged += CustomizeIdentifier;
            this.mapperParser.AutoSize = true;
            this.mapperParser.Location = new Point(6, 42);
            this.mapperParser.Name = ReponseQueue.StartFilter(92874);
            this.mapperParser.Size = new Size(66, 17);
            this.mapperParser.TabIndex = 12;
            this.mapperParser.Text = ReponseQueue.StartFilter(92920);
            this.mapperParser.UseVisualStyleBackColor = true;
            this.mapperParser.CheckedChanged += MoveIdentifier;
            this.importerParser.AutoSize = true;
            this.importerParser.Location = new Point(118, 19);
            this.importerParser.Name = ReponseQueue.StartFilter(92938);
            this.importerParser.Size = new Size(160, 17);
            this.importerParser.TabIndex = 15;
            this.importerParser.Text = ReponseQueue.StartFilter(92986);
            this.importerParser.UseVisualStyleBackColor = true;
            this.importerParser.CheckedChanged += ForgotIdentifier;
            this.m_ObserverParser.AutoSize = true;
            this.m_ObserverParser.Location = new Point(6, 65);
            this.m_ObserverParser.Name = ReponseQueue.StartFilter(93040);
            this.m_ObserverParser.Size = new Size(99, 17);
            this.m_ObserverParser.TabIndex = 13;
            this.m_ObserverParser.Text = ReponseQueue.StartFilter(93102);
            this.m_ObserverParser.UseVisualStyleBackColor = true;
            this.m_ObserverParser.CheckedChanged += StopIdentifier;
            this._ProductParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this._ProductParser.AutoSize = true;
            this._ProductParser.ForeColor = Color.DimGray;
            this._ProductParser.Location = new Point(-3, 448);
            this._ProductParser.Name = ReponseQueue.StartFilter(93136);
            this._ProductParser.Size = new Size(116, 13);
            this._ProductParser.TabIndex = 10;
            this._ProductParser.Text = ReponseQueue.StartFilter(90076);
            this.m_DecoratorParser.AutoSize = true;
            this.m_DecoratorParser.Location = new Point(7, 7);
            this.m_DecoratorParser.Name = ReponseQueue.StartFilter(93154);
            this.m_DecoratorParser.Size = new Size(89, 17);
            this.m_DecoratorParser.TabIndex = 0;
            this.m_DecoratorParser.Text = ReponseQueue.StartFilter(93196);
            this.m_DecoratorParser.UseVisualStyleBackColor = true;
            this.m_DecoratorParser.CheckedChanged += QueryIdentifier;
            this.templateParser.Controls.Add(this.m_ManagerParser);
            this.templateParser.Controls.Add(this._TokenParser);
            this.templateParser.Controls.Add(this.m_ParamParser);
            this.templateParser.Controls.Add(this.m_ClassParser);
            this.templateParser.Controls.Add(this.m_ComparatorParser);
            this.templateParser.Controls.Add(this._TestsParser);
            this.templateParser.Controls.Add(this.serviceParser);
            this.templateParser.Controls.Add(this.collectionParser);
            this.templateParser.Controls.Add(this._GlobalParser);
            this.templateParser.Controls.Add(this.methodParser);
            this.templateParser.Controls.Add(this._DispatcherParser);
            this.templateParser.Controls.Add(this._InfoParser);
            this.templateParser.Controls.Add(this._DescriptorParser);
            this.templateParser.Controls.Add(this._ExporterParser);
            this.templateParser.Controls.Add(this._ValParser);
            this.templateParser.Controls.Add(this.m_StateParser);
            this.templateParser.Controls.Add(this._StrategyParser);
            this.templateParser.Location = new Point(4, 22);
            this.templateParser.Name = ReponseQueue.StartFilter(93224);
            this.templateParser.Padding = new Padding(3);
            this.templateParser.Size = new Size(288, 461);
            this.templateParser.TabIndex = 5;
            this.templateParser.Text = ReponseQueue.StartFilter(93244);
            this.templateParser.UseVisualStyleBackColor = true;
            this._TokenParser.Location = new Point(163, 423);
            this._TokenParser.Name = ReponseQueue.StartFilter(93256);
            this._TokenParser.Size = new Size(39, 20);
            this._TokenParser.TabIndex = 23;
            this._TokenParser.Text = ReponseQueue.StartFilter(146);
            this._TokenParser.TextChanged += CompareIdentifier;
            this.m_ParamParser.AutoSize = true;
            this.m_ParamParser.Location = new Point(111, 426);
            this.m_ParamParser.Name = ReponseQueue.StartFilter(93288);
            this.m_ParamParser.Size = new Size(53, 13);
            this.m_ParamParser.TabIndex = 22;
            this.m_ParamParser.Text = ReponseQueue.StartFilter(93306);
            this.m_ClassParser.Location = new Point(69, 423);
            this.m_ClassParser.Name = ReponseQueue.StartFilter(93326);
            this.m_ClassParser.Size = new Size(39, 20);
            this.m_ClassParser.TabIndex = 21;
            this.m_ClassParser.Text = ReponseQueue.StartFilter(146);
            this.m_ClassParser.TextChanged += ListIdentifier;
            this.m_ComparatorParser.AutoSize = true;
            this.m_ComparatorParser.Location = new Point(23, 426);
            this.m_ComparatorParser.Name = ReponseQueue.StartFilter(93358);
            this.m_ComparatorParser.Size = new Size(46, 13);
            this.m_ComparatorParser.TabIndex = 20;
            this.m_ComparatorParser.Text = ReponseQueue.StartFilter(93376);
            this._TestsParser.Location = new Point(142, 400);
            this._TestsParser.Name = ReponseQueue.StartFilter(93400);
            this._TestsParser.Size = new Size(39, 20);
            this._TestsParser.TabIndex = 19;
            this._TestsParser.Text = ReponseQueue.StartFilter(93442);
            this._TestsParser.TextChanged += DestroyIdentifier;
            this.serviceParser.AutoSize = true;
            this.serviceParser.Location = new Point(111, 403);
            this.serviceParser.Name = ReponseQueue.StartFilter(93450);
            this.serviceParser.Size = new Size(33, 13);
            this.serviceParser.TabIndex = 18;
            this.serviceParser.Text = ReponseQueue.StartFilter(93468);
            this.collectionParser.Location = new Point(69, 400);
            this.collectionParser.Name = ReponseQueue.StartFilter(93482);
            this.collectionParser.Size = new Size(39, 20);
            this.collectionParser.TabIndex = 17;
            this.collectionParser.Text = ReponseQueue.StartFilter(93522);
            this.collectionParser.TextChanged += TestIdentifier;
            this._GlobalParser.AutoSize = true;
            this._GlobalParser.Location = new Point(6, 403);
            this._GlobalParser.Name = ReponseQueue.StartFilter(93532);
            this._GlobalParser.Size = new Size(64, 13);
            this._GlobalParser.TabIndex = 16;
            this._GlobalParser.Text = ReponseQueue.StartFilter(93550);
            this.methodParser.AutoSize = true;
            this.methodParser.ForeColor = Color.MediumSeaGreen;
            this.methodParser.Location = new Point(6, 72);
            this.methodParser.Name = ReponseQueue.StartFilter(93578);
            this.methodParser.Size = new Size(154, 13);
            this.methodParser.TabIndex = 15;
            this.methodParser.Text = ReponseQueue.StartFilter(89436);
            this._DispatcherParser.BackColor = Color.Red;
            this._DispatcherParser.Location = new Point(262, 117);
            this._DispatcherParser.Name = ReponseQueue.StartFilter(93610);
            this._DispatcherParser.Size = new Size(18, 106);
            this._DispatcherParser.TabIndex = 14;
            this._DispatcherParser.TabStop = false;
            this._InfoParser.Location = new Point(6, 88);
            this._InfoParser.Name = ReponseQueue.StartFilter(93656);
            this._InfoParser.Size = new Size(140, 23);
            this._InfoParser.TabIndex = 12;
            this._InfoParser.Text = ReponseQueue.StartFilter(93694);
            this._InfoParser.UseVisualStyleBackColor = true;
            this._InfoParser.Click += SetupIdentifier;
            this._DescriptorParser.BackColor = Color.WhiteSmoke;
            this._DescriptorParser.BorderStyle = BorderStyle.FixedSingle;
            this._DescriptorParser.Location = new Point(6, 117);
            this._DescriptorParser.Name = ReponseQueue.StartFilter(93746);
            this._DescriptorParser.Size = new Size(250, 280);
            this._DescriptorParser.TabIndex = 11;
            this._DescriptorParser.TabStop = false;
            // A click advances calibration and a mouse move only highlights, so they use separate
            // events.
            this._DescriptorParser.MouseClick += PostIdentifier;
            this._DescriptorParser.MouseMove += SortIdentifier;
            this._ExporterParser.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
            this._ExporterParser.AutoSize = true;
            this._ExporterParser.ForeColor = Color.DimGray;
            this._ExporterParser.Location = new Point(-3, 448);
            this._ExporterParser.Name = ReponseQueue.StartFilter(93794);
            this._ExporterParser.Size = new Size(116, 13);
            this._ExporterParser.TabIndex = 10;
            this._ExporterParser.Text = ReponseQueue.StartFilter(90076);
            this._ValParser.AutoSize = true;
            this._ValParser.Location = new Point(6, 6);
            this._ValParser.Name = ReponseQueue.StartFilter(93812);
            this._ValParser.Size = new Size(147, 17);
            this._ValParser.TabIndex = 3;
            this._ValParser.Text = ReponseQueue.StartFilter(93856);
            this._ValParser.UseVisualStyleBackColor = true;
            this._ValParser.CheckedChanged += RegisterIdentifier;
            this.m_StateParser.AutoSize = true;
            this.m_StateParser.Location = new Point(6, 52);
            this.m_StateParser.Name = ReponseQueue.StartFilter(93908);
            this.m_StateParser.Size = new Size(140, 17);
            this.m_StateParser.TabIndex = 1;
            this.m_StateParser.Text = ReponseQueue.StartFilter(93948);
            this.m_StateParser.UseVisualStyleBackColor = true;
            this.m_StateParser.CheckedChanged += RunIdentifier;
            this._StrategyParser.AutoSize = true;
            this._StrategyParser.Location = new Point(6, 29);
            this._StrategyParser.Name = ReponseQueue.StartFilter(93996);
            this._StrategyParser.Size = new Size(155, 17);
            this._StrategyParser.TabIndex = 0;
            this._StrategyParser.Text = ReponseQueue.StartFilter(94034);
            this._StrategyParser.UseVisualStyleBackColor = true;
            this._StrategyParser.CheckedChanged += CalculateIdentifier;
            this._WatcherParser.Controls.Add(this.issuerParser);
            this._WatcherParser.Location = new Point(4, 22);
            this._WatcherParser.Name = ReponseQueue.StartFilter(94088);
            this._WatcherParser.Padding = new Padding(3);
            this._WatcherParser.Size = new Size(288, 461);
            this._WatcherParser.TabIndex = 6;
            this._WatcherParser.Text = ReponseQueue.StartFilter(94118);
            this._WatcherParser.UseVisualStyleBackColor = true;
            this.issuerParser.AutoScroll = true;
            this.issuerParser.Controls.Add(this.proccesorParser);
            this.issuerParser.Controls.Add(this._AttrParser);
            this.issuerParser.Controls.Add(this._EventParser);
            this.issuerParser.Controls.Add(this._BaseParser);
            this.issuerParser.Dock = DockStyle.Fill;
            this.issuerParser.Location = new Point(3, 3);
            this.issuerParser.Name = ReponseQueue.StartFilter(94134);
            this.issuerParser.Size = new Size(282, 455);
            this.issuerParser.TabIndex = 0;
            this.proccesorParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this.proccesorParser.Controls.Add(this._MessageParser);
            this.proccesorParser.Controls.Add(this.authenticationParser);
            this.proccesorParser.Controls.Add(this._StubParser);
            this.proccesorParser.Controls.Add(this.m_CreatorParser);
            this.proccesorParser.Controls.Add(this.m_DatabaseParser);
            this.proccesorParser.Controls.Add(this._ConnectionParser);
            this.proccesorParser.Controls.Add(this._SerializerParser);
            this.proccesorParser.Controls.Add(this._WrapperParser);
            this.proccesorParser.Controls.Add(this._ProcessParser);
            this.proccesorParser.Controls.Add(this.m_TokenizerParser);
            this.proccesorParser.Location = new Point(0, 176);
            this.proccesorParser.Name = ReponseQueue.StartFilter(79788);
            this.proccesorParser.Size = new Size(262, 100);
            this.proccesorParser.TabIndex = 3;
            this.proccesorParser.TabStop = false;
            this.proccesorParser.Text = ReponseQueue.StartFilter(73436);
            this._MessageParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._MessageParser.BorderStyle = BorderStyle.FixedSingle;
            this._MessageParser.Location = new Point(240, 80);
            this._MessageParser.Name = ReponseQueue.StartFilter(94158);
            this._MessageParser.Size = new Size(16, 16);
            this._MessageParser.TabIndex = 17;
            this._MessageParser.TabStop = false;
            this._MessageParser.Tag = ReponseQueue.StartFilter(94206);
            this._MessageParser.Click += AssetIdentifier;
            this.authenticationParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.authenticationParser.BorderStyle = BorderStyle.FixedSingle;
            this.authenticationParser.Location = new Point(218, 80);
            this.authenticationParser.Name = ReponseQueue.StartFilter(94228);
            this.authenticationParser.Size = new Size(16, 16);
            this.authenticationParser.TabIndex = 16;
            this.authenticationParser.TabStop = false;
            this.authenticationParser.Tag = ReponseQueue.StartFilter(94276);
            this.authenticationParser.Click += AssetIdentifier;
            this._StubParser.AutoSize = true;
            this._StubParser.Location = new Point(5, 80);
            this._StubParser.Name = ReponseQueue.StartFilter(94298);
            this._StubParser.Size = new Size(114, 13);
            this._StubParser.TabIndex = 15;
            this._StubParser.Text = ReponseQueue.StartFilter(94316);
            this.m_CreatorParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_CreatorParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_CreatorParser.Location = new Point(240, 60);
            this.m_CreatorParser.Name = ReponseQueue.StartFilter(94364);
            this.m_CreatorParser.Size = new Size(16, 16);
            this.m_CreatorParser.TabIndex = 14;
            this.m_CreatorParser.TabStop = false;
            this.m_CreatorParser.Tag = ReponseQueue.StartFilter(94410);
            this.m_CreatorParser.Click += AssetIdentifier;
            this.m_DatabaseParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_DatabaseParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_DatabaseParser.Location = new Point(240, 40);
            this.m_DatabaseParser.Name = ReponseQueue.StartFilter(94430);
            this.m_DatabaseParser.Size = new Size(16, 16);
            this.m_DatabaseParser.TabIndex = 12;
            this.m_DatabaseParser.TabStop = false;
            this.m_DatabaseParser.Tag = ReponseQueue.StartFilter(94476);
            this.m_DatabaseParser.Click += AssetIdentifier;
            this._ConnectionParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._ConnectionParser.BorderStyle = BorderStyle.FixedSingle;
            this._ConnectionParser.Location = new Point(240, 20);
            this._ConnectionParser.Name = ReponseQueue.StartFilter(94496);
            this._ConnectionParser.Size = new Size(16, 16);
            this._ConnectionParser.TabIndex = 11;
            this._ConnectionParser.TabStop = false;
            this._ConnectionParser.Tag = ReponseQueue.StartFilter(94544);
            this._ConnectionParser.Click += AssetIdentifier;
            this._SerializerParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._SerializerParser.BorderStyle = BorderStyle.FixedSingle;
            this._SerializerParser.Location = new Point(218, 20);
            this._SerializerParser.Name = ReponseQueue.StartFilter(94564);
            this._SerializerParser.Size = new Size(16, 16);
            this._SerializerParser.TabIndex = 9;
            this._SerializerParser.TabStop = false;
            this._SerializerParser.Tag = ReponseQueue.StartFilter(94612);
            this._SerializerParser.Click += AssetIdentifier;
            this._WrapperParser.AutoSize = true;
            this._WrapperParser.Location = new Point(5, 60);
            this._WrapperParser.Name = ReponseQueue.StartFilter(94632);
            this._WrapperParser.Size = new Size(88, 13);
            this._WrapperParser.TabIndex = 2;
            this._WrapperParser.Text = ReponseQueue.StartFilter(94650);
            this._ProcessParser.AutoSize = true;
            this._ProcessParser.Location = new Point(5, 40);
            this._ProcessParser.Name = ReponseQueue.StartFilter(94688);
            this._ProcessParser.Size = new Size(76, 13);
            this._ProcessParser.TabIndex = 1;
            this._ProcessParser.Text = ReponseQueue.StartFilter(94706);
            this.m_TokenizerParser.AutoSize = true;
            this.m_TokenizerParser.Location = new Point(5, 20);
            this.m_TokenizerParser.Name = ReponseQueue.StartFilter(94740);
            this.m_TokenizerParser.Size = new Size(93, 13);
            this.m_TokenizerParser.TabIndex = 0;
            this.m_TokenizerParser.Text = ReponseQueue.StartFilter(94758);
            this._AttrParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this._AttrParser.Location = new Point(0, 282);
            this._AttrParser.Name = ReponseQueue.StartFilter(94798);
            this._AttrParser.Size = new Size(262, 327);
            this._AttrParser.TabIndex = 4;
            this._AttrParser.TabStop = false;
            this._AttrParser.Text = ReponseQueue.StartFilter(78776);
            this._EventParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this._EventParser.Controls.Add(this.m_PublisherParser);
            this._EventParser.Controls.Add(this.clientParser);
            this._EventParser.Controls.Add(this.m_ConfigurationParser);
            this._EventParser.Controls.Add(this.m_StatusParser);
            this._EventParser.Controls.Add(this._ConsumerParser);
            this._EventParser.Controls.Add(this.codeParser);
            this._EventParser.Controls.Add(this._ComposerParser);
            this._EventParser.Controls.Add(this.m_AccountParser);
            this._EventParser.Controls.Add(this.m_RulesParser);
            this._EventParser.Location = new Point(0, 90);
            this._EventParser.Name = ReponseQueue.StartFilter(94838);
            this._EventParser.Size = new Size(262, 80);
            this._EventParser.TabIndex = 2;
            this._EventParser.TabStop = false;
            this._EventParser.Text = ReponseQueue.StartFilter(78654);
            this.m_PublisherParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_PublisherParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_PublisherParser.Location = new Point(240, 59);
            this.m_PublisherParser.Name = ReponseQueue.StartFilter(94876);
            this.m_PublisherParser.Size = new Size(16, 16);
            this.m_PublisherParser.TabIndex = 14;
            this.m_PublisherParser.TabStop = false;
            this.m_PublisherParser.Tag = ReponseQueue.StartFilter(94922);
            this.m_PublisherParser.Click += AssetIdentifier;
            this.clientParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.clientParser.BorderStyle = BorderStyle.FixedSingle;
            this.clientParser.Location = new Point(218, 59);
            this.clientParser.Name = ReponseQueue.StartFilter(94940);
            this.clientParser.Size = new Size(16, 16);
            this.clientParser.TabIndex = 13;
            this.clientParser.TabStop = false;
            this.clientParser.Tag = ReponseQueue.StartFilter(94986);
            this.clientParser.Click += AssetIdentifier;
            this.m_ConfigurationParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_ConfigurationParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_ConfigurationParser.Location = new Point(240, 39);
            this.m_ConfigurationParser.Name = ReponseQueue.StartFilter(95004);
            this.m_ConfigurationParser.Size = new Size(16, 16);
            this.m_ConfigurationParser.TabIndex = 12;
            this.m_ConfigurationParser.TabStop = false;
            this.m_ConfigurationParser.Tag = ReponseQueue.StartFilter(95050);
            this.m_ConfigurationParser.Click += AssetIdentifier;
            this.m_StatusParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_StatusParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_StatusParser.Location = new Point(240, 19);
            this.m_StatusParser.Name = ReponseQueue.StartFilter(95068);
            this.m_StatusParser.Size = new Size(16, 16);
            this.m_StatusParser.TabIndex = 11;
            this.m_StatusParser.TabStop = false;
            this.m_StatusParser.Tag = ReponseQueue.StartFilter(95114);
            this.m_StatusParser.Click += AssetIdentifier;
            this._ConsumerParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._ConsumerParser.BorderStyle = BorderStyle.FixedSingle;
            this._ConsumerParser.Location = new Point(218, 39);
            this._ConsumerParser.Name = ReponseQueue.StartFilter(95132);
            this._ConsumerParser.Size = new Size(16, 16);
            this._ConsumerParser.TabIndex = 10;
            this._ConsumerParser.TabStop = false;
            this._ConsumerParser.Tag = ReponseQueue.StartFilter(95178);
            this._ConsumerParser.Click += AssetIdentifier;
            this.codeParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.codeParser.BorderStyle = BorderStyle.FixedSingle;
            this.codeParser.Location = new Point(218, 19);
            this.codeParser.Name = ReponseQueue.StartFilter(95196);
            this.codeParser.Size = new Size(16, 16);
            this.codeParser.TabIndex = 9;
            this.codeParser.TabStop = false;
            this.codeParser.Tag = ReponseQueue.StartFilter(95242);
            this.codeParser.Click += AssetIdentifier;
            this._ComposerParser.AutoSize = true;
            this._ComposerParser.Location = new Point(5, 60);
            this._ComposerParser.Name = ReponseQueue.StartFilter(95260);
            this._ComposerParser.Size = new Size(49, 13);
            this._ComposerParser.TabIndex = 2;
            this._ComposerParser.Text = ReponseQueue.StartFilter(95278);
            this.m_AccountParser.AutoSize = true;
            this.m_AccountParser.Location = new Point(5, 40);
            this.m_AccountParser.Name = ReponseQueue.StartFilter(95298);
            this.m_AccountParser.Size = new Size(54, 13);
            this.m_AccountParser.TabIndex = 1;
            this.m_AccountParser.Text = ReponseQueue.StartFilter(95316);
            this.m_RulesParser.AutoSize = true;
            this.m_RulesParser.Location = new Point(5, 20);
            this.m_RulesParser.Name = ReponseQueue.StartFilter(95336);
            this.m_RulesParser.Size = new Size(50, 13);
            this.m_RulesParser.TabIndex = 0;
            this.m_RulesParser.Text = ReponseQueue.StartFilter(95354);
            this._BaseParser.Anchor = (AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top);
            this._BaseParser.Controls.Add(this.printerParser);
            this._BaseParser.Controls.Add(this.m_ObjectParser);
            this._BaseParser.Controls.Add(this.m_FieldParser);
            this._BaseParser.Controls.Add(this._VisitorParser);
            this._BaseParser.Controls.Add(this._InstanceParser);
            this._BaseParser.Controls.Add(this._ParameterParser);
            this._BaseParser.Controls.Add(this.m_ContextParser);
            this._BaseParser.Controls.Add(this.itemParser);
            this._BaseParser.Controls.Add(this._SetterParser);
            this._BaseParser.Location = new Point(0, 4);
            this._BaseParser.Name = ReponseQueue.StartFilter(95374);
            this._BaseParser.Size = new Size(262, 80);
            this._BaseParser.TabIndex = 1;
            this._BaseParser.TabStop = false;
            this._BaseParser.Text = ReponseQueue.StartFilter(95416);
            this.printerParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.printerParser.BorderStyle = BorderStyle.FixedSingle;
            this.printerParser.Location = new Point(240, 60);
            this.printerParser.Name = ReponseQueue.StartFilter(95432);
            this.printerParser.Size = new Size(16, 16);
            this.printerParser.TabIndex = 8;
            this.printerParser.TabStop = false;
            this.printerParser.Tag = ReponseQueue.StartFilter(95482);
            this.printerParser.Click += AssetIdentifier;
            this.m_ObjectParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_ObjectParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_ObjectParser.Location = new Point(218, 60);
            this.m_ObjectParser.Name = ReponseQueue.StartFilter(95504);
            this.m_ObjectParser.Size = new Size(16, 16);
            this.m_ObjectParser.TabIndex = 7;
            this.m_ObjectParser.TabStop = false;
            this.m_ObjectParser.Tag = ReponseQueue.StartFilter(95554);
            this.m_ObjectParser.Click += AssetIdentifier;
            this.m_FieldParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this.m_FieldParser.BorderStyle = BorderStyle.FixedSingle;
            this.m_FieldParser.Location = new Point(240, 40);
            this.m_FieldParser.Name = ReponseQueue.StartFilter(95576);
            this.m_FieldParser.Size = new Size(16, 16);
            this.m_FieldParser.TabIndex = 6;
            this.m_FieldParser.TabStop = false;
            this.m_FieldParser.Tag = ReponseQueue.StartFilter(95626);
            this.m_FieldParser.Click += AssetIdentifier;
            this._VisitorParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._VisitorParser.BorderStyle = BorderStyle.FixedSingle;
            this._VisitorParser.Location = new Point(240, 20);
            this._VisitorParser.Name = ReponseQueue.StartFilter(95648);
            this._VisitorParser.Size = new Size(16, 16);
            this._VisitorParser.TabIndex = 5;
            this._VisitorParser.TabStop = false;
            this._VisitorParser.Tag = ReponseQueue.StartFilter(95698);
            this._VisitorParser.Click += AssetIdentifier;
            this._InstanceParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._InstanceParser.BorderStyle = BorderStyle.FixedSingle;
            this._InstanceParser.Location = new Point(218, 40);
            this._InstanceParser.Name = ReponseQueue.StartFilter(95720);
            this._InstanceParser.Size = new Size(16, 16);
            this._InstanceParser.TabIndex = 4;
            this._InstanceParser.TabStop = false;
            this._InstanceParser.Tag = ReponseQueue.StartFilter(95770);
            this._InstanceParser.Click += AssetIdentifier;
            this._ParameterParser.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            this._ParameterParser.BorderStyle = BorderStyle.FixedSingle;
            this._ParameterParser.Location = new Point(218, 20);
            this._ParameterParser.Name = ReponseQueue.StartFilter(95792);
            this._ParameterParser.Size = new Size(16, 16);
            this._ParameterParser.TabIndex = 3;
            this._ParameterParser.TabStop = false;
            this._ParameterParser.Tag = ReponseQueue.StartFilter(95842);
            this._ParameterParser.Click += AssetIdentifier;
            this.m_ContextParser.AutoSize = true;
            this.m_ContextParser.Location = new Point(5, 60);
            this.m_ContextParser.Name = ReponseQueue.StartFilter(95864);
            this.m_ContextParser.Size = new Size(59, 13);
            this.m_ContextParser.TabIndex = 2;
            this.m_ContextParser.Text = ReponseQueue.StartFilter(95882);
            this.itemParser.AutoSize = true;
            this.itemParser.Location = new Point(5, 40);
            this.itemParser.Name = ReponseQueue.StartFilter(95906);
            this.itemParser.Size = new Size(64, 13);
            this.itemParser.TabIndex = 1;
            this.itemParser.Text = ReponseQueue.StartFilter(95922);
            this._SetterParser.AutoSize = true;
            this._SetterParser.Location = new Point(5, 20);
            this._SetterParser.Name = ReponseQueue.StartFilter(78792);
            this._SetterParser.Size = new Size(60, 13);
            this._SetterParser.TabIndex = 0;
            this._SetterParser.Text = ReponseQueue.StartFilter(95946);
            this._ParamsParser.Tick += EnableIdentifier;
            // SolidColorOnly keeps picked colours solid, so the swatches and drawn overlays show
            // exactly the colour stored.
            this._ProxyParser.AnyColor = true;
            this._ProxyParser.FullOpen = true;
            this._ProxyParser.SolidColorOnly = true;
            this.m_ManagerParser.AutoSize = true;
            this.m_ManagerParser.Location = new Point(187, 403);
            this.m_ManagerParser.Name = ReponseQueue.StartFilter(95970);
            this.m_ManagerParser.Size = new Size(78, 13);
            this.m_ManagerParser.TabIndex = 24;
            this.m_ManagerParser.Text = ReponseQueue.StartFilter(95988);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(296, 487);
            base.Controls.Add(this.workerCandidate);
            base.Icon = (Icon)componentResourceManager.GetObject(ReponseQueue.StartFilter(56850));
            base.Name = ReponseQueue.StartFilter(96022);
            this.Text = ReponseQueue.StartFilter(96022);
            // The user's close is intercepted to hide the window instead of disposing it.
            base.FormClosing += InstantiateIdentifier;
            this.workerCandidate.ResumeLayout(false);
            this.m_RepositoryParser.ResumeLayout(false);
            this.m_RepositoryParser.PerformLayout();
            this.m_ReponseParser.ResumeLayout(false);
            this.m_ReponseParser.PerformLayout();
            this.m_RequestParser.ResumeLayout(false);
            this.m_RequestParser.PerformLayout();
            this.roleParser.ResumeLayout(false);
            this.roleParser.PerformLayout();
            this._AdvisorCandidate.ResumeLayout(false);
            this._AdvisorCandidate.PerformLayout();
            this.m_InitializerCandidate.ResumeLayout(false);
            this.m_InitializerCandidate.PerformLayout();
            this.candidateParser.ResumeLayout(false);
            this.candidateParser.PerformLayout();
            this.iteratorParser.ResumeLayout(false);
            this.iteratorParser.PerformLayout();
            this.listenerParser.ResumeLayout(false);
            this.listenerParser.PerformLayout();
            this.poolParser.ResumeLayout(false);
            this.poolParser.PerformLayout();
            this.predicateParser.ResumeLayout(false);
            this.predicateParser.PerformLayout();
            this.templateParser.ResumeLayout(false);
            this.templateParser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._DispatcherParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._DescriptorParser).EndInit();
            this._WatcherParser.ResumeLayout(false);
            this.issuerParser.ResumeLayout(false);
            this.proccesorParser.ResumeLayout(false);
            this.proccesorParser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._MessageParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.authenticationParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_CreatorParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_DatabaseParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ConnectionParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._SerializerParser).EndInit();
            this._EventParser.ResumeLayout(false);
            this._EventParser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.m_PublisherParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.clientParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_ConfigurationParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_StatusParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ConsumerParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.codeParser).EndInit();
            this._BaseParser.ResumeLayout(false);
            this._BaseParser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.printerParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_ObjectParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.m_FieldParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._VisitorParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._InstanceParser).EndInit();
            ((System.ComponentModel.ISupportInitialize)this._ParameterParser).EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Signature used to re-post InitIdentifier through BeginInvoke.
        /// </summary>
        private delegate void CandidateQueue(object sender, EventArgs e);
    }
}
