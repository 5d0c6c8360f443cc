#pragma warning disable IDE0005
using System;
using System.ComponentModel;
using System.Drawing;
using System.Media;
using System.Windows.Forms;
using DrasaNia.Properties;
using DrasaNia;

namespace @void {
/// <summary>
/// Main logbook window. It creates and owns the map, filter, tool, run, stats, store, settings and
/// periodic-table windows, and it drives two background workers. One worker does the startup load
/// and the other does imports. Closing the window is a two-step handshake with those workers; see
/// FindMock.
/// </summary>
internal class FacadeThread : Form{
    internal WrapperHelper _AnnotationThread;
    internal FieldCandidate m_InterceptorThread;
    internal ServiceThread m_DicThread;
    internal AnnotationHelper m_TaskThread;
    internal RuleParser serverThread;
    internal GlobalCandidate _PrototypeThread;
    internal ComparatorHelper configThread;
    internal PropertyParser listenerThread;
    internal ProductAttribute _DecoratorThread;
    /// <summary>
    /// Holds the first item count that the startup worker reported. The progress label measures
    /// every later report against it. It stays 0 until a non-zero count arrives.
    /// </summary>
    private int productThread;
    /// <summary>
    /// Set only when the startup worker has completed. Until it is set, FindMock cancels every
    /// close request, so the form is never torn down while that worker is still running.
    /// </summary>
    private bool _TemplateThread;
    private System.ComponentModel.IContainer m_ValThread;
    private System.Windows.Forms.StatusStrip _StateThread;
    private System.Windows.Forms.ToolStripStatusLabel _StrategyThread;
    private AuthenticationThread m_SystemThread;
    private System.Windows.Forms.ToolStripButton _UtilsThread;
    private System.Windows.Forms.ToolStripButton definitionThread;
    private System.ComponentModel.BackgroundWorker _ExporterThread;
    private System.Windows.Forms.ToolStripProgressBar _DescriptorThread;
    private System.Windows.Forms.ToolStripButton _InfoThread;
    private System.Windows.Forms.ToolStripStatusLabel m_ParamsThread;
    private System.ComponentModel.BackgroundWorker dispatcherThread;
    private System.Windows.Forms.Panel m_PredicateThread;
    private System.Windows.Forms.Label bridgeThread;
    private CreatorThread m_ReaderThread;
    private System.Windows.Forms.ToolStripButton m_MapperThread;
    private System.Windows.Forms.ToolStripButton m_ImporterThread;
    private System.Windows.Forms.ToolStripMenuItem m_ObserverThread;
    private System.Windows.Forms.ToolStripMenuItem m_PoolThread;
    private System.Windows.Forms.ToolStripMenuItem m_RefThread;
    private System.Windows.Forms.ToolStripMenuItem _SchemaThread;
    private System.Windows.Forms.ToolStripSeparator _AlgoThread;
    private System.Windows.Forms.ToolStripMenuItem m_ValueThread;
    private System.Windows.Forms.ToolStripSeparator m_RegistryThread;
    private System.Windows.Forms.ToolStripMenuItem _FactoryThread;
    private System.Windows.Forms.ToolStripMenuItem _ModelThread;
    private System.Windows.Forms.ToolStripMenuItem m_ExpressionThread;
    private System.Windows.Forms.Button m_ResolverThread;
    private System.Windows.Forms.Button _WatcherThread;
    private System.Windows.Forms.Button m_ProxyThread;
    private System.Windows.Forms.Button _IssuerThread;
    private System.Windows.Forms.Timer _BaseThread;
    private System.Windows.Forms.ToolStripMenuItem _AttrThread;
    private System.Windows.Forms.ToolStripMenuItem eventThread;
    private System.Windows.Forms.ToolStripMenuItem m_PublisherThread;
    private System.Windows.Forms.ToolStripMenuItem m_ClientThread;
    private System.Windows.Forms.OpenFileDialog m_ConfigurationThread;
    private System.Windows.Forms.SaveFileDialog _StatusThread;
    private System.ComponentModel.BackgroundWorker m_ConsumerThread;
    private System.Windows.Forms.ToolStripSeparator m_CodeThread;
    private System.Windows.Forms.ToolStripMenuItem _ComposerThread;
    private System.Windows.Forms.ToolStripSeparator accountThread;
    private System.Windows.Forms.ToolStripMenuItem m_RulesThread;
    private System.Windows.Forms.Timer _PrinterThread;
    private System.Windows.Forms.Button m_ObjectThread;
    private System.Windows.Forms.Button _FieldThread;
    private System.Windows.Forms.ToolStripStatusLabel m_VisitorThread;
    private System.Windows.Forms.Label m_InstanceThread;
    private System.Windows.Forms.ToolStripButton parameterThread;
    private System.Windows.Forms.Panel m_ContextThread;
    private System.Windows.Forms.Label _ItemThread;
    private System.Windows.Forms.PictureBox setterThread;
    private System.Windows.Forms.Label m_ProccesorThread;
    private System.Windows.Forms.ToolStripButton m_MessageThread;

    /// <summary>
    /// These delegate types let BeginInvoke and Invoke re-enter the matching handlers on the UI
    /// thread. Each signature must match the method it wraps.
    /// </summary>
    private delegate void AdvisorAttribute(object sender, ProgressChangedEventArgs e);
    private delegate void BroadcasterAttribute();
    private delegate bool InitializerAttribute(Page claimDeed);
    private delegate void WorkerAttribute(object sender, EventArgs e);

    /// <summary>
    /// The order of the steps matters. The controls must exist before handlers can touch them. The
    /// handlers are registered before the child windows exist, which is why CreateMock checks
    /// configThread for null.
    /// </summary>
    internal FacadeThread(){
        ConfigurationQueue.VerifyAdvisor();

        // Builds every control and wires their events. Nothing below may touch a control before
        // this call.
        PatchMock();

        PredicateCandidate._ObserverCandidate.CountReg();
        PredicateCandidate.schemaCandidate.ReloadSession();
        PredicateCandidate.m_AlgoCandidate.SelectReg();

        // These callbacks can arrive from non-UI threads. Each handler marshals itself back
        // through BeginInvoke.
        PredicateCandidate.bridgeCandidate.ConnectParser += CountMock;
        PredicateCandidate.bridgeCandidate.PublishParser += WriteMock;
        PredicateCandidate.poolCandidate.ResetPage(CreateMock);

        try{
            // A disabled close timer marks "no close in progress". FindMock relies on this to save
            // window positions only on the first close attempt.
            _BaseThread.Enabled = false;

            configThread = new ComparatorHelper();
            m_InterceptorThread = new FieldCandidate();
            m_DicThread = new ServiceThread();
            m_TaskThread = new AnnotationHelper();
            serverThread = new RuleParser();
            _PrototypeThread = new GlobalCandidate();
            listenerThread = new PropertyParser();
            _DecoratorThread = new ProductAttribute();
            _AnnotationThread = new WrapperHelper();
            // Runs after the child windows exist, so the status text reflects the current state
            // before the toolbar is enabled.
            VisitMock();
            // The toolbar buttons start disabled in PatchMock. They are enabled only here, after
            // the windows they toggle have been created, because clicking one earlier would
            // dereference a null form.
            _UtilsThread.Enabled = true;
            definitionThread.Enabled = true;
            _InfoThread.Enabled = true;
            m_MapperThread.Enabled = true;
            m_ImporterThread.Enabled = true;
            parameterThread.Enabled = true;
            // Starts the startup load on the worker thread. Its completion sets _TemplateThread,
            // and that is what allows the form to close.
            _ExporterThread.RunWorkerAsync();

            // The prompt is shown only for a positive reward. Yes and No each pass their choice
            // on, and each reports a failure if one occurs. Cancel skips the call entirely, so the
            // offer stays open.
            int point = QueueHelper.GetBetaPeriodPointReward();
            if (point > 0){
                var res = MessageBox.Show(ReponseQueue.StartFilter(67768) + point + ReponseQueue.StartFilter(68254), ReponseQueue.StartFilter(68610), MessageBoxButtons.YesNoCancel);
                switch (res){
                    case DialogResult.Yes:{
                        if (!QueueHelper.CustomizeAttribute(true))
                            MessageBox.Show(ReponseQueue.StartFilter(68662));
                        break;
                    }
                    case DialogResult.No:{
                        if (!QueueHelper.CustomizeAttribute(false))
                            MessageBox.Show(ReponseQueue.StartFilter(68898));
                        break;
                    }
                }
            }

            // This flag is set last. It is set only when every step above succeeded, because an
            // exception jumps straight to the catch and leaves it unset.
            PredicateCandidate.poolCandidate.iteratorPage = true;
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(100, ex);
        }
    }

    /// <summary>
    /// Refreshes the position label from the two coordinate values. If called off the UI thread, it
    /// re-posts itself and returns so that no control is touched cross-thread.
    /// </summary>
    private void CountMock(object task, EventArgs col){
        if (InvokeRequired){
            BeginInvoke(new WorkerAttribute(CountMock), task, col);
            return;
        }

        m_ParamsThread.Text = PredicateCandidate.bridgeCandidate.VisitParser() + ReponseQueue.StartFilter(16392) + PredicateCandidate.bridgeCandidate.AddParser();
    }

    private void WriteMock(object key, EventArgs col){
        if (InvokeRequired){
            BeginInvoke(new WorkerAttribute(WriteMock), key, col);
            return;
        }

        VisitMock();
    }

    /// <summary>
    /// Enables the action buttons once, when LoginParser() first becomes non-zero.
    /// m_ResolverThread.Enabled is the "already done" marker, so later calls skip this block and
    /// rebuild only the status text.
    /// </summary>
    private void VisitMock(){
        if (PredicateCandidate.bridgeCandidate.LoginParser() != 0 && !m_ResolverThread.Enabled){
            _IssuerThread.Enabled = true;
            m_ProxyThread.Enabled = true;
            _FieldThread.Enabled = true;
            m_ResolverThread.Enabled = true;
            m_ObjectThread.Enabled = true;
            bridgeThread.Text = ReponseQueue.StartFilter(69224) + (PredicateCandidate.readerCandidate.FindParser()
                       ? ReponseQueue.StartFilter(62944) + PredicateCandidate.readerCandidate.ManageParser() + ReponseQueue.StartFilter(152) + PredicateCandidate.readerCandidate.PrintParser() + ReponseQueue.StartFilter(19938)
                       : "") + ReponseQueue.StartFilter(69256) + (PredicateCandidate.readerCandidate.FindParser() ? ReponseQueue.StartFilter(62944) + PredicateCandidate.readerCandidate.UpdateAttribute() + ReponseQueue.StartFilter(19938) : "") + ReponseQueue.StartFilter(69366);
        }

        // LoginParser() is used directly as an index into m_Tests. Every value it can return,
        // including 0, must therefore be a valid index.
        m_VisitorThread.Text = ReponseQueue.StartFilter(56918) + PredicateCandidate._ObserverCandidate.m_Tests[PredicateCandidate.bridgeCandidate.LoginParser()] + ReponseQueue.StartFilter(62962);
    }

    /// <summary>
    /// Shows the settings window on request. The null check covers callbacks that arrive before the
    /// constructor has created it.
    /// </summary>
    private void CreateMock(object key, EventArgs ord){
        if (InvokeRequired){
            BeginInvoke(new WorkerAttribute(CreateMock), key, ord);
            return;
        }

        if (configThread != null && !configThread.Visible){
            configThread.Show();
            configThread.Invalidate();
            configThread.Update();
        }
    }

    /// <summary>
    /// Load handler. The main window's saved position is applied before it becomes visible, so it
    /// does not flash at its default place. The child windows only get positions here; they are not
    /// shown.
    /// </summary>
    private void ReflectMock(object last, EventArgs cust){
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Main, this);
        Visible = true;
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Map, _AnnotationThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Filters, m_DicThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Tools, _DecoratorThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Runs, m_InterceptorThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Stats, serverThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Store, listenerThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_Settings, _PrototypeThread);
        PredicateCandidate.importerCandidate.ApplyWindowPosition(PredicateCandidate.importerCandidate.Window_Position_PeriodicTable, m_TaskThread);
    }

    /// <summary>
    /// Switches the panel into progress mode by showing the bar and the count label and hiding the
    /// result label. SetMock is the exact reverse, and each must undo what the other sets.
    /// </summary>
    private void AddMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(AddMock));
            return;
        }

        _DescriptorThread.Visible = true;
        bridgeThread.Visible = false;
        m_InstanceThread.Visible = true;
    }

    private void SetMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(SetMock));
            return;
        }

        bridgeThread.Visible = true;
        m_InstanceThread.Visible = false;
        _DescriptorThread.Visible = false;
    }

    /// <summary>
    /// Runs on the startup worker's thread. It touches the UI only through AddMock, which marshals.
    /// The worker object is passed along so the load can report progress and see cancellation.
    /// </summary>
    private void InstantiateMock(object setup, System.ComponentModel.DoWorkEventArgs token){
        AddMock();
        PredicateCandidate._ObserverCandidate.SetReg(_ExporterThread);
    }

    /// <summary>
    /// UserState is expected to be an int holding the number of items left. The first non-zero
    /// report is taken as the total. For example, a first report of 200 and a later report of 50
    /// show 150 of 200. Any non-int UserState throws here.
    /// </summary>
    private void RegisterMock(object item, ProgressChangedEventArgs cfg){
        if (InvokeRequired){
            BeginInvoke(new AdvisorAttribute(RegisterMock), item, cfg);
            return;
        }

        _DescriptorThread.Value = cfg.ProgressPercentage;
        int succ = (int)cfg.UserState;
        if (productThread == 0)
            productThread = succ;


        m_InstanceThread.Text = ReponseQueue.StartFilter(69464) + (productThread - succ) + ReponseQueue.StartFilter(69528) + productThread + ReponseQueue.StartFilter(69540);
    }

    /// <summary>
    /// RunWorkerCompleted is raised on the thread that started the worker, which is the UI thread
    /// in the constructor, so there is no marshaling here.
    /// </summary>
    private void CalculateMock(object i, System.ComponentModel.RunWorkerCompletedEventArgs selection){
        if (!selection.Cancelled){
            try{
                SetMock();
                _StrategyThread.Text = PredicateCandidate._ObserverCandidate.CollectReg();
            }
            catch (Exception ex){
                PredicateCandidate.CollectIterator(150, ex);
            }
        }

        // This is set whether or not the worker was cancelled, so that the pending close in
        // FindMock is no longer refused.
        _TemplateThread = true;
        // A cancelled run means FindMock cancelled it during shutdown. The close is therefore
        // repeated here through the form reference held by ClientCandidate.
        if (selection.Cancelled)
            ClientCandidate.configurationCandidate.Close();
    }

    /// <summary>
    /// The argument is built by LogoutMock. Its first character is a one-character flag and the
    /// rest is the file path. The flag is compared with the same string used there, so both sides
    /// must stay in step. An empty or null argument throws here.
    /// </summary>
    private void RunMock(object reference, System.ComponentModel.DoWorkEventArgs cust){
        AddMock();
        string src = ((string)cust.Argument).Substring(1);
        bool login = ((string)cust.Argument).Substring(0, 1) == ReponseQueue.StartFilter(158);
        PredicateCandidate._ObserverCandidate.ListReg(m_ConsumerThread, src, login);
    }

    /// <summary>
    /// Import progress. This shows only the percentage, unlike RegisterMock, which shows item
    /// counts.
    /// </summary>
    private void SetupMock(object param, ProgressChangedEventArgs visitor){
        if (InvokeRequired){
            BeginInvoke(new AdvisorAttribute(SetupMock), param, visitor);
            return;
        }

        _DescriptorThread.Value = visitor.ProgressPercentage;
        m_InstanceThread.Text = ReponseQueue.StartFilter(69568) + visitor.ProgressPercentage + ReponseQueue.StartFilter(69604);
    }

    /// <summary>
    /// Unlike CalculateMock, this does not set _TemplateThread, so a finished import never unblocks
    /// closing.
    /// </summary>
    private void EnableMock(object res, System.ComponentModel.RunWorkerCompletedEventArgs vis){
        if (!vis.Cancelled){
            try{
                SetMock();
                _StrategyThread.Text = PredicateCandidate._ObserverCandidate.CollectReg();
            }
            catch (Exception ex){
                PredicateCandidate.CollectIterator(140, ex);
            }
        }
    }

    /// <summary>
    /// Captures the screen and classifies it. resultCode selects the outcome: 0 tries to record a
    /// find, 2 to 6 save the capture to the error folder under year, month and day subfolders, 7
    /// warns, 8 is the code that InterruptMock assigns when it returns -1, and anything else falls
    /// to default. Each failure outcome is spoken only when the matching voice option is on.
    /// </summary>
    private void QueryMock(){
        try{
            Page configuration = new Page{
                claimImage = RequestThread.ReadQueue()
            };

            configuration = ValHelper.DisableQueue(configuration);

            // The result panel is hidden before each new capture. InterruptMock shows it again
            // only when a find was recorded, so a stale result never stays on screen.
            m_ContextThread.Visible = false;
            switch (configuration.resultCode){
                case 0:
                {
                    // Case 0 writes its own failure text only when the find was not recorded. On
                    // success, InterruptMock has already filled the result panel. When it sets
                    // result code 8, that case's text is shown instead.
                    if (!InterruptMock(configuration)){
                        if (configuration.resultCode == 8)
                            goto case 8;
                        bridgeThread.Text = ReponseQueue.StartFilter(69640);
                        if (PredicateCandidate.importerCandidate.Voice_Failure)
                            AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(69640));
                    }
                }

                    break;
                case 1:
                    bridgeThread.Text = ReponseQueue.StartFilter(69686);
                    if (PredicateCandidate.importerCandidate.Voice_Failure)
                        AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(69812));

                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    bridgeThread.Text = ReponseQueue.StartFilter(69932) + configuration.resultCode + ReponseQueue.StartFilter(69988);
                    RequestThread.InsertMock(PredicateCandidate.importerCandidate.Image_ErrorFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                            DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152)), PredicateCandidate.bridgeCandidate.CancelParser() + ReponseQueue.StartFilter(70160) +
                                            DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166)), configuration.claimImage);
                    if (PredicateCandidate.importerCandidate.Voice_Failure)
                        AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(70186));

                    break;
                case 7:
                {
                    SystemSounds.Beep.Play();
                    // The value shown is 5 times the largest of the three values from
                    // InterruptParser, CloneParser and SortParser. For example, with 3, 7 and 4
                    // the text shows 35.
                    bridgeThread.Text = ReponseQueue.StartFilter(70232) + (5d * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.InterruptParser(), PredicateCandidate.bridgeCandidate.CloneParser()), PredicateCandidate.bridgeCandidate.SortParser())) + ReponseQueue.StartFilter(70438) + configuration.claimPosition.X + ReponseQueue.StartFilter(45060) +
                                              configuration.claimPosition.Y + ReponseQueue.StartFilter(70530) + PredicateCandidate.bridgeCandidate.VisitParser() + ReponseQueue.StartFilter(45060) + PredicateCandidate.bridgeCandidate.AddParser() + ReponseQueue.StartFilter(70594);
                    if (PredicateCandidate.importerCandidate.Voice_Warning)
                        AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(70644) + (5d * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.InterruptParser(), PredicateCandidate.bridgeCandidate.CloneParser()), PredicateCandidate.bridgeCandidate.SortParser())) +
                                                        ReponseQueue.StartFilter(70848));
                }

                    break;
                case 8:
                    bridgeThread.Text = ReponseQueue.StartFilter(70942);
                    if (PredicateCandidate.importerCandidate.Voice_Failure)
                        AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(71146));

                    break;
                default:
                    bridgeThread.Text = ReponseQueue.StartFilter(71348);
                    if (PredicateCandidate.importerCandidate.Voice_Failure)
                        AdapterParser.PublishIdentifier(ReponseQueue.StartFilter(71450));

                    break;
            }

            // Forces an immediate repaint, because the capture and save can hold the UI thread
            // long enough that a queued paint would lag.
            Invalidate();
            Refresh();
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(102, ex);
        }
    }

    /// <summary>
    /// The next three methods record a value for dropKind 0, 1 and 2. Each takes its own value
    /// getter and its own cost table, indexed by the active tool set. Player_ActiveToolSet must be
    /// a valid index into that table.
    /// </summary>
    public void LoginMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(LoginMock));
            return;
        }

        try{
            if (PredicateCandidate.bridgeCandidate.LoginParser() > 0){
                // When CurrentSessionId() is 0, a new entry is pushed first. The Template that follows
                // then reads the fresh CurrentSessionId() value into runSessionId, so the push must come before
                // the object is built.
                if (PredicateCandidate.schemaCandidate.CurrentSessionId() == 0)
                    PredicateCandidate.schemaCandidate.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                Template configuration = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.LoginParser(),
                    dropKind = 0,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.VisitParser(), PredicateCandidate.bridgeCandidate.AddParser()),
                    dropRadius = PredicateCandidate.bridgeCandidate.InterruptParser(),
                    dropCost = PredicateCandidate.importerCandidate.Player_OreCost[PredicateCandidate.importerCandidate.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.schemaCandidate.CurrentSessionId()
                };
                PredicateCandidate._ObserverCandidate.ForgotReg(configuration);
            }
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(170, ex);
        }
    }

    public void MoveMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(MoveMock));
            return;
        }

        try{
            if (PredicateCandidate.bridgeCandidate.LoginParser() > 0){
                if (PredicateCandidate.schemaCandidate.CurrentSessionId() == 0)
                    PredicateCandidate.schemaCandidate.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                Template configuration = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.LoginParser(),
                    dropKind = 1,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.VisitParser(), PredicateCandidate.bridgeCandidate.AddParser()),
                    dropRadius = PredicateCandidate.bridgeCandidate.CloneParser(),
                    dropCost = PredicateCandidate.importerCandidate.Player_EnmCost[PredicateCandidate.importerCandidate.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.schemaCandidate.CurrentSessionId()
                };
                PredicateCandidate._ObserverCandidate.ForgotReg(configuration);
            }
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(171, ex);
        }
    }

    public void StopMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(StopMock));
            return;
        }

        try{
            if (PredicateCandidate.bridgeCandidate.LoginParser() > 0){
                if (PredicateCandidate.schemaCandidate.CurrentSessionId() == 0)
                    PredicateCandidate.schemaCandidate.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                Template configuration = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.LoginParser(),
                    dropKind = 2,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.VisitParser(), PredicateCandidate.bridgeCandidate.AddParser()),
                    dropRadius = PredicateCandidate.bridgeCandidate.SortParser(),
                    dropCost = PredicateCandidate.importerCandidate.Player_TreCost[PredicateCandidate.importerCandidate.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.schemaCandidate.CurrentSessionId()
                };
                PredicateCandidate._ObserverCandidate.ForgotReg(configuration);
            }
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(170, ex);
        }
    }

    /// <summary>
    /// This shows a confirmation with ServiceNotification so it appears even when the form is not
    /// in front. The call runs only on OK.
    /// </summary>
    public void ForgotMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(ForgotMock));
            return;
        }

        try{
            if (MessageBox.Show(ReponseQueue.StartFilter(71600), ReponseQueue.StartFilter(71820), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.OK)
                PredicateCandidate._ObserverCandidate.CustomizeReg(PredicateCandidate.schemaCandidate.CurrentSessionId());
        }
        catch (Exception ex){
            PredicateCandidate.CollectIterator(172, ex);
        }
    }

    public void CustomizeMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(CustomizeMock));
            return;
        }

        if (PredicateCandidate.bridgeCandidate.LoginParser() > 0)
            QueryMock();
    }

    public void GetMock(){
        if (InvokeRequired){
            BeginInvoke(new BroadcasterAttribute(GetMock));
            return;
        }

        if (PredicateCandidate.bridgeCandidate.LoginParser() > 0)
            PredicateCandidate._ObserverCandidate.ValidateReg(false);
    }

    /// <summary>
    /// The result is needed synchronously, so this uses Invoke rather than BeginInvoke. If the form
    /// is already disposed, the error is logged and the method returns false, which counts as "not
    /// recorded".
    /// </summary>
    internal bool InterruptMock(Page config){
        if (InvokeRequired){
            bool res = false;
            try{
                res = (bool)Invoke(new InitializerAttribute(InterruptMock), config);
            }
            catch (ObjectDisposedException ex){
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(71842), ex);
            }

            return res;
        }

        // SetupReg returns a positive value when the find was stored and -1 for the case that maps
        // to result code 8. Any other value of 0 or less is a plain failure.
        long iter = PredicateCandidate._ObserverCandidate.SetupReg(config);
        if (iter > 0){
            SystemSounds.Asterisk.Play();
            // The score stays -1, which means unavailable, when there is no request or its
            // dropRadius is 0. That guard also prevents a division by zero. Otherwise the score is
            // (distance / dropRadius)² × 100. For example, a distance of 10 with dropRadius 20 gives
            // 25.
            double score = -1;
            if (config.matchedDrop != null && config.matchedDrop.dropRadius != 0)
                score = Math.Pow(Math.Sqrt(Math.Pow(config.claimPosition.X - config.matchedDrop.dropPosition.X, 2) + Math.Pow(config.claimPosition.Y - config.matchedDrop.dropPosition.Y, 2)) / config.matchedDrop.dropRadius, 2) * 100;

            m_ContextThread.Visible = true;
            m_ProccesorThread.Text = config.resourceName;
            // The size range runs from m_Error[sizeIndex] up to the next threshold minus 0.01. For
            // example, with thresholds 10 and 25 the range shown is 10 to 24.99. The last bucket
            // has no upper threshold and uses its own suffix text instead. sizeIndex must be a
            // valid index into m_Error.
            _ItemThread.Text = ReponseQueue.StartFilter(71908) + config.claimDepth + ReponseQueue.StartFilter(71926) + config.sizeIndex + ReponseQueue.StartFilter(40044) + PredicateCandidate._ObserverCandidate.m_Error[config.sizeIndex] + ReponseQueue.StartFilter(71950) +
                               (config.sizeIndex + 1 >= PredicateCandidate._ObserverCandidate.m_Error.Length ? ReponseQueue.StartFilter(71960) : (PredicateCandidate._ObserverCandidate.m_Error[config.sizeIndex + 1] - 0.01f).ToString(ReponseQueue.StartFilter(53830))) +
                               ReponseQueue.StartFilter(71974) + config.claimPosition.X + ReponseQueue.StartFilter(45060) + config.claimPosition.Y + ReponseQueue.StartFilter(72006) + (score < 0 ? ReponseQueue.StartFilter(8846) : score.ToString(ReponseQueue.StartFilter(53830))) + ReponseQueue.StartFilter(72060);
            setterThread.Image = (Image)Resources_Elements.FillRepository.GetObject(PredicateCandidate._ObserverCandidate.interpreter[config.resourceIndex]);
            _StrategyThread.Text = PredicateCandidate._ObserverCandidate.CollectReg();

            // These two checks keep the lowest and highest claimDepth seen per tool set. Each new
            // extreme is persisted straight away.
            if (config.claimDepth < PredicateCandidate.importerCandidate.GetToolSetLowestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet]){
                PredicateCandidate.importerCandidate.GetToolSetLowestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] = config.claimDepth;
                PredicateCandidate.importerCandidate.OnToolSetDepthsChanged(new PredicateCandidate.PropertyAttribute(false));
            }

            if (config.claimDepth > PredicateCandidate.importerCandidate.GetToolSetHighestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet]){
                PredicateCandidate.importerCandidate.GetToolSetHighestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] = config.claimDepth;
                PredicateCandidate.importerCandidate.OnToolSetDepthsChanged(new PredicateCandidate.PropertyAttribute(false));
            }

            PredicateCandidate.poolCandidate.QueryPage(config.resourceIndex);

            // A failed screenshot save is logged and swallowed so that it does not undo a find
            // that is already recorded.
            try{
                RequestThread.SearchMock(PredicateCandidate.importerCandidate.Image_SuccessFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                        DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152)), config.sizeIndex + ReponseQueue.StartFilter(70160) + config.resourceName.Replace(' ', '_') +
                                        ReponseQueue.StartFilter(70160) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166)), config.claimImage, PredicateCandidate.importerCandidate.Image_JpegQuality);
            }
            catch (Exception ex){
                PredicateCandidate.CollectIterator(103, ex);
            }

            // The spoken text is assembled only from the parts whose voice options are on. It is
            // spoken only when Voice_ClaimData is on, so the other options have no effect without
            // it.
            string spe = "";

            if (PredicateCandidate.importerCandidate.Voice_ResourceName)
                spe += config.resourceName + ReponseQueue.StartFilter(72066);
            if (PredicateCandidate.importerCandidate.Voice_Depth)
                spe += ReponseQueue.StartFilter(72074) + config.claimDepth + ReponseQueue.StartFilter(72090);
            if (PredicateCandidate.importerCandidate.Voice_Size || PredicateCandidate.importerCandidate.Voice_SizeName){
                spe += ReponseQueue.StartFilter(72112);
                if (PredicateCandidate.importerCandidate.Voice_Size)
                    spe += config.sizeIndex;

                if (PredicateCandidate.importerCandidate.Voice_SizeName)
                    spe += ReponseQueue.StartFilter(72126) + PredicateCandidate._ObserverCandidate._Callback[config.sizeIndex] + ReponseQueue.StartFilter(19938);

                spe += ReponseQueue.StartFilter(72066);
            }

            if (PredicateCandidate.importerCandidate.Voice_ValueRange){
                if (config.sizeIndex + 1 >= PredicateCandidate._ObserverCandidate.m_Error.Length)
                    spe += ReponseQueue.StartFilter(72136) + PredicateCandidate._ObserverCandidate.m_Error[config.sizeIndex] + ReponseQueue.StartFilter(72152);
                else
                    spe += PredicateCandidate._ObserverCandidate.m_Error[config.sizeIndex] + ReponseQueue.StartFilter(72168) + (PredicateCandidate._ObserverCandidate.m_Error[config.sizeIndex + 1] - 0.01f).ToString(ReponseQueue.StartFilter(53830)) + ReponseQueue.StartFilter(72152);
            }

            // The coverage part is left out when the score is -1.
            if (PredicateCandidate.importerCandidate.Voice_DropCoverage && score >= 0)
                spe += score.ToString(ReponseQueue.StartFilter(53830)) + ReponseQueue.StartFilter(72180);

            if (PredicateCandidate.importerCandidate.Voice_ClaimData)
                AdapterParser.PublishIdentifier(spe);
        }
        else if (iter == -1){
            config.resultCode = 8;
        }

        // Callers treat only a positive result as success. Both 0 and -1 return false.
        if (iter <= 0)
            return false;

        return true;
    }

    /// <summary>
    /// The next seven handlers toggle their window. A hidden window is shown and repainted at once,
    /// and a visible one is hidden rather than closed, so the instance stays usable.
    /// </summary>
    private void ResetMock(object v, EventArgs pred){
        if (!_AnnotationThread.Visible){
            _AnnotationThread.Show();
            _AnnotationThread.Invalidate();
            _AnnotationThread.Update();
        }
        else{
            _AnnotationThread.Hide();
        }
    }

    private void DeleteMock(object param, EventArgs counter){
        if (!m_DicThread.Visible){
            m_DicThread.Show();
            m_DicThread.Invalidate();
            m_DicThread.Update();
        }
        else{
            m_DicThread.Hide();
        }
    }

    private void CloneMock(object first, EventArgs cont){
        if (!_DecoratorThread.Visible){
            _DecoratorThread.Show();
            _DecoratorThread.Invalidate();
            _DecoratorThread.Update();
        }
        else{
            _DecoratorThread.Hide();
        }
    }

    private void FlushMock(object spec, EventArgs ivk){
        if (!m_InterceptorThread.Visible){
            m_InterceptorThread.Show();
            m_InterceptorThread.Invalidate();
            m_InterceptorThread.Update();
        }
        else{
            m_InterceptorThread.Hide();
        }
    }

    private void PostMock(object res, EventArgs col){
        if (!serverThread.Visible){
            serverThread.Show();
            serverThread.Invalidate();
            serverThread.Update();
        }
        else{
            serverThread.Hide();
        }
    }

    private void SortMock(object last, EventArgs pol){
        if (!listenerThread.Visible){
            listenerThread.Show();
            listenerThread.Invalidate();
            listenerThread.Update();
        }
        else{
            listenerThread.Hide();
        }
    }

    private void ValidateMock(object i, EventArgs counter){
        if (!m_TaskThread.Visible){
            m_TaskThread.Show();
            m_TaskThread.Invalidate();
            m_TaskThread.Update();
        }
        else{
            m_TaskThread.Hide();
        }
    }

    private void TestMock(object item, EventArgs cont){
        if (!_PrototypeThread.Visible){
            _PrototypeThread.Show();
            _PrototypeThread.Invalidate();
            _PrototypeThread.Update();
        }
        else{
            _PrototypeThread.Hide();
        }
    }

    /// <summary>
    /// Opens a fresh modal window on every click. It blocks this form until that window is closed.
    /// </summary>
    private void DestroyMock(object def, EventArgs selection){
        using (InvocationHelper mapperThread = new InvocationHelper())
            mapperThread.ShowDialog();
    }

    private void ListMock(object setup, EventArgs pred){
        if (PredicateCandidate.bridgeCandidate.LoginParser() > 0)
            CustomizeMock();
    }

    /// <summary>
    /// After each action, focus goes back to m_ResolverThread so that the keyboard default stays on
    /// that button.
    /// </summary>
    private void CompareMock(object init, EventArgs pred){
        LoginMock();
        m_ResolverThread.Focus();
    }

    private void ConnectMock(object i, EventArgs visitor){
        MoveMock();
        m_ResolverThread.Focus();
    }

    private void FillMock(object def, EventArgs result){
        StopMock();
        m_ResolverThread.Focus();
    }

    private void DefineMock(object instance, EventArgs second){
        ForgotMock();
        m_ResolverThread.Focus();
    }

    private void PublishMock(object spec, EventArgs pred){
        GetMock();
        m_ResolverThread.Focus();
    }

    /// <summary>
    /// CallMock and CollectMock share the dialog and differ only in the second TestReg argument,
    /// which is false here and true there. The Yes/No answer becomes the third argument.
    /// </summary>
    private void CallMock(object spec, EventArgs second){
        _StatusThread.Title = ReponseQueue.StartFilter(72206);
        _StatusThread.Filter = ReponseQueue.StartFilter(72240);
        _StatusThread.InitialDirectory = Application.StartupPath;
        _StatusThread.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72324);

        if (_StatusThread.ShowDialog() == DialogResult.OK && _StatusThread.FileName != ""){
            var res = MessageBox.Show(ReponseQueue.StartFilter(72334), ReponseQueue.StartFilter(72448), MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes){
                PredicateCandidate._ObserverCandidate.TestReg(_StatusThread.FileName, false, true);
            }
            else{
                PredicateCandidate._ObserverCandidate.TestReg(_StatusThread.FileName, false, false);
            }
        }
    }

    private void CollectMock(object def, EventArgs counter){
        _StatusThread.Title = ReponseQueue.StartFilter(72206);
        _StatusThread.Filter = ReponseQueue.StartFilter(72240);
        _StatusThread.InitialDirectory = Application.StartupPath;
        _StatusThread.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72324);

        if (_StatusThread.ShowDialog() == DialogResult.OK && _StatusThread.FileName != ""){
            var res = MessageBox.Show(ReponseQueue.StartFilter(72484), ReponseQueue.StartFilter(72630), MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes){
                PredicateCandidate._ObserverCandidate.TestReg(_StatusThread.FileName, true, true);
            }
            else{
                PredicateCandidate._ObserverCandidate.TestReg(_StatusThread.FileName, true, false);
            }
        }
    }

    private void LogoutMock(object init, EventArgs cust){
        // One import at a time: m_ConsumerThread cannot start again while it runs.
        if (m_ConsumerThread.IsBusy)
            return;
        m_ConfigurationThread.Title = ReponseQueue.StartFilter(72682);
        m_ConfigurationThread.Filter = ReponseQueue.StartFilter(72240);
        m_ConfigurationThread.DefaultExt = ReponseQueue.StartFilter(72716);
        m_ConfigurationThread.InitialDirectory = Application.StartupPath;

        // The import runs on m_ConsumerThread. Yes and No select the one-character prefix that
        // RunMock reads back.
        if (m_ConfigurationThread.ShowDialog() == DialogResult.OK){
            DialogResult res = MessageBox.Show(ReponseQueue.StartFilter(72726), ReponseQueue.StartFilter(72840), MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
                m_ConsumerThread.RunWorkerAsync(ReponseQueue.StartFilter(158) + m_ConfigurationThread.FileName);
            else
                m_ConsumerThread.RunWorkerAsync(ReponseQueue.StartFilter(146) + m_ConfigurationThread.FileName);
        }
    }

    private void CheckMock(object v, EventArgs vis){
        PredicateCandidate._ObserverCandidate.ConnectReg();
        _StrategyThread.Text = PredicateCandidate._ObserverCandidate.CollectReg();
    }

    private void StartMock(object spec, EventArgs caller){
        _StatusThread.Title = ReponseQueue.StartFilter(72876);
        _StatusThread.Filter = ReponseQueue.StartFilter(72918);
        _StatusThread.InitialDirectory = Application.StartupPath;
        _StatusThread.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72978);

        if (_StatusThread.ShowDialog() == DialogResult.OK && _StatusThread.FileName != "")
            PredicateCandidate._ObserverCandidate.DestroyReg(_StatusThread.FileName);
    }

    private void CalcMock(object value, EventArgs cont){
        m_ConfigurationThread.Title = ReponseQueue.StartFilter(73002);
        m_ConfigurationThread.Filter = ReponseQueue.StartFilter(72918);
        m_ConfigurationThread.DefaultExt = ReponseQueue.StartFilter(73044);
        m_ConfigurationThread.InitialDirectory = Application.StartupPath;

        if (m_ConfigurationThread.ShowDialog() == DialogResult.OK)
            PredicateCandidate._ObserverCandidate.CompareReg(m_ConfigurationThread.FileName);
    }

    /// <summary>
    /// Only asks the workers to stop. They must poll for cancellation, and completion arrives later
    /// through the RunWorkerCompleted handlers.
    /// </summary>
    private void RestartMock(){
        _ExporterThread.CancelAsync();
        m_ConsumerThread.CancelAsync();
    }

    private void ExcludeMock(object i, EventArgs cont){
        Close();
    }

    /// <summary>
    /// Clears the stored login and auto-login, and sets m_StatusCandidate before closing. The flag
    /// is therefore in place before any closing logic runs.
    /// </summary>
    private void ViewMock(object def, EventArgs pol){
        PredicateCandidate.importerCandidate.Login_UserName = "";
        PredicateCandidate.importerCandidate.Login_Password = "";
        PredicateCandidate.importerCandidate.Login_AutoLog = false;
        ClientCandidate.m_StatusCandidate = true;
        Close();
    }

    /// <summary>
    /// The first close attempt has the timer off. It saves every window position, asks both workers
    /// to stop and starts the timer, whose tick calls Close again. Later attempts skip the save
    /// because the timer is now on.
    /// </summary>
    private void FindMock(object sender, FormClosingEventArgs reg){
        if (!_BaseThread.Enabled){
            PredicateCandidate.importerCandidate.Window_Position_Main = PredicateCandidate.importerCandidate.GetWindowPosition(this);
            PredicateCandidate.importerCandidate.Window_Position_Map = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate._AnnotationThread);
            PredicateCandidate.importerCandidate.Window_Position_Filters = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate.m_DicThread);
            PredicateCandidate.importerCandidate.Window_Position_Tools = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate._DecoratorThread);
            PredicateCandidate.importerCandidate.Window_Position_Runs = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate.m_InterceptorThread);
            PredicateCandidate.importerCandidate.Window_Position_Stats = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate.serverThread);
            PredicateCandidate.importerCandidate.Window_Position_Store = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate.listenerThread);
            PredicateCandidate.importerCandidate.Window_Position_Settings = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate._PrototypeThread);
            PredicateCandidate.importerCandidate.Window_Position_PeriodicTable = PredicateCandidate.importerCandidate.GetWindowPosition(ClientCandidate.configurationCandidate.m_TaskThread);
            RestartMock();
            _BaseThread.Start();
        }

        // Closing goes ahead only after the startup worker has finished. Until then the close is
        // cancelled, and the timer or CalculateMock retries it.
        if (_TemplateThread){
            _ExporterThread.Dispose();
            m_ConsumerThread.Dispose();
        }
        else{
            reg.Cancel = true;
        }
    }

    private void VerifyMock(object reference, EventArgs pred){
        Close();
    }

    /// <summary>
    /// m_ValThread holds only the components that were given to it, which here is the close timer.
    /// The other controls are disposed through the form's control tree.
    /// </summary>
    protected override void Dispose(bool removesetup){
        if (removesetup && m_ValThread != null)
            m_ValThread.Dispose();

        base.Dispose(removesetup);
    }

    /// <summary>
    /// Designer layout. SuspendLayout and BeginInit are paired with the ResumeLayout and EndInit
    /// calls at the end, so every control created here must be configured between them.
    /// </summary>
    private void PatchMock(){
        m_ValThread = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FacadeThread));
        _StateThread = new System.Windows.Forms.StatusStrip();
        _StrategyThread = new System.Windows.Forms.ToolStripStatusLabel();
        m_ParamsThread = new System.Windows.Forms.ToolStripStatusLabel();
        m_VisitorThread = new System.Windows.Forms.ToolStripStatusLabel();
        _DescriptorThread = new System.Windows.Forms.ToolStripProgressBar();
        m_SystemThread = new AuthenticationThread();
        _UtilsThread = new System.Windows.Forms.ToolStripButton();
        definitionThread = new System.Windows.Forms.ToolStripButton();
        _InfoThread = new System.Windows.Forms.ToolStripButton();
        m_MapperThread = new System.Windows.Forms.ToolStripButton();
        m_ImporterThread = new System.Windows.Forms.ToolStripButton();
        parameterThread = new System.Windows.Forms.ToolStripButton();
        m_MessageThread = new System.Windows.Forms.ToolStripButton();
        _ExporterThread = new System.ComponentModel.BackgroundWorker();
        dispatcherThread = new System.ComponentModel.BackgroundWorker();
        m_PredicateThread = new System.Windows.Forms.Panel();
        m_ContextThread = new System.Windows.Forms.Panel();
        _ItemThread = new System.Windows.Forms.Label();
        setterThread = new System.Windows.Forms.PictureBox();
        m_ProccesorThread = new System.Windows.Forms.Label();
        m_InstanceThread = new System.Windows.Forms.Label();
        _FieldThread = new System.Windows.Forms.Button();
        m_ReaderThread = new CreatorThread();
        m_ObserverThread = new System.Windows.Forms.ToolStripMenuItem();
        m_RefThread = new System.Windows.Forms.ToolStripMenuItem();
        _AttrThread = new System.Windows.Forms.ToolStripMenuItem();
        eventThread = new System.Windows.Forms.ToolStripMenuItem();
        m_CodeThread = new System.Windows.Forms.ToolStripSeparator();
        _ComposerThread = new System.Windows.Forms.ToolStripMenuItem();
        _SchemaThread = new System.Windows.Forms.ToolStripMenuItem();
        m_PublisherThread = new System.Windows.Forms.ToolStripMenuItem();
        m_ClientThread = new System.Windows.Forms.ToolStripMenuItem();
        accountThread = new System.Windows.Forms.ToolStripSeparator();
        m_RulesThread = new System.Windows.Forms.ToolStripMenuItem();
        _AlgoThread = new System.Windows.Forms.ToolStripSeparator();
        m_ValueThread = new System.Windows.Forms.ToolStripMenuItem();
        m_RegistryThread = new System.Windows.Forms.ToolStripSeparator();
        _ModelThread = new System.Windows.Forms.ToolStripMenuItem();
        _FactoryThread = new System.Windows.Forms.ToolStripMenuItem();
        m_PoolThread = new System.Windows.Forms.ToolStripMenuItem();
        m_ExpressionThread = new System.Windows.Forms.ToolStripMenuItem();
        m_ObjectThread = new System.Windows.Forms.Button();
        _IssuerThread = new System.Windows.Forms.Button();
        m_ResolverThread = new System.Windows.Forms.Button();
        bridgeThread = new System.Windows.Forms.Label();
        _WatcherThread = new System.Windows.Forms.Button();
        m_ProxyThread = new System.Windows.Forms.Button();
        // The timer is added to m_ValThread so that Dispose releases it. Its interval is not set,
        // so the default is used.
        _BaseThread = new System.Windows.Forms.Timer(m_ValThread);
        m_ConfigurationThread = new System.Windows.Forms.OpenFileDialog();
        _StatusThread = new System.Windows.Forms.SaveFileDialog();
        m_ConsumerThread = new System.ComponentModel.BackgroundWorker();
        _StateThread.SuspendLayout();
        m_SystemThread.SuspendLayout();
        m_PredicateThread.SuspendLayout();
        m_ContextThread.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)setterThread).BeginInit();
        m_ReaderThread.SuspendLayout();
        SuspendLayout();
        // 
        // _StateThread
        // 
        _StateThread.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            _StrategyThread,
            m_ParamsThread,
            m_VisitorThread,
            _DescriptorThread
        });
        _StateThread.Location = new System.Drawing.Point(0, 164);
        _StateThread.Name = ReponseQueue.StartFilter(73062);
        _StateThread.Size = new System.Drawing.Size(284, 22);
        _StateThread.TabIndex = 4;
        _StateThread.Text = ReponseQueue.StartFilter(73062);
        // 
        // _StrategyThread
        // 
        _StrategyThread.Name = ReponseQueue.StartFilter(73090);
        _StrategyThread.Size = new System.Drawing.Size(0, 17);
        // 
        // m_ParamsThread
        // 
        m_ParamsThread.Name = ReponseQueue.StartFilter(73156);
        m_ParamsThread.Size = new System.Drawing.Size(0, 17);
        // 
        // m_VisitorThread
        // 
        m_VisitorThread.Name = ReponseQueue.StartFilter(73224);
        m_VisitorThread.Size = new System.Drawing.Size(0, 17);
        // 
        // _DescriptorThread
        // 
        _DescriptorThread.Name = ReponseQueue.StartFilter(73282);
        _DescriptorThread.Size = new System.Drawing.Size(250, 16);
        // 
        // m_SystemThread
        // 
        m_SystemThread.RemoveMock(true);
        m_SystemThread.Dock = System.Windows.Forms.DockStyle.Right;
        m_SystemThread.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        m_SystemThread.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            _UtilsThread,
            definitionThread,
            _InfoThread,
            m_MapperThread,
            m_ImporterThread,
            parameterThread,
            m_MessageThread
        });
        m_SystemThread.Location = new System.Drawing.Point(252, 0);
        m_SystemThread.Name = ReponseQueue.StartFilter(73328);
        m_SystemThread.Size = new System.Drawing.Size(32, 164);
        m_SystemThread.TabIndex = 5;
        m_SystemThread.Text = ReponseQueue.StartFilter(73328);
        // 
        // _UtilsThread
        // 
        _UtilsThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        _UtilsThread.Enabled = false;
        _UtilsThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73352));
        _UtilsThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        _UtilsThread.Name = ReponseQueue.StartFilter(73400);
        _UtilsThread.Size = new System.Drawing.Size(29, 20);
        _UtilsThread.Text = ReponseQueue.StartFilter(73436);
        _UtilsThread.Click += ResetMock;
        // 
        // definitionThread
        // 
        definitionThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        definitionThread.Enabled = false;
        definitionThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73446));
        definitionThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        definitionThread.Name = ReponseQueue.StartFilter(73494);
        definitionThread.Size = new System.Drawing.Size(29, 20);
        definitionThread.Text = ReponseQueue.StartFilter(73530);
        definitionThread.Click += DeleteMock;
        // 
        // _InfoThread
        // 
        _InfoThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        _InfoThread.Enabled = false;
        _InfoThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73548));
        _InfoThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        _InfoThread.Name = ReponseQueue.StartFilter(73604);
        _InfoThread.Size = new System.Drawing.Size(29, 20);
        _InfoThread.Text = ReponseQueue.StartFilter(73648);
        _InfoThread.Click += CloneMock;
        // 
        // m_MapperThread
        // 
        m_MapperThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        m_MapperThread.Enabled = false;
        m_MapperThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73662));
        m_MapperThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        m_MapperThread.Name = ReponseQueue.StartFilter(73710);
        m_MapperThread.Size = new System.Drawing.Size(29, 20);
        m_MapperThread.Text = ReponseQueue.StartFilter(73746);
        m_MapperThread.Click += FlushMock;
        // 
        // m_ImporterThread
        // 
        m_ImporterThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        m_ImporterThread.Enabled = false;
        m_ImporterThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73758));
        m_ImporterThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        m_ImporterThread.Name = ReponseQueue.StartFilter(73806);
        m_ImporterThread.Size = new System.Drawing.Size(29, 20);
        m_ImporterThread.Text = ReponseQueue.StartFilter(73842);
        m_ImporterThread.Click += PostMock;
        // 
        // parameterThread
        // 
        parameterThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        parameterThread.Enabled = false;
        parameterThread.Image = (System.Drawing.Image)Resources.FlushRepository();
        parameterThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        parameterThread.Name = ReponseQueue.StartFilter(73856);
        parameterThread.Size = new System.Drawing.Size(29, 20);
        parameterThread.Text = ReponseQueue.StartFilter(73900);
        parameterThread.Click += SortMock;
        // 
        // m_MessageThread
        // 
        m_MessageThread.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        m_MessageThread.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73914));
        m_MessageThread.ImageTransparentColor = System.Drawing.Color.Magenta;
        m_MessageThread.Name = ReponseQueue.StartFilter(73986);
        m_MessageThread.Size = new System.Drawing.Size(23, 20);
        m_MessageThread.Text = ReponseQueue.StartFilter(73986);
        // This button is hidden, so its window is not reachable from the toolbar.
        m_MessageThread.Visible = false;
        m_MessageThread.Click += ValidateMock;
        // 
        // _ExporterThread
        // 
        _ExporterThread.WorkerReportsProgress = true;
        _ExporterThread.WorkerSupportsCancellation = true;
        _ExporterThread.DoWork += InstantiateMock;
        _ExporterThread.ProgressChanged += RegisterMock;
        _ExporterThread.RunWorkerCompleted += CalculateMock;
        // 
        // dispatcherThread
        // 
        dispatcherThread.WorkerReportsProgress = true;
        dispatcherThread.WorkerSupportsCancellation = true;
        // 
        // m_PredicateThread
        // 
        m_PredicateThread.BackColor = System.Drawing.SystemColors.Window;
        m_PredicateThread.Controls.Add(m_ContextThread);
        m_PredicateThread.Controls.Add(m_InstanceThread);
        m_PredicateThread.Controls.Add(_FieldThread);
        m_PredicateThread.Controls.Add(m_ReaderThread);
        m_PredicateThread.Controls.Add(m_ObjectThread);
        m_PredicateThread.Controls.Add(_IssuerThread);
        m_PredicateThread.Controls.Add(m_ResolverThread);
        m_PredicateThread.Controls.Add(bridgeThread);
        m_PredicateThread.Controls.Add(_WatcherThread);
        m_PredicateThread.Controls.Add(m_ProxyThread);
        m_PredicateThread.Dock = System.Windows.Forms.DockStyle.Fill;
        m_PredicateThread.Location = new System.Drawing.Point(0, 0);
        m_PredicateThread.Name = ReponseQueue.StartFilter(74046);
        m_PredicateThread.Size = new System.Drawing.Size(252, 164);
        m_PredicateThread.TabIndex = 13;
        // 
        // m_ContextThread
        // 
        m_ContextThread.Controls.Add(_ItemThread);
        m_ContextThread.Controls.Add(setterThread);
        m_ContextThread.Controls.Add(m_ProccesorThread);
        m_ContextThread.Location = new System.Drawing.Point(0, 50);
        m_ContextThread.Name = ReponseQueue.StartFilter(74062);
        m_ContextThread.Size = new System.Drawing.Size(260, 109);
        m_ContextThread.TabIndex = 7;
        // This panel starts hidden. InterruptMock shows it after a recorded find and QueryMock
        // hides it again.
        m_ContextThread.Visible = false;
        // 
        // _ItemThread
        // 
        _ItemThread.AutoSize = true;
        _ItemThread.Location = new System.Drawing.Point(106, 34);
        _ItemThread.Name = ReponseQueue.StartFilter(74092);
        _ItemThread.Size = new System.Drawing.Size(35, 13);
        _ItemThread.TabIndex = 2;
        _ItemThread.Text = ReponseQueue.StartFilter(63006);
        // 
        // setterThread
        // 
        setterThread.Location = new System.Drawing.Point(3, 3);
        setterThread.Name = ReponseQueue.StartFilter(74132);
        setterThread.Size = new System.Drawing.Size(100, 100);
        setterThread.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        setterThread.TabIndex = 1;
        setterThread.TabStop = false;
        // 
        // m_ProccesorThread
        // 
        m_ProccesorThread.AutoSize = true;
        m_ProccesorThread.Font = new System.Drawing.Font(ReponseQueue.StartFilter(74172), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        m_ProccesorThread.Location = new System.Drawing.Point(106, 3);
        m_ProccesorThread.Name = ReponseQueue.StartFilter(74216);
        m_ProccesorThread.Size = new System.Drawing.Size(162, 13);
        m_ProccesorThread.TabIndex = 0;
        m_ProccesorThread.Text = ReponseQueue.StartFilter(74254);
        // 
        // m_InstanceThread
        // 
        m_InstanceThread.AutoSize = true;
        m_InstanceThread.Location = new System.Drawing.Point(3, 50);
        m_InstanceThread.Name = ReponseQueue.StartFilter(74322);
        m_InstanceThread.Size = new System.Drawing.Size(147, 13);
        m_InstanceThread.TabIndex = 6;
        m_InstanceThread.Text = ReponseQueue.StartFilter(74374);
        // Shares its location with bridgeThread. AddMock and SetMock keep exactly one of the two
        // visible.
        m_InstanceThread.Visible = false;
        // 
        // _FieldThread
        // 
        _FieldThread.Enabled = false;
        _FieldThread.ForeColor = System.Drawing.Color.HotPink;
        _FieldThread.Location = new System.Drawing.Point(85, 27);
        _FieldThread.Name = ReponseQueue.StartFilter(74434);
        _FieldThread.Size = new System.Drawing.Size(40, 20);
        _FieldThread.TabIndex = 5;
        _FieldThread.TabStop = false;
        _FieldThread.Text = ReponseQueue.StartFilter(74456);
        _FieldThread.UseVisualStyleBackColor = true;
        _FieldThread.Click += FillMock;
        // 
        // m_ReaderThread
        // 
        m_ReaderThread.RevertMock(true);
        m_ReaderThread.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            m_ObserverThread,
            m_PoolThread
        });
        m_ReaderThread.Location = new System.Drawing.Point(0, 0);
        m_ReaderThread.Name = ReponseQueue.StartFilter(74466);
        m_ReaderThread.Size = new System.Drawing.Size(252, 24);
        m_ReaderThread.TabIndex = 0;
        m_ReaderThread.Text = ReponseQueue.StartFilter(74466);
        // 
        // m_ObserverThread
        // 
        m_ObserverThread.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            m_RefThread,
            _SchemaThread,
            _AlgoThread,
            m_ValueThread,
            m_RegistryThread,
            _ModelThread,
            _FactoryThread
        });
        m_ObserverThread.Name = ReponseQueue.StartFilter(74490);
        m_ObserverThread.Size = new System.Drawing.Size(37, 20);
        m_ObserverThread.Text = ReponseQueue.StartFilter(74536);
        // 
        // m_RefThread
        // 
        m_RefThread.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            _AttrThread,
            eventThread,
            m_CodeThread,
            _ComposerThread
        });
        m_RefThread.Name = ReponseQueue.StartFilter(74548);
        m_RefThread.Size = new System.Drawing.Size(117, 22);
        m_RefThread.Text = ReponseQueue.StartFilter(74598);
        // 
        // _AttrThread
        // 
        _AttrThread.Name = ReponseQueue.StartFilter(74614);
        _AttrThread.Size = new System.Drawing.Size(231, 22);
        _AttrThread.Text = ReponseQueue.StartFilter(74678);
        _AttrThread.Click += LogoutMock;
        // 
        // eventThread
        // 
        eventThread.Name = ReponseQueue.StartFilter(74726);
        eventThread.Size = new System.Drawing.Size(231, 22);
        eventThread.Text = ReponseQueue.StartFilter(74804);
        eventThread.Click += CheckMock;
        // 
        // m_CodeThread
        // 
        m_CodeThread.Name = ReponseQueue.StartFilter(74866);
        m_CodeThread.Size = new System.Drawing.Size(228, 6);
        // 
        // _ComposerThread
        // 
        _ComposerThread.Name = ReponseQueue.StartFilter(74908);
        _ComposerThread.Size = new System.Drawing.Size(231, 22);
        _ComposerThread.Text = ReponseQueue.StartFilter(74982);
        _ComposerThread.Click += CalcMock;
        // 
        // _SchemaThread
        // 
        _SchemaThread.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            m_PublisherThread,
            m_ClientThread,
            accountThread,
            m_RulesThread
        });
        _SchemaThread.Name = ReponseQueue.StartFilter(75028);
        _SchemaThread.Size = new System.Drawing.Size(117, 22);
        _SchemaThread.Text = ReponseQueue.StartFilter(75078);
        // 
        // m_PublisherThread
        // 
        m_PublisherThread.Name = ReponseQueue.StartFilter(75094);
        m_PublisherThread.Size = new System.Drawing.Size(195, 22);
        m_PublisherThread.Text = ReponseQueue.StartFilter(75162);
        m_PublisherThread.Click += CallMock;
        // 
        // m_ClientThread
        // 
        m_ClientThread.Name = ReponseQueue.StartFilter(75192);
        m_ClientThread.Size = new System.Drawing.Size(195, 22);
        m_ClientThread.Text = ReponseQueue.StartFilter(75266);
        m_ClientThread.Click += CollectMock;
        // 
        // accountThread
        // 
        accountThread.Name = ReponseQueue.StartFilter(75312);
        accountThread.Size = new System.Drawing.Size(192, 6);
        // 
        // m_RulesThread
        // 
        m_RulesThread.Name = ReponseQueue.StartFilter(75354);
        m_RulesThread.Size = new System.Drawing.Size(195, 22);
        m_RulesThread.Text = ReponseQueue.StartFilter(75428);
        m_RulesThread.Click += StartMock;
        // 
        // _AlgoThread
        // 
        _AlgoThread.Name = ReponseQueue.StartFilter(75474);
        _AlgoThread.Size = new System.Drawing.Size(114, 6);
        // 
        // m_ValueThread
        // 
        m_ValueThread.Name = ReponseQueue.StartFilter(75514);
        m_ValueThread.Size = new System.Drawing.Size(117, 22);
        m_ValueThread.Text = ReponseQueue.StartFilter(75568);
        m_ValueThread.Click += TestMock;
        // 
        // m_RegistryThread
        // 
        m_RegistryThread.Name = ReponseQueue.StartFilter(75588);
        m_RegistryThread.Size = new System.Drawing.Size(114, 6);
        // 
        // _ModelThread
        // 
        _ModelThread.Name = ReponseQueue.StartFilter(75628);
        _ModelThread.Size = new System.Drawing.Size(117, 22);
        _ModelThread.Text = ReponseQueue.StartFilter(75678);
        _ModelThread.Click += ViewMock;
        // 
        // _FactoryThread
        // 
        _FactoryThread.Name = ReponseQueue.StartFilter(75696);
        _FactoryThread.Size = new System.Drawing.Size(117, 22);
        _FactoryThread.Text = ReponseQueue.StartFilter(75742);
        _FactoryThread.Click += ExcludeMock;
        // 
        // m_PoolThread
        // 
        m_PoolThread.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            m_ExpressionThread
        });
        m_PoolThread.Name = ReponseQueue.StartFilter(75754);
        m_PoolThread.Size = new System.Drawing.Size(44, 20);
        m_PoolThread.Text = ReponseQueue.StartFilter(75800);
        // 
        // m_ExpressionThread
        // 
        m_ExpressionThread.Name = ReponseQueue.StartFilter(75812);
        m_ExpressionThread.Size = new System.Drawing.Size(107, 22);
        m_ExpressionThread.Text = ReponseQueue.StartFilter(75860);
        m_ExpressionThread.Click += DestroyMock;
        // 
        // m_ObjectThread
        // 
        m_ObjectThread.Enabled = false;
        m_ObjectThread.Location = new System.Drawing.Point(126, 27);
        m_ObjectThread.Name = ReponseQueue.StartFilter(75874);
        m_ObjectThread.Size = new System.Drawing.Size(40, 20);
        m_ObjectThread.TabIndex = 4;
        m_ObjectThread.Text = ReponseQueue.StartFilter(75898);
        m_ObjectThread.UseVisualStyleBackColor = true;
        m_ObjectThread.Click += PublishMock;
        // 
        // _IssuerThread
        // 
        _IssuerThread.Enabled = false;
        _IssuerThread.ForeColor = System.Drawing.Color.ForestGreen;
        _IssuerThread.Location = new System.Drawing.Point(3, 27);
        _IssuerThread.Name = ReponseQueue.StartFilter(75908);
        _IssuerThread.Size = new System.Drawing.Size(40, 20);
        _IssuerThread.TabIndex = 0;
        _IssuerThread.TabStop = false;
        _IssuerThread.Text = ReponseQueue.StartFilter(75930);
        _IssuerThread.UseVisualStyleBackColor = true;
        _IssuerThread.Click += CompareMock;
        // 
        // m_ResolverThread
        // 
        m_ResolverThread.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        m_ResolverThread.Enabled = false;
        m_ResolverThread.Location = new System.Drawing.Point(204, 27);
        m_ResolverThread.Name = ReponseQueue.StartFilter(75940);
        m_ResolverThread.Size = new System.Drawing.Size(45, 20);
        m_ResolverThread.TabIndex = 1;
        m_ResolverThread.Text = ReponseQueue.StartFilter(75964);
        m_ResolverThread.UseVisualStyleBackColor = true;
        m_ResolverThread.Click += ListMock;
        // 
        // bridgeThread
        // 
        bridgeThread.AutoSize = true;
        bridgeThread.Location = new System.Drawing.Point(3, 50);
        bridgeThread.Name = ReponseQueue.StartFilter(64726);
        bridgeThread.Size = new System.Drawing.Size(181, 13);
        bridgeThread.TabIndex = 3;
        bridgeThread.Text = ReponseQueue.StartFilter(75976);
        // 
        // _WatcherThread
        // 
        _WatcherThread.Location = new System.Drawing.Point(167, 27);
        _WatcherThread.Name = ReponseQueue.StartFilter(76052);
        _WatcherThread.Size = new System.Drawing.Size(40, 20);
        _WatcherThread.TabIndex = 0;
        _WatcherThread.TabStop = false;
        _WatcherThread.Text = ReponseQueue.StartFilter(76076);
        _WatcherThread.UseVisualStyleBackColor = true;
        _WatcherThread.Click += DefineMock;
        // 
        // m_ProxyThread
        // 
        m_ProxyThread.Enabled = false;
        m_ProxyThread.ForeColor = System.Drawing.Color.DodgerBlue;
        m_ProxyThread.Location = new System.Drawing.Point(44, 27);
        m_ProxyThread.Name = ReponseQueue.StartFilter(76086);
        m_ProxyThread.Size = new System.Drawing.Size(40, 20);
        m_ProxyThread.TabIndex = 0;
        m_ProxyThread.TabStop = false;
        m_ProxyThread.Text = ReponseQueue.StartFilter(76108);
        m_ProxyThread.UseVisualStyleBackColor = true;
        m_ProxyThread.Click += ConnectMock;
        // 
        // _BaseThread
        // 
        _BaseThread.Tick += VerifyMock;
        // 
        // m_ConsumerThread
        // 
        m_ConsumerThread.WorkerReportsProgress = true;
        m_ConsumerThread.WorkerSupportsCancellation = true;
        m_ConsumerThread.DoWork += RunMock;
        m_ConsumerThread.ProgressChanged += SetupMock;
        m_ConsumerThread.RunWorkerCompleted += EnableMock;
        // 
        // FacadeThread
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(284, 186);
        Controls.Add(m_PredicateThread);
        Controls.Add(m_SystemThread);
        Controls.Add(_StateThread);
        Icon = (System.Drawing.Icon)resources.GetObject(ReponseQueue.StartFilter(56850));
        MainMenuStrip = m_ReaderThread;
        Name = ReponseQueue.StartFilter(72284);
        Text = ReponseQueue.StartFilter(76118);
        // FindMock is the close gate and ReflectMock restores positions on load. Both rely on the
        // controls above being fully built.
        FormClosing += FindMock;
        Load += ReflectMock;
        _StateThread.ResumeLayout(false);
        _StateThread.PerformLayout();
        m_SystemThread.ResumeLayout(false);
        m_SystemThread.PerformLayout();
        m_PredicateThread.ResumeLayout(false);
        m_PredicateThread.PerformLayout();
        m_ContextThread.ResumeLayout(false);
        m_ContextThread.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)setterThread).EndInit();
        m_ReaderThread.ResumeLayout(false);
        m_ReaderThread.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
