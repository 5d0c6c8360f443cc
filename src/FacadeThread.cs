/*
 * Runs the main logbook window: it builds its controls, opens the finds database and run sessions,
 * creates the child windows, and starts a background startup load whose completion is what lets
 * the window close. A capture request passes from CaptureFind to CaptureAndRecord, which
 * classifies a screen capture through ValHelper.ReadClaim and, for result code 0, hands it to
 * RecordFind to store and display. RecordOreDrop, RecordEnmDrop and RecordTreDrop store drop
 * records in the same database, and each starts a run session first when none is active. The
 * public entry points re-post themselves to the UI thread with BeginInvoke, while RecordFind uses
 * Invoke because its caller needs the returned value. Shared state lives in the static members of
 * PredicateCandidate and ClientCandidate.
 */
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
/// FacadeThread_FormClosing.
/// </summary>
internal class FacadeThread : Form{
    /// <summary>
    /// Child windows are created once in the constructor and kept for the life of the form. The
    /// toolbar and menu handlers show or hide them, FacadeThread_Load applies stored positions to
    /// them, and FacadeThread_FormClosing reads their positions back through
    /// ClientCandidate.mainWindow, which is why these fields are internal rather than private.
    /// </summary>
    internal WrapperHelper mapWindow;
    internal FieldCandidate runsWindow;
    internal ServiceThread filtersWindow;
    internal AnnotationHelper periodicTableWindow;
    internal RuleParser statsWindow;
    internal GlobalCandidate settingsWindow;
    internal ComparatorHelper logWindow;
    internal PropertyParser storeWindow;
    internal ProductAttribute toolsWindow;
    /// <summary>
    /// Holds the items-left count from the first startup progress report that carries a non-zero
    /// count, and later reports are measured against it. It starts at 0, so if the first report
    /// says 200 items are left, 200 becomes the total, and a later report of 150 left displays 50
    /// of 200.
    /// </summary>
    private int startupItemTotal;
    /// <summary>
    /// Set only when the startup worker has completed. Until it is set, FacadeThread_FormClosing cancels every
    /// close request, so the form is never torn down while that worker is still running.
    /// </summary>
    private bool startupLoadDone;
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.StatusStrip statusStrip;
    private System.Windows.Forms.ToolStripStatusLabel countsStatusLabel;
    private AuthenticationThread windowsToolStrip;
    private System.Windows.Forms.ToolStripButton mapButton;
    private System.Windows.Forms.ToolStripButton filtersButton;
    /// <summary>
    /// Runs DownloadTestfields off the UI thread. InitializeComponent turns on progress reporting
    /// and cancellation for it, and its ProgressChanged handler expects the number of items left as
    /// an int in UserState.
    /// </summary>
    private System.ComponentModel.BackgroundWorker startupWorker;
    private System.Windows.Forms.ToolStripProgressBar workerProgressBar;
    private System.Windows.Forms.ToolStripButton toolsButton;
    private System.Windows.Forms.ToolStripStatusLabel positionStatusLabel;
    private System.ComponentModel.BackgroundWorker spareWorker;
    private System.Windows.Forms.Panel mainPanel;
    private System.Windows.Forms.Label messageLabel;
    private CreatorThread menuStrip;
    private System.Windows.Forms.ToolStripButton runsButton;
    private System.Windows.Forms.ToolStripButton statsButton;
    private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
    private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
    private System.Windows.Forms.ToolStripMenuItem importMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportMenuItem;
    private System.Windows.Forms.ToolStripSeparator settingsSeparator;
    private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
    private System.Windows.Forms.ToolStripSeparator logOutSeparator;
    private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
    private System.Windows.Forms.ToolStripMenuItem logOutMenuItem;
    private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
    private System.Windows.Forms.Button captureButton;
    private System.Windows.Forms.Button sessionTimeButton;
    private System.Windows.Forms.Button enmButton;
    private System.Windows.Forms.Button oreButton;
    /// <summary>
    /// Besides scheduling retries, this timer's Enabled state is the flag that
    /// FacadeThread_FormClosing tests. It is started on the first close attempt, and each Tick
    /// after that calls Close again until the close is let through.
    /// </summary>
    private System.Windows.Forms.Timer closeTimer;
    private System.Windows.Forms.ToolStripMenuItem importFindsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem resetNodesMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportFindsMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportFindsWithExtrasMenuItem;
    private System.Windows.Forms.OpenFileDialog openFileDialog;
    private System.Windows.Forms.SaveFileDialog saveFileDialog;
    /// <summary>
    /// Runs ImportClaims off the UI thread. Its argument is a string made of a one-character flag
    /// followed by the file path, as described on ImportWorker_DoWork.
    /// </summary>
    private System.ComponentModel.BackgroundWorker importWorker;
    private System.Windows.Forms.ToolStripSeparator importSqlSeparator;
    private System.Windows.Forms.ToolStripMenuItem importSqlMenuItem;
    private System.Windows.Forms.ToolStripSeparator exportSqlSeparator;
    private System.Windows.Forms.ToolStripMenuItem exportSqlMenuItem;
    private System.Windows.Forms.Timer spareTimer;
    /// <summary>
    /// Its Click event is wired to PublishMock. RefreshStatus enables it together with the ore,
    /// enemy, treasure and capture buttons.
    /// </summary>
    private System.Windows.Forms.Button m_ObjectThread;
    private System.Windows.Forms.Button treButton;
    private System.Windows.Forms.ToolStripStatusLabel mapStatusLabel;
    private System.Windows.Forms.Label progressLabel;
    private System.Windows.Forms.ToolStripButton storeButton;
    /// <summary>
    /// Result panel holding the name label, the details label and the picture box that RecordFind
    /// fills for a recorded find.
    /// </summary>
    private System.Windows.Forms.Panel findPanel;
    private System.Windows.Forms.Label findDetailsLabel;
    private System.Windows.Forms.PictureBox findPictureBox;
    private System.Windows.Forms.Label findNameLabel;
    private System.Windows.Forms.ToolStripButton periodicTableButton;

    /// <summary>
    /// These delegate types re-queue a method on the UI thread. Each signature must match the
    /// method passed to it. RecordFindInvoker returns bool so that RecordFind can get its result
    /// back through a synchronous Invoke.
    /// </summary>
    private delegate void ProgressChangedInvoker(object sender, ProgressChangedEventArgs e);
    private delegate void ActionInvoker();
    private delegate bool RecordFindInvoker(Page claimDeed);
    private delegate void EventArgsInvoker(object sender, EventArgs e);

    /// <summary>
    /// The order of the steps matters. The controls must exist before handlers can touch them. The
    /// handlers are registered before the child windows exist, which is why ShowLogWindow checks
    /// logWindow for null.
    /// </summary>
    internal FacadeThread(){
        ConfigurationQueue.VerifyAdvisor();

        InitializeComponent();

        // The database is opened here, before RefreshStatus reads findsDatabase.regionNames and
        // before the startup worker calls DownloadTestfields on it.
        PredicateCandidate.findsDatabase.OpenDatabase();
        PredicateCandidate.runSessions.ReloadSession();
        PredicateCandidate.m_AlgoCandidate.SelectReg();

        // Both handlers check InvokeRequired, so bridgeCandidate may raise these events from any
        // thread. They are attached before the child windows exist and can therefore fire while
        // the constructor is still running.
        PredicateCandidate.bridgeCandidate.PositionChanged += OnPositionChanged;
        PredicateCandidate.bridgeCandidate.SubRangeChanged += OnSubRangeChanged;
        PredicateCandidate.poolCandidate.AddLogAddedHandler(ShowLogWindow);

        try{
            // A disabled close timer marks "no close in progress". FacadeThread_FormClosing relies on this to save
            // window positions only on the first close attempt.
            closeTimer.Enabled = false;

            logWindow = new ComparatorHelper();
            runsWindow = new FieldCandidate();
            filtersWindow = new ServiceThread();
            periodicTableWindow = new AnnotationHelper();
            statsWindow = new RuleParser();
            settingsWindow = new GlobalCandidate();
            storeWindow = new PropertyParser();
            toolsWindow = new ProductAttribute();
            mapWindow = new WrapperHelper();
            // This first refresh fills mapStatusLabel. If GetSubRange() is already non-zero at
            // this point, it also enables the action buttons.
            RefreshStatus();
            // The toolbar buttons start disabled in InitializeComponent. They are enabled only here, after
            // the windows they toggle have been created, because clicking one earlier would
            // dereference a null form.
            mapButton.Enabled = true;
            filtersButton.Enabled = true;
            toolsButton.Enabled = true;
            runsButton.Enabled = true;
            statsButton.Enabled = true;
            storeButton.Enabled = true;
            // Starts the startup load on the worker thread. Its completion sets startupLoadDone,
            // and that is what allows the form to close.
            startupWorker.RunWorkerAsync();

            // A positive reward shows a Yes/No/Cancel prompt while the startup worker is already
            // running. Yes calls CustomizeAttribute(true) and No calls CustomizeAttribute(false),
            // and either one shows a message if the call returns false. Cancel, or a reward of 0
            // or less, does nothing.
            int reward = QueueHelper.GetBetaPeriodPointReward();
            if (reward > 0){
                var res = MessageBox.Show(ReponseQueue.StartFilter(67768) + reward + ReponseQueue.StartFilter(68254), ReponseQueue.StartFilter(68610), MessageBoxButtons.YesNoCancel);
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

            // startupComplete is set only when every step above ran without throwing. An exception
            // jumps to the catch and skips this assignment.
            PredicateCandidate.poolCandidate.startupComplete = true;
        }
        catch (Exception ex){
            // Any failure is logged with code 100 and the constructor returns normally. Steps
            // after the failing one are skipped, so buttons enabled later in the block can stay
            // disabled.
            PredicateCandidate.LogError(100, ex);
        }
    }

    /// <summary>
    /// When called off the UI thread, it re-posts itself with the same arguments and returns, so
    /// positionStatusLabel is written only on the UI thread. The label shows X and Y with a fixed
    /// separator between them.
    /// </summary>
    private void OnPositionChanged(object sender, EventArgs e){
        if (InvokeRequired){
            BeginInvoke(new EventArgsInvoker(OnPositionChanged), sender, e);
            return;
        }

        positionStatusLabel.Text = PredicateCandidate.bridgeCandidate.GetPositionX() + ReponseQueue.StartFilter(16392) + PredicateCandidate.bridgeCandidate.GetPositionY();
    }

    /// <summary>
    /// Marshals the same way as OnPositionChanged, then rebuilds the status through RefreshStatus,
    /// which may also enable the action buttons the first time a non-zero sub-range appears.
    /// </summary>
    private void OnSubRangeChanged(object sender, EventArgs e){
        if (InvokeRequired){
            BeginInvoke(new EventArgsInvoker(OnSubRangeChanged), sender, e);
            return;
        }

        RefreshStatus();
    }

    /// <summary>
    /// Enables the action buttons once, when GetSubRange() first becomes non-zero.
    /// captureButton.Enabled is the "already done" marker, so later calls skip this block and
    /// rebuild only the status text.
    /// </summary>
    private void RefreshStatus(){
        if (PredicateCandidate.bridgeCandidate.GetSubRange() != 0 && !captureButton.Enabled){
            oreButton.Enabled = true;
            enmButton.Enabled = true;
            treButton.Enabled = true;
            captureButton.Enabled = true;
            m_ObjectThread.Enabled = true;
            // Each hot-key fragment is added only when GetHotKeysOn() is true and is empty
            // otherwise. The ore and enemy keys go into the first fragment and the capture key
            // into the second.
            messageLabel.Text = ReponseQueue.StartFilter(69224) + (PredicateCandidate.keyBindings.GetHotKeysOn()
                       ? ReponseQueue.StartFilter(62944) + PredicateCandidate.keyBindings.GetOreDropKey() + ReponseQueue.StartFilter(152) + PredicateCandidate.keyBindings.GetEnemyDropKey() + ReponseQueue.StartFilter(19938)
                       : "") + ReponseQueue.StartFilter(69256) + (PredicateCandidate.keyBindings.GetHotKeysOn() ? ReponseQueue.StartFilter(62944) + PredicateCandidate.keyBindings.GetCaptureKey() + ReponseQueue.StartFilter(19938) : "") + ReponseQueue.StartFilter(69366);
        }

        // GetSubRange() is used directly as an index into regionNames. Every value it can return,
        // including 0, must therefore be a valid index.
        mapStatusLabel.Text = ReponseQueue.StartFilter(56918) + PredicateCandidate.findsDatabase.regionNames[PredicateCandidate.bridgeCandidate.GetSubRange()] + ReponseQueue.StartFilter(62962);
    }

    /// <summary>
    /// Shows the log window on request. The null check covers callbacks that arrive before the
    /// constructor has created it.
    /// </summary>
    private void ShowLogWindow(object sender, EventArgs e){
        if (InvokeRequired){
            BeginInvoke(new EventArgsInvoker(ShowLogWindow), sender, e);
            return;
        }

        if (logWindow != null && !logWindow.Visible){
            // Invalidate followed by Update makes the window repaint at once after Show instead of
            // waiting for the message loop. The toolbar toggles use the same pattern.
            logWindow.Show();
            logWindow.Invalidate();
            logWindow.Update();
        }
    }

    /// <summary>
    /// Runs when the form first loads, after the constructor has created the child windows. The
    /// main window's stored position is applied first, the form is made visible, and then each
    /// child window gets the position stored for it.
    /// </summary>
    private void FacadeThread_Load(object sender, EventArgs e){
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Main, this);
        Visible = true;
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Map, mapWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Filters, filtersWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Tools, toolsWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Runs, runsWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Stats, statsWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Store, storeWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_Settings, settingsWindow);
        PredicateCandidate.preferences.ApplyWindowPosition(PredicateCandidate.preferences.Window_Position_PeriodicTable, periodicTableWindow);
    }

    /// <summary>
    /// Switches the panel into progress mode by showing the bar and the count label and hiding the
    /// result label. HideProgress is the exact reverse, and each must undo what the other sets.
    /// </summary>
    private void ShowProgress(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(ShowProgress));
            return;
        }

        // Called from worker threads as well. The InvokeRequired check re-posts it, so the three
        // controls are changed only on the UI thread.
        workerProgressBar.Visible = true;
        messageLabel.Visible = false;
        progressLabel.Visible = true;
    }

    private void HideProgress(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(HideProgress));
            return;
        }

        messageLabel.Visible = true;
        progressLabel.Visible = false;
        workerProgressBar.Visible = false;
    }

    /// <summary>
    /// Runs on the startup worker's thread. It touches the UI only through ShowProgress, which marshals.
    /// The worker object is passed along so the load can report progress and see cancellation.
    /// </summary>
    private void StartupWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e){
        ShowProgress();
        // DownloadTestfields receives the worker itself so it can call ReportProgress and read
        // CancellationPending. Cancellation takes effect only if that method checks the flag.
        PredicateCandidate.findsDatabase.DownloadTestfields(startupWorker);
    }

    /// <summary>
    /// BackgroundWorker raises ProgressChanged through the context that started it, which is the UI
    /// thread here. The InvokeRequired check still covers any other thread.
    /// </summary>
    private void StartupWorker_ProgressChanged(object sender, ProgressChangedEventArgs e){
        if (InvokeRequired){
            BeginInvoke(new ProgressChangedInvoker(StartupWorker_ProgressChanged), sender, e);
            return;
        }

        // ProgressPercentage must lie within the bar's Minimum to Maximum range, 0 to 100 unless
        // changed, or setting Value throws.
        workerProgressBar.Value = e.ProgressPercentage;
        // UserState must be a boxed int. A null or any other type makes this cast throw.
        int itemsLeft = (int)e.UserState;
        if (startupItemTotal == 0)
            startupItemTotal = itemsLeft;


        // The label shows how many items are done out of the total. For example, with a total of
        // 200 and 120 left, it shows 80 and 200 between its fixed text parts.
        progressLabel.Text = ReponseQueue.StartFilter(69464) + (startupItemTotal - itemsLeft) + ReponseQueue.StartFilter(69528) + startupItemTotal + ReponseQueue.StartFilter(69540);
    }

    private void StartupWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e){
        // On a normal finish, the progress view is swapped back to the message label and the
        // counts label is refreshed. Any exception from those two steps is logged with code 150
        // and does not stop the flag below from being set.
        if (!e.Cancelled){
            try{
                HideProgress();
                countsStatusLabel.Text = PredicateCandidate.findsDatabase.CountClaimsAndTestfields();
            }
            catch (Exception ex){
                PredicateCandidate.LogError(150, ex);
            }
        }

        // This is set whether or not the worker was cancelled, so that the pending close in
        // FacadeThread_FormClosing is no longer refused.
        startupLoadDone = true;
        // A cancelled run means FacadeThread_FormClosing cancelled it during shutdown. The close is therefore
        // repeated here through the form reference held by ClientCandidate.
        if (e.Cancelled)
            ClientCandidate.mainWindow.Close();
    }

    /// <summary>
    /// The argument is built by ImportFindsMenuItem_Click. Its first character is a one-character flag and the
    /// rest is the file path. The flag is compared with the same string used there, so both sides
    /// must stay in step. An empty or null argument throws here.
    /// </summary>
    private void ImportWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e){
        ShowProgress();
        // For an argument made of a flag character followed by a file path, Substring(1) gives
        // just the path. The flag character is read separately on the next line.
        string path = ((string)e.Argument).Substring(1);
        // yesChosen is true only when the first character matches the string that
        // ImportFindsMenuItem_Click prefixes after a Yes answer. Any other first character counts
        // as No.
        bool yesChosen = ((string)e.Argument).Substring(0, 1) == ReponseQueue.StartFilter(158);
        PredicateCandidate.findsDatabase.ImportClaims(importWorker, path, yesChosen);
    }

    /// <summary>
    /// Import progress. This shows only the percentage, unlike StartupWorker_ProgressChanged, which shows item
    /// counts.
    /// </summary>
    private void ImportWorker_ProgressChanged(object sender, ProgressChangedEventArgs e){
        if (InvokeRequired){
            BeginInvoke(new ProgressChangedInvoker(ImportWorker_ProgressChanged), sender, e);
            return;
        }

        workerProgressBar.Value = e.ProgressPercentage;
        // The percentage is written both to the bar and between the two fixed parts of
        // progressLabel.
        progressLabel.Text = ReponseQueue.StartFilter(69568) + e.ProgressPercentage + ReponseQueue.StartFilter(69604);
    }

    /// <summary>
    /// Unlike StartupWorker_RunWorkerCompleted, this does not set startupLoadDone, so a finished import never unblocks
    /// closing.
    /// </summary>
    private void ImportWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e){
        // A cancelled import leaves the progress view showing and the counts unchanged. Only a
        // normal finish restores the message label and recounts. Failures here are logged with
        // code 140.
        if (!e.Cancelled){
            try{
                HideProgress();
                countsStatusLabel.Text = PredicateCandidate.findsDatabase.CountClaimsAndTestfields();
            }
            catch (Exception ex){
                PredicateCandidate.LogError(140, ex);
            }
        }
    }

    /// <summary>
    /// Captures the screen and classifies it. resultCode selects the outcome: 0 tries to record a
    /// find, 2 to 6 save the capture to the error folder under year, month and day subfolders, 7
    /// warns, 8 is the code that RecordFind assigns when it returns -1, and anything else falls
    /// to default. Each failure outcome is spoken only when the matching voice option is on.
    /// </summary>
    private void CaptureAndRecord(){
        try{
            // The game window is captured first. ReadClaim then returns the Page whose resultCode,
            // claimPosition and other fields drive the branches below, and that returned Page
            // replaces the local capture.
            Page capture = new Page{
                claimImage = RequestThread.CaptureGameWindow()
            };

            capture = ValHelper.ReadClaim(capture);

            // The result panel is hidden before each new capture. RecordFind shows it again
            // only when a find was recorded, so a stale result never stays on screen.
            findPanel.Visible = false;
            switch (capture.resultCode){
                case 0:
                {
                    // Case 0 writes its own failure text only when the find was not recorded. On
                    // success, RecordFind has already filled the result panel. When it sets
                    // result code 8, that case's text is shown instead.
                    if (!RecordFind(capture)){
                        if (capture.resultCode == 8)
                            goto case 8;
                        messageLabel.Text = ReponseQueue.StartFilter(69640);
                        if (PredicateCandidate.preferences.Voice_Failure)
                            AdapterParser.Say(ReponseQueue.StartFilter(69640));
                    }
                }

                    break;
                // Result code 1 sets one text on the label and speaks a different text when
                // failure voice is on.
                case 1:
                    messageLabel.Text = ReponseQueue.StartFilter(69686);
                    if (PredicateCandidate.preferences.Voice_Failure)
                        AdapterParser.Say(ReponseQueue.StartFilter(69812));

                    break;
                case 2:
                case 3:
                case 4:
                case 5:
                case 6:
                    // The message includes the numeric result code, so codes 2 to 6 can be told
                    // apart on screen even though they share one branch.
                    messageLabel.Text = ReponseQueue.StartFilter(69932) + capture.resultCode + ReponseQueue.StartFilter(69988);
                    // The folder path is the configured error folder with trailing backslashes
                    // trimmed, followed by year, month and day segments taken from UTC time. The
                    // file name is the user id and a UTC timestamp joined by a fixed separator.
                    RequestThread.SavePng(PredicateCandidate.preferences.Image_ErrorFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                            DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152)), PredicateCandidate.bridgeCandidate.GetUserId() + ReponseQueue.StartFilter(70160) +
                                            DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166)), capture.claimImage);
                    if (PredicateCandidate.preferences.Voice_Failure)
                        AdapterParser.Say(ReponseQueue.StartFilter(70186));

                    break;
                case 7:
                {
                    SystemSounds.Beep.Play();
                    // The value shown is 5 times the largest of the three values from
                    // GetOreRadius, GetEnemyRadius and GetTreasureRadius. For example, with 3, 7 and 4
                    // the text shows 35.
                    messageLabel.Text = ReponseQueue.StartFilter(70232) + (5d * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.GetOreRadius(), PredicateCandidate.bridgeCandidate.GetEnemyRadius()), PredicateCandidate.bridgeCandidate.GetTreasureRadius())) + ReponseQueue.StartFilter(70438) + capture.claimPosition.X + ReponseQueue.StartFilter(45060) +
                                              capture.claimPosition.Y + ReponseQueue.StartFilter(70530) + PredicateCandidate.bridgeCandidate.GetPositionX() + ReponseQueue.StartFilter(45060) + PredicateCandidate.bridgeCandidate.GetPositionY() + ReponseQueue.StartFilter(70594);
                    // When warning voice is on, the spoken warning repeats the same
                    // five-times-largest-radius figure but leaves out the two positions.
                    if (PredicateCandidate.preferences.Voice_Warning)
                        AdapterParser.Say(ReponseQueue.StartFilter(70644) + (5d * Math.Max(Math.Max(PredicateCandidate.bridgeCandidate.GetOreRadius(), PredicateCandidate.bridgeCandidate.GetEnemyRadius()), PredicateCandidate.bridgeCandidate.GetTreasureRadius())) +
                                                        ReponseQueue.StartFilter(70848));
                }

                    break;
                case 8:
                    messageLabel.Text = ReponseQueue.StartFilter(70942);
                    if (PredicateCandidate.preferences.Voice_Failure)
                        AdapterParser.Say(ReponseQueue.StartFilter(71146));

                    break;
                default:
                    messageLabel.Text = ReponseQueue.StartFilter(71348);
                    if (PredicateCandidate.preferences.Voice_Failure)
                        AdapterParser.Say(ReponseQueue.StartFilter(71450));

                    break;
            }

            // The form is repainted once after the switch so that the new message and the hidden
            // result panel show immediately.
            Invalidate();
            Refresh();
        }
        catch (Exception ex){
            // Failures in capture, ReadClaim, RecordFind or the file save are all logged with code
            // 102. Any label change made before the failure stays on screen.
            PredicateCandidate.LogError(102, ex);
        }
    }

    /// <summary>
    /// The next three methods record a value for dropKind 0, 1 and 2. Each takes its own value
    /// getter and its own cost table, indexed by the active tool set. Player_ActiveToolSet must be
    /// a valid index into that table.
    /// </summary>
    public void RecordOreDrop(){
        // Callable from any thread. Off the UI thread it re-posts itself with BeginInvoke and
        // returns at once, so the caller does not wait for the drop to be stored.
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(RecordOreDrop));
            return;
        }

        try{
            // Nothing is recorded while GetSubRange() is 0 or negative. The same test enables the
            // buttons in RefreshStatus and guards CaptureFind and GetMock.
            if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0){
                // When CurrentSessionId() is 0, a new entry is pushed first. The Template that follows
                // then reads the fresh CurrentSessionId() value into runSessionId, so the push must come before
                // the object is built.
                if (PredicateCandidate.runSessions.CurrentSessionId() == 0)
                    PredicateCandidate.runSessions.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                // dropKind 0 is stored together with the current position, the ore radius, the ore
                // cost for the active tool set and the session id read after any new session has
                // been started.
                Template drop = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.GetSubRange(),
                    dropKind = 0,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.GetPositionX(), PredicateCandidate.bridgeCandidate.GetPositionY()),
                    dropRadius = PredicateCandidate.bridgeCandidate.GetOreRadius(),
                    dropCost = PredicateCandidate.preferences.Player_OreCost[PredicateCandidate.preferences.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.runSessions.CurrentSessionId()
                };
                PredicateCandidate.findsDatabase.StoreDrop(drop);
            }
        }
        catch (Exception ex){
            // Errors, including an out-of-range Player_ActiveToolSet index into Player_OreCost,
            // are logged with code 170 and no drop is stored.
            PredicateCandidate.LogError(170, ex);
        }
    }

    /// <summary>
    /// Follows the same steps as RecordOreDrop with dropKind 1, GetEnemyRadius and Player_EnmCost.
    /// Failures are logged with code 171.
    /// </summary>
    public void RecordEnmDrop(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(RecordEnmDrop));
            return;
        }

        try{
            if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0){
                if (PredicateCandidate.runSessions.CurrentSessionId() == 0)
                    PredicateCandidate.runSessions.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                Template drop = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.GetSubRange(),
                    dropKind = 1,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.GetPositionX(), PredicateCandidate.bridgeCandidate.GetPositionY()),
                    dropRadius = PredicateCandidate.bridgeCandidate.GetEnemyRadius(),
                    dropCost = PredicateCandidate.preferences.Player_EnmCost[PredicateCandidate.preferences.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.runSessions.CurrentSessionId()
                };
                PredicateCandidate.findsDatabase.StoreDrop(drop);
            }
        }
        catch (Exception ex){
            PredicateCandidate.LogError(171, ex);
        }
    }

    /// <summary>
    /// Follows the same steps as RecordOreDrop with dropKind 2, GetTreasureRadius and
    /// Player_TreCost. Failures are logged with code 170, the same code RecordOreDrop uses.
    /// </summary>
    public void RecordTreDrop(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(RecordTreDrop));
            return;
        }

        try{
            if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0){
                if (PredicateCandidate.runSessions.CurrentSessionId() == 0)
                    PredicateCandidate.runSessions.StartSession(ReponseQueue.StartFilter(71550) + PredicateCandidate.poolCandidate.DisablePage().ToString(ReponseQueue.StartFilter(71568)));

                Template drop = new Template{
                    dropSubRange = PredicateCandidate.bridgeCandidate.GetSubRange(),
                    dropKind = 2,
                    dropPosition = new Point(PredicateCandidate.bridgeCandidate.GetPositionX(), PredicateCandidate.bridgeCandidate.GetPositionY()),
                    dropRadius = PredicateCandidate.bridgeCandidate.GetTreasureRadius(),
                    dropCost = PredicateCandidate.preferences.Player_TreCost[PredicateCandidate.preferences.Player_ActiveToolSet],
                    runSessionId = PredicateCandidate.runSessions.CurrentSessionId()
                };
                PredicateCandidate.findsDatabase.StoreDrop(drop);
            }
        }
        catch (Exception ex){
            PredicateCandidate.LogError(170, ex);
        }
    }

    /// <summary>
    /// Asks for confirmation in a message box shown with the ServiceNotification option. Only OK
    /// passes the current session id to CustomizeReg, and that id is 0 when no session has been
    /// started.
    /// </summary>
    public void UpdateSessionTime(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(UpdateSessionTime));
            return;
        }

        try{
            if (MessageBox.Show(ReponseQueue.StartFilter(71600), ReponseQueue.StartFilter(71820), MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification) == DialogResult.OK)
                PredicateCandidate.findsDatabase.CustomizeReg(PredicateCandidate.runSessions.CurrentSessionId());
        }
        catch (Exception ex){
            PredicateCandidate.LogError(172, ex);
        }
    }

    /// <summary>
    /// Marshals like RecordOreDrop and then runs CaptureAndRecord only for a positive sub-range.
    /// CaptureButton_Click tests the same condition before calling here, so a button click is
    /// checked twice.
    /// </summary>
    public void CaptureFind(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(CaptureFind));
            return;
        }

        if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0)
            CaptureAndRecord();
    }

    /// <summary>
    /// For a positive sub-range, this calls UpdateClaimsAtPosition with false on the UI thread. A
    /// sub-range of 0 or less does nothing.
    /// </summary>
    public void GetMock(){
        if (InvokeRequired){
            BeginInvoke(new ActionInvoker(GetMock));
            return;
        }

        if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0)
            PredicateCandidate.findsDatabase.UpdateClaimsAtPosition(false);
    }

    /// <summary>
    /// Stores a classified find and, on success, fills the result panel, updates the depth
    /// extremes, saves the image and optionally speaks a summary. It returns true only when
    /// StoreClaim returns a positive id.
    /// </summary>
    internal bool RecordFind(Page find){
        if (InvokeRequired){
            // This branch uses a synchronous Invoke because the caller needs the bool. If the form
            // is already disposed, Invoke throws ObjectDisposedException, which is logged through
            // LogoutIterator, and the method returns false.
            bool recorded = false;
            try{
                recorded = (bool)Invoke(new RecordFindInvoker(RecordFind), find);
            }
            catch (ObjectDisposedException ex){
                PredicateCandidate.LogoutIterator(ReponseQueue.StartFilter(71842), ex);
            }

            return recorded;
        }

        // StoreClaim returns a positive value when the find was stored and -1 for the case that maps
        // to result code 8. Any other value of 0 or less is a plain failure.
        long findId = PredicateCandidate.findsDatabase.StoreClaim(find);
        // For a positive id, a sound plays and every display, preference and file step below runs.
        // The value -1 only marks the find, and any other value of 0 or less changes nothing.
        if (findId > 0){
            SystemSounds.Asterisk.Play();
            // The score stays -1, which means unavailable, when there is no request or its
            // dropRadius is 0. That guard also prevents a division by zero. Otherwise the score is
            // (distance / dropRadius)² × 100. For example, a distance of 10 with dropRadius 20 gives
            // 25.
            double score = -1;
            if (find.matchedDrop != null && find.matchedDrop.dropRadius != 0)
                score = Math.Pow(Math.Sqrt(Math.Pow(find.claimPosition.X - find.matchedDrop.dropPosition.X, 2) + Math.Pow(find.claimPosition.Y - find.matchedDrop.dropPosition.Y, 2)) / find.matchedDrop.dropRadius, 2) * 100;

            findPanel.Visible = true;
            findNameLabel.Text = find.resourceName;
            // The size range runs from ruleModValues[sizeIndex] up to the next threshold minus 0.01. For
            // example, with thresholds 10 and 25 the range shown is 10 to 24.99. The last bucket
            // has no upper threshold and uses its own suffix text instead. sizeIndex must be a
            // valid index into ruleModValues.
            findDetailsLabel.Text = ReponseQueue.StartFilter(71908) + find.claimDepth + ReponseQueue.StartFilter(71926) + find.sizeIndex + ReponseQueue.StartFilter(40044) + PredicateCandidate.findsDatabase.ruleModValues[find.sizeIndex] + ReponseQueue.StartFilter(71950) +
                               (find.sizeIndex + 1 >= PredicateCandidate.findsDatabase.ruleModValues.Length ? ReponseQueue.StartFilter(71960) : (PredicateCandidate.findsDatabase.ruleModValues[find.sizeIndex + 1] - 0.01f).ToString(ReponseQueue.StartFilter(53830))) +
                               ReponseQueue.StartFilter(71974) + find.claimPosition.X + ReponseQueue.StartFilter(45060) + find.claimPosition.Y + ReponseQueue.StartFilter(72006) + (score < 0 ? ReponseQueue.StartFilter(8846) : score.ToString(ReponseQueue.StartFilter(53830))) + ReponseQueue.StartFilter(72060);
            // serverIcons[resourceIndex] names an entry in Resources_Elements.
            // ResourceManager.GetObject returns null for an unknown name, and that leaves the
            // picture box empty.
            findPictureBox.Image = (Image)Resources_Elements.ResourceManager.GetObject(PredicateCandidate.findsDatabase.serverIcons[find.resourceIndex]);
            // Counts are read again after the store so the status bar includes the new find.
            countsStatusLabel.Text = PredicateCandidate.findsDatabase.CountClaimsAndTestfields();

            // These two checks keep the lowest and highest claimDepth seen per tool set. Each new
            // extreme is persisted straight away.
            if (find.claimDepth < PredicateCandidate.preferences.GetToolSetLowestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet]){
                PredicateCandidate.preferences.GetToolSetLowestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] = find.claimDepth;
                PredicateCandidate.preferences.OnToolSetDepthsChanged(new PredicateCandidate.PropertyAttribute(false));
            }

            if (find.claimDepth > PredicateCandidate.preferences.GetToolSetHighestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet]){
                PredicateCandidate.preferences.GetToolSetHighestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] = find.claimDepth;
                PredicateCandidate.preferences.OnToolSetDepthsChanged(new PredicateCandidate.PropertyAttribute(false));
            }

            // SetStatus receives the index of the found resource after the depth extremes have
            // been updated.
            PredicateCandidate.poolCandidate.SetStatus(find.resourceIndex);

            // The JPEG save has its own try, so a failed save is logged as 103 without skipping
            // the speech below or changing the true result.
            try{
                RequestThread.SaveJpeg(PredicateCandidate.preferences.Image_SuccessFolder.TrimEnd('\\') + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Year.ToString(ReponseQueue.StartFilter(70144)) + ReponseQueue.StartFilter(60364) +
                                        DateTime.UtcNow.Month.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(60364) + DateTime.UtcNow.Day.ToString(ReponseQueue.StartFilter(70152)), find.sizeIndex + ReponseQueue.StartFilter(70160) + find.resourceName.Replace(' ', '_') +
                                        ReponseQueue.StartFilter(70160) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(70166)), find.claimImage, PredicateCandidate.preferences.Image_JpegQuality);
            }
            catch (Exception ex){
                PredicateCandidate.LogError(103, ex);
            }

            // The speech text is built part by part, and each part is controlled by its own voice
            // option. Nothing is spoken unless Voice_ClaimData is on, even when other parts are
            // enabled. For example, with only the name and depth options on, it holds the name and
            // the depth with their fixed words.
            string speech = "";

            if (PredicateCandidate.preferences.Voice_ResourceName)
                speech += find.resourceName + ReponseQueue.StartFilter(72066);
            if (PredicateCandidate.preferences.Voice_Depth)
                speech += ReponseQueue.StartFilter(72074) + find.claimDepth + ReponseQueue.StartFilter(72090);
            // The size part is opened and closed once when either size option is on. Inside it,
            // the index, the name from ruleModNames[sizeIndex], or both are added.
            if (PredicateCandidate.preferences.Voice_Size || PredicateCandidate.preferences.Voice_SizeName){
                speech += ReponseQueue.StartFilter(72112);
                if (PredicateCandidate.preferences.Voice_Size)
                    speech += find.sizeIndex;

                if (PredicateCandidate.preferences.Voice_SizeName)
                    speech += ReponseQueue.StartFilter(72126) + PredicateCandidate.findsDatabase.ruleModNames[find.sizeIndex] + ReponseQueue.StartFilter(19938);

                speech += ReponseQueue.StartFilter(72066);
            }

            if (PredicateCandidate.preferences.Voice_ValueRange){
                // This uses the same last-bucket rule as the details label. The top bucket is
                // spoken with only its lower bound, and the others are spoken as a lower bound and
                // the next threshold minus 0.01.
                if (find.sizeIndex + 1 >= PredicateCandidate.findsDatabase.ruleModValues.Length)
                    speech += ReponseQueue.StartFilter(72136) + PredicateCandidate.findsDatabase.ruleModValues[find.sizeIndex] + ReponseQueue.StartFilter(72152);
                else
                    speech += PredicateCandidate.findsDatabase.ruleModValues[find.sizeIndex] + ReponseQueue.StartFilter(72168) + (PredicateCandidate.findsDatabase.ruleModValues[find.sizeIndex + 1] - 0.01f).ToString(ReponseQueue.StartFilter(53830)) + ReponseQueue.StartFilter(72152);
            }

            // Coverage is spoken only when a score was computed. The -1 placeholder is never read
            // out.
            if (PredicateCandidate.preferences.Voice_DropCoverage && score >= 0)
                speech += score.ToString(ReponseQueue.StartFilter(53830)) + ReponseQueue.StartFilter(72180);

            if (PredicateCandidate.preferences.Voice_ClaimData)
                AdapterParser.Say(speech);
        }
        else if (findId == -1){
            find.resultCode = 8;
        }

        // Both 0 and -1 return false here, and only positive ids return true.
        if (findId <= 0)
            return false;

        return true;
    }

    /// <summary>
    /// Shows and repaints the map window when it is hidden and hides it otherwise. Hide keeps the
    /// form alive, so it keeps its state and position for the next show and for the position save
    /// on close.
    /// </summary>
    private void MapButton_Click(object sender, EventArgs e){
        if (!mapWindow.Visible){
            mapWindow.Show();
            mapWindow.Invalidate();
            mapWindow.Update();
        }
        else{
            mapWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the filters window.
    /// </summary>
    private void FiltersButton_Click(object sender, EventArgs e){
        if (!filtersWindow.Visible){
            filtersWindow.Show();
            filtersWindow.Invalidate();
            filtersWindow.Update();
        }
        else{
            filtersWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the tools window.
    /// </summary>
    private void ToolsButton_Click(object sender, EventArgs e){
        if (!toolsWindow.Visible){
            toolsWindow.Show();
            toolsWindow.Invalidate();
            toolsWindow.Update();
        }
        else{
            toolsWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the runs window.
    /// </summary>
    private void RunsButton_Click(object sender, EventArgs e){
        if (!runsWindow.Visible){
            runsWindow.Show();
            runsWindow.Invalidate();
            runsWindow.Update();
        }
        else{
            runsWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the stats window.
    /// </summary>
    private void StatsButton_Click(object sender, EventArgs e){
        if (!statsWindow.Visible){
            statsWindow.Show();
            statsWindow.Invalidate();
            statsWindow.Update();
        }
        else{
            statsWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the store window.
    /// </summary>
    private void StoreButton_Click(object sender, EventArgs e){
        if (!storeWindow.Visible){
            storeWindow.Show();
            storeWindow.Invalidate();
            storeWindow.Update();
        }
        else{
            storeWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the periodic-table window. Its toolbar button is
    /// created hidden in InitializeComponent.
    /// </summary>
    private void PeriodicTableButton_Click(object sender, EventArgs e){
        if (!periodicTableWindow.Visible){
            periodicTableWindow.Show();
            periodicTableWindow.Invalidate();
            periodicTableWindow.Update();
        }
        else{
            periodicTableWindow.Hide();
        }
    }

    /// <summary>
    /// Works the same way as MapButton_Click for the settings window, reached from the File menu
    /// rather than the toolbar.
    /// </summary>
    private void SettingsMenuItem_Click(object sender, EventArgs e){
        if (!settingsWindow.Visible){
            settingsWindow.Show();
            settingsWindow.Invalidate();
            settingsWindow.Update();
        }
        else{
            settingsWindow.Hide();
        }
    }

    /// <summary>
    /// The about window is modal. Because a form shown with ShowDialog is not disposed when it
    /// closes, the using block disposes it once ShowDialog returns.
    /// </summary>
    private void AboutMenuItem_Click(object sender, EventArgs e){
        using (InvocationHelper aboutWindow = new InvocationHelper())
            aboutWindow.ShowDialog();
    }

    /// <summary>
    /// Clicks arrive on the UI thread, so CaptureFind runs its capture directly instead of
    /// re-posting.
    /// </summary>
    private void CaptureButton_Click(object sender, EventArgs e){
        if (PredicateCandidate.bridgeCandidate.GetSubRange() > 0)
            CaptureFind();
    }

    /// <summary>
    /// After each action, focus goes back to captureButton so that the keyboard default stays on
    /// that button.
    /// </summary>
    private void OreButton_Click(object sender, EventArgs e){
        RecordOreDrop();
        captureButton.Focus();
    }

    private void EnmButton_Click(object sender, EventArgs e){
        RecordEnmDrop();
        captureButton.Focus();
    }

    private void TreButton_Click(object sender, EventArgs e){
        RecordTreDrop();
        captureButton.Focus();
    }

    private void SessionTimeButton_Click(object sender, EventArgs e){
        UpdateSessionTime();
        captureButton.Focus();
    }

    /// <summary>
    /// Click handler for m_ObjectThread. It calls GetMock and then returns focus to captureButton
    /// like the other action handlers.
    /// </summary>
    private void PublishMock(object sender, EventArgs e){
        GetMock();
        captureButton.Focus();
    }

    /// <summary>
    /// ExportFindsMenuItem_Click and ExportFindsWithExtrasMenuItem_Click share the dialog and differ only in the second ExportTestfields argument,
    /// which is false here and true there. The Yes/No answer becomes the third argument.
    /// </summary>
    private void ExportFindsMenuItem_Click(object sender, EventArgs e){
        // The dialog opens in the application's folder with a default name built from a fixed
        // prefix, a UTC timestamp and a fixed extension.
        saveFileDialog.Title = ReponseQueue.StartFilter(72206);
        saveFileDialog.Filter = ReponseQueue.StartFilter(72240);
        saveFileDialog.InitialDirectory = Application.StartupPath;
        saveFileDialog.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72324);

        // OK with an empty FileName does nothing, so the Yes/No question is asked only when a name
        // exists.
        if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != ""){
            var res = MessageBox.Show(ReponseQueue.StartFilter(72334), ReponseQueue.StartFilter(72448), MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes){
                PredicateCandidate.findsDatabase.ExportTestfields(saveFileDialog.FileName, false, true);
            }
            else{
                PredicateCandidate.findsDatabase.ExportTestfields(saveFileDialog.FileName, false, false);
            }
        }
    }

    /// <summary>
    /// Uses the same dialog setup as ExportFindsMenuItem_Click but asks a different Yes/No question
    /// and passes true as the second ExportTestfields argument.
    /// </summary>
    private void ExportFindsWithExtrasMenuItem_Click(object sender, EventArgs e){
        saveFileDialog.Title = ReponseQueue.StartFilter(72206);
        saveFileDialog.Filter = ReponseQueue.StartFilter(72240);
        saveFileDialog.InitialDirectory = Application.StartupPath;
        saveFileDialog.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72324);

        if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != ""){
            var res = MessageBox.Show(ReponseQueue.StartFilter(72484), ReponseQueue.StartFilter(72630), MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes){
                PredicateCandidate.findsDatabase.ExportTestfields(saveFileDialog.FileName, true, true);
            }
            else{
                PredicateCandidate.findsDatabase.ExportTestfields(saveFileDialog.FileName, true, false);
            }
        }
    }

    private void ImportFindsMenuItem_Click(object sender, EventArgs e){
        // One import at a time: importWorker cannot start again while it runs.
        if (importWorker.IsBusy)
            return;
        openFileDialog.Title = ReponseQueue.StartFilter(72682);
        openFileDialog.Filter = ReponseQueue.StartFilter(72240);
        openFileDialog.DefaultExt = ReponseQueue.StartFilter(72716);
        openFileDialog.InitialDirectory = Application.StartupPath;

        // The import runs on importWorker. Yes and No select the one-character prefix that
        // ImportWorker_DoWork reads back.
        if (openFileDialog.ShowDialog() == DialogResult.OK){
            DialogResult res = MessageBox.Show(ReponseQueue.StartFilter(72726), ReponseQueue.StartFilter(72840), MessageBoxButtons.YesNo);
            // The chosen path is appended after the one-character flag, so ImportWorker_DoWork can
            // split the flag and path apart again with Substring.
            if (res == DialogResult.Yes)
                importWorker.RunWorkerAsync(ReponseQueue.StartFilter(158) + openFileDialog.FileName);
            else
                importWorker.RunWorkerAsync(ReponseQueue.StartFilter(146) + openFileDialog.FileName);
        }
    }

    /// <summary>
    /// Runs on the UI thread. The counts label is refreshed right after ResetIdleNodes so that it
    /// reflects the reset.
    /// </summary>
    private void ResetNodesMenuItem_Click(object sender, EventArgs e){
        PredicateCandidate.findsDatabase.ResetIdleNodes();
        countsStatusLabel.Text = PredicateCandidate.findsDatabase.CountClaimsAndTestfields();
    }

    /// <summary>
    /// Uses the same save dialog with different title, filter and extension, and exports through
    /// ExportDescriptors on the UI thread.
    /// </summary>
    private void ExportSqlMenuItem_Click(object sender, EventArgs e){
        saveFileDialog.Title = ReponseQueue.StartFilter(72876);
        saveFileDialog.Filter = ReponseQueue.StartFilter(72918);
        saveFileDialog.InitialDirectory = Application.StartupPath;
        saveFileDialog.FileName = ReponseQueue.StartFilter(72284) + DateTime.UtcNow.ToString(ReponseQueue.StartFilter(72296)) + ReponseQueue.StartFilter(72978);

        if (saveFileDialog.ShowDialog() == DialogResult.OK && saveFileDialog.FileName != "")
            PredicateCandidate.findsDatabase.ExportDescriptors(saveFileDialog.FileName);
    }

    /// <summary>
    /// This import runs ImportDescriptors directly on the UI thread. Unlike the finds import, it
    /// has no worker and no IsBusy check.
    /// </summary>
    private void ImportSqlMenuItem_Click(object sender, EventArgs e){
        openFileDialog.Title = ReponseQueue.StartFilter(73002);
        openFileDialog.Filter = ReponseQueue.StartFilter(72918);
        openFileDialog.DefaultExt = ReponseQueue.StartFilter(73044);
        openFileDialog.InitialDirectory = Application.StartupPath;

        if (openFileDialog.ShowDialog() == DialogResult.OK)
            PredicateCandidate.findsDatabase.ImportDescriptors(openFileDialog.FileName);
    }

    /// <summary>
    /// CancelAsync only sets CancellationPending, and each worker stops only if its work reads that
    /// flag. Both workers have WorkerSupportsCancellation set, which keeps CancelAsync from
    /// throwing.
    /// </summary>
    private void CancelWorkers(){
        startupWorker.CancelAsync();
        importWorker.CancelAsync();
    }

    /// <summary>
    /// Goes through FacadeThread_FormClosing, so the close may be refused and retried by the timer.
    /// </summary>
    private void ExitMenuItem_Click(object sender, EventArgs e){
        Close();
    }

    /// <summary>
    /// Clears the stored login and auto-login, and sets logOutRequested before closing. The flag
    /// is therefore in place before any closing logic runs.
    /// </summary>
    private void LogOutMenuItem_Click(object sender, EventArgs e){
        PredicateCandidate.preferences.Login_UserName = "";
        PredicateCandidate.preferences.Login_Password = "";
        PredicateCandidate.preferences.Login_AutoLog = false;
        ClientCandidate.logOutRequested = true;
        Close();
    }

    private void FacadeThread_FormClosing(object sender, FormClosingEventArgs e){
        // Runs only on the first close attempt, while closeTimer is still disabled. Window
        // positions are read through ClientCandidate.mainWindow instead of this instance's own
        // fields.
        if (!closeTimer.Enabled){
            PredicateCandidate.preferences.Window_Position_Main = PredicateCandidate.preferences.GetWindowPosition(this);
            PredicateCandidate.preferences.Window_Position_Map = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.mapWindow);
            PredicateCandidate.preferences.Window_Position_Filters = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.filtersWindow);
            PredicateCandidate.preferences.Window_Position_Tools = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.toolsWindow);
            PredicateCandidate.preferences.Window_Position_Runs = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.runsWindow);
            PredicateCandidate.preferences.Window_Position_Stats = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.statsWindow);
            PredicateCandidate.preferences.Window_Position_Store = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.storeWindow);
            PredicateCandidate.preferences.Window_Position_Settings = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.settingsWindow);
            PredicateCandidate.preferences.Window_Position_PeriodicTable = PredicateCandidate.preferences.GetWindowPosition(ClientCandidate.mainWindow.periodicTableWindow);
            // Cancellation is requested before the retry timer starts. Once started, the timer
            // stays enabled, so later attempts skip saving the positions again.
            CancelWorkers();
            closeTimer.Start();
        }

        // Closing goes ahead only after the startup worker has finished. Until then the close is
        // cancelled, and the timer or StartupWorker_RunWorkerCompleted retries it.
        if (startupLoadDone){
            // The workers are disposed only on the pass that lets the close go through. Refused
            // passes leave them alive for the completion handler.
            startupWorker.Dispose();
            importWorker.Dispose();
        }
        else{
            e.Cancel = true;
        }
    }

    /// <summary>
    /// Each tick retries Close. Whether the close proceeds is decided entirely by the
    /// startupLoadDone check in FacadeThread_FormClosing.
    /// </summary>
    private void CloseTimer_Tick(object sender, EventArgs e){
        Close();
    }

    /// <summary>
    /// components holds only the components that were given to it, which here is the close timer.
    /// The other controls are disposed through the form's control tree.
    /// </summary>
    protected override void Dispose(bool disposing){
        // components is disposed only when called with disposing true, not during finalization.
        // The base Dispose then releases the form and its child controls.
        if (disposing && components != null)
            components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds every control, wires all event handlers, and sets layout and initial enabled and
    /// visible states. It runs first in the constructor, before any handler or other constructor
    /// step touches a control.
    /// </summary>
    private void InitializeComponent(){
        components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FacadeThread));
        statusStrip = new System.Windows.Forms.StatusStrip();
        countsStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        positionStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        mapStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
        workerProgressBar = new System.Windows.Forms.ToolStripProgressBar();
        windowsToolStrip = new AuthenticationThread();
        mapButton = new System.Windows.Forms.ToolStripButton();
        filtersButton = new System.Windows.Forms.ToolStripButton();
        toolsButton = new System.Windows.Forms.ToolStripButton();
        runsButton = new System.Windows.Forms.ToolStripButton();
        statsButton = new System.Windows.Forms.ToolStripButton();
        storeButton = new System.Windows.Forms.ToolStripButton();
        periodicTableButton = new System.Windows.Forms.ToolStripButton();
        startupWorker = new System.ComponentModel.BackgroundWorker();
        spareWorker = new System.ComponentModel.BackgroundWorker();
        mainPanel = new System.Windows.Forms.Panel();
        findPanel = new System.Windows.Forms.Panel();
        findDetailsLabel = new System.Windows.Forms.Label();
        findPictureBox = new System.Windows.Forms.PictureBox();
        findNameLabel = new System.Windows.Forms.Label();
        progressLabel = new System.Windows.Forms.Label();
        treButton = new System.Windows.Forms.Button();
        menuStrip = new CreatorThread();
        fileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        importMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        importFindsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        resetNodesMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        importSqlSeparator = new System.Windows.Forms.ToolStripSeparator();
        importSqlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        exportMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        exportFindsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        exportFindsWithExtrasMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        exportSqlSeparator = new System.Windows.Forms.ToolStripSeparator();
        exportSqlMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        settingsSeparator = new System.Windows.Forms.ToolStripSeparator();
        settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        logOutSeparator = new System.Windows.Forms.ToolStripSeparator();
        logOutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        exitMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        helpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        aboutMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        m_ObjectThread = new System.Windows.Forms.Button();
        oreButton = new System.Windows.Forms.Button();
        captureButton = new System.Windows.Forms.Button();
        messageLabel = new System.Windows.Forms.Label();
        sessionTimeButton = new System.Windows.Forms.Button();
        enmButton = new System.Windows.Forms.Button();
        // The timer is added to components so that Dispose releases it. Its interval is not set,
        // so the default is used.
        closeTimer = new System.Windows.Forms.Timer(components);
        openFileDialog = new System.Windows.Forms.OpenFileDialog();
        saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        importWorker = new System.ComponentModel.BackgroundWorker();
        statusStrip.SuspendLayout();
        windowsToolStrip.SuspendLayout();
        mainPanel.SuspendLayout();
        findPanel.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)findPictureBox).BeginInit();
        menuStrip.SuspendLayout();
        SuspendLayout();
        // 
        // statusStrip
        // 
        statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            countsStatusLabel,
            positionStatusLabel,
            mapStatusLabel,
            workerProgressBar
        });
        statusStrip.Location = new System.Drawing.Point(0, 164);
        statusStrip.Name = ReponseQueue.StartFilter(73062);
        statusStrip.Size = new System.Drawing.Size(284, 22);
        statusStrip.TabIndex = 4;
        statusStrip.Text = ReponseQueue.StartFilter(73062);
        // 
        // countsStatusLabel
        // 
        countsStatusLabel.Name = ReponseQueue.StartFilter(73090);
        countsStatusLabel.Size = new System.Drawing.Size(0, 17);
        // 
        // positionStatusLabel
        // 
        positionStatusLabel.Name = ReponseQueue.StartFilter(73156);
        positionStatusLabel.Size = new System.Drawing.Size(0, 17);
        // 
        // mapStatusLabel
        // 
        mapStatusLabel.Name = ReponseQueue.StartFilter(73224);
        mapStatusLabel.Size = new System.Drawing.Size(0, 17);
        // 
        // workerProgressBar
        // 
        workerProgressBar.Name = ReponseQueue.StartFilter(73282);
        workerProgressBar.Size = new System.Drawing.Size(250, 16);
        // 
        // windowsToolStrip
        // 
        windowsToolStrip.SetClickThrough(true);
        windowsToolStrip.Dock = System.Windows.Forms.DockStyle.Right;
        windowsToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        windowsToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            mapButton,
            filtersButton,
            toolsButton,
            runsButton,
            statsButton,
            storeButton,
            periodicTableButton
        });
        windowsToolStrip.Location = new System.Drawing.Point(252, 0);
        windowsToolStrip.Name = ReponseQueue.StartFilter(73328);
        windowsToolStrip.Size = new System.Drawing.Size(32, 164);
        windowsToolStrip.TabIndex = 5;
        windowsToolStrip.Text = ReponseQueue.StartFilter(73328);
        // 
        // mapButton
        // 
        mapButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        mapButton.Enabled = false;
        mapButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73352));
        mapButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        mapButton.Name = ReponseQueue.StartFilter(73400);
        mapButton.Size = new System.Drawing.Size(29, 20);
        mapButton.Text = ReponseQueue.StartFilter(73436);
        mapButton.Click += MapButton_Click;
        // 
        // filtersButton
        // 
        filtersButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        filtersButton.Enabled = false;
        filtersButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73446));
        filtersButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        filtersButton.Name = ReponseQueue.StartFilter(73494);
        filtersButton.Size = new System.Drawing.Size(29, 20);
        filtersButton.Text = ReponseQueue.StartFilter(73530);
        filtersButton.Click += FiltersButton_Click;
        // 
        // toolsButton
        // 
        toolsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        toolsButton.Enabled = false;
        toolsButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73548));
        toolsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        toolsButton.Name = ReponseQueue.StartFilter(73604);
        toolsButton.Size = new System.Drawing.Size(29, 20);
        toolsButton.Text = ReponseQueue.StartFilter(73648);
        toolsButton.Click += ToolsButton_Click;
        // 
        // runsButton
        // 
        runsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        runsButton.Enabled = false;
        runsButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73662));
        runsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        runsButton.Name = ReponseQueue.StartFilter(73710);
        runsButton.Size = new System.Drawing.Size(29, 20);
        runsButton.Text = ReponseQueue.StartFilter(73746);
        runsButton.Click += RunsButton_Click;
        // 
        // statsButton
        // 
        statsButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        statsButton.Enabled = false;
        statsButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73758));
        statsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        statsButton.Name = ReponseQueue.StartFilter(73806);
        statsButton.Size = new System.Drawing.Size(29, 20);
        statsButton.Text = ReponseQueue.StartFilter(73842);
        statsButton.Click += StatsButton_Click;
        // 
        // storeButton
        // 
        storeButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        storeButton.Enabled = false;
        storeButton.Image = Resources.FlushRepository();
        storeButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        storeButton.Name = ReponseQueue.StartFilter(73856);
        storeButton.Size = new System.Drawing.Size(29, 20);
        storeButton.Text = ReponseQueue.StartFilter(73900);
        storeButton.Click += StoreButton_Click;
        // 
        // periodicTableButton
        // 
        periodicTableButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
        periodicTableButton.Image = (System.Drawing.Image)resources.GetObject(ReponseQueue.StartFilter(73914));
        periodicTableButton.ImageTransparentColor = System.Drawing.Color.Magenta;
        periodicTableButton.Name = ReponseQueue.StartFilter(73986);
        periodicTableButton.Size = new System.Drawing.Size(23, 20);
        periodicTableButton.Text = ReponseQueue.StartFilter(73986);
        periodicTableButton.Visible = false;
        periodicTableButton.Click += PeriodicTableButton_Click;
        // 
        // startupWorker
        // 
        startupWorker.WorkerReportsProgress = true;
        startupWorker.WorkerSupportsCancellation = true;
        startupWorker.DoWork += StartupWorker_DoWork;
        startupWorker.ProgressChanged += StartupWorker_ProgressChanged;
        startupWorker.RunWorkerCompleted += StartupWorker_RunWorkerCompleted;
        // 
        // spareWorker
        // 
        spareWorker.WorkerReportsProgress = true;
        spareWorker.WorkerSupportsCancellation = true;
        // 
        // mainPanel
        // 
        mainPanel.BackColor = System.Drawing.SystemColors.Window;
        mainPanel.Controls.Add(findPanel);
        mainPanel.Controls.Add(progressLabel);
        mainPanel.Controls.Add(treButton);
        mainPanel.Controls.Add(menuStrip);
        mainPanel.Controls.Add(m_ObjectThread);
        mainPanel.Controls.Add(oreButton);
        mainPanel.Controls.Add(captureButton);
        mainPanel.Controls.Add(messageLabel);
        mainPanel.Controls.Add(sessionTimeButton);
        mainPanel.Controls.Add(enmButton);
        mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        mainPanel.Location = new System.Drawing.Point(0, 0);
        mainPanel.Name = ReponseQueue.StartFilter(74046);
        mainPanel.Size = new System.Drawing.Size(252, 164);
        mainPanel.TabIndex = 13;
        // 
        // findPanel
        // 
        findPanel.Controls.Add(findDetailsLabel);
        findPanel.Controls.Add(findPictureBox);
        findPanel.Controls.Add(findNameLabel);
        findPanel.Location = new System.Drawing.Point(0, 50);
        findPanel.Name = ReponseQueue.StartFilter(74062);
        findPanel.Size = new System.Drawing.Size(260, 109);
        findPanel.TabIndex = 7;
        // This panel starts hidden. RecordFind shows it after a recorded find and CaptureAndRecord
        // hides it again.
        findPanel.Visible = false;
        // 
        // findDetailsLabel
        // 
        findDetailsLabel.AutoSize = true;
        findDetailsLabel.Location = new System.Drawing.Point(106, 34);
        findDetailsLabel.Name = ReponseQueue.StartFilter(74092);
        findDetailsLabel.Size = new System.Drawing.Size(35, 13);
        findDetailsLabel.TabIndex = 2;
        findDetailsLabel.Text = ReponseQueue.StartFilter(63006);
        // 
        // findPictureBox
        // 
        findPictureBox.Location = new System.Drawing.Point(3, 3);
        findPictureBox.Name = ReponseQueue.StartFilter(74132);
        findPictureBox.Size = new System.Drawing.Size(100, 100);
        findPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
        findPictureBox.TabIndex = 1;
        findPictureBox.TabStop = false;
        // 
        // findNameLabel
        // 
        findNameLabel.AutoSize = true;
        findNameLabel.Font = new System.Drawing.Font(ReponseQueue.StartFilter(74172), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
        findNameLabel.Location = new System.Drawing.Point(106, 3);
        findNameLabel.Name = ReponseQueue.StartFilter(74216);
        findNameLabel.Size = new System.Drawing.Size(162, 13);
        findNameLabel.TabIndex = 0;
        findNameLabel.Text = ReponseQueue.StartFilter(74254);
        // 
        // progressLabel
        // 
        progressLabel.AutoSize = true;
        progressLabel.Location = new System.Drawing.Point(3, 50);
        progressLabel.Name = ReponseQueue.StartFilter(74322);
        progressLabel.Size = new System.Drawing.Size(147, 13);
        progressLabel.TabIndex = 6;
        progressLabel.Text = ReponseQueue.StartFilter(74374);
        // Shares its location with messageLabel. ShowProgress and HideProgress keep exactly one of the two
        // visible.
        progressLabel.Visible = false;
        // 
        // treButton
        // 
        treButton.Enabled = false;
        treButton.ForeColor = System.Drawing.Color.HotPink;
        treButton.Location = new System.Drawing.Point(85, 27);
        treButton.Name = ReponseQueue.StartFilter(74434);
        treButton.Size = new System.Drawing.Size(40, 20);
        treButton.TabIndex = 5;
        treButton.TabStop = false;
        treButton.Text = ReponseQueue.StartFilter(74456);
        treButton.UseVisualStyleBackColor = true;
        treButton.Click += TreButton_Click;
        // 
        // menuStrip
        // 
        menuStrip.SetClickThrough(true);
        menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
            fileMenuItem,
            helpMenuItem
        });
        menuStrip.Location = new System.Drawing.Point(0, 0);
        menuStrip.Name = ReponseQueue.StartFilter(74466);
        menuStrip.Size = new System.Drawing.Size(252, 24);
        menuStrip.TabIndex = 0;
        menuStrip.Text = ReponseQueue.StartFilter(74466);
        // 
        // fileMenuItem
        // 
        fileMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            importMenuItem,
            exportMenuItem,
            settingsSeparator,
            settingsMenuItem,
            logOutSeparator,
            logOutMenuItem,
            exitMenuItem
        });
        fileMenuItem.Name = ReponseQueue.StartFilter(74490);
        fileMenuItem.Size = new System.Drawing.Size(37, 20);
        fileMenuItem.Text = ReponseQueue.StartFilter(74536);
        // 
        // importMenuItem
        // 
        importMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            importFindsMenuItem,
            resetNodesMenuItem,
            importSqlSeparator,
            importSqlMenuItem
        });
        importMenuItem.Name = ReponseQueue.StartFilter(74548);
        importMenuItem.Size = new System.Drawing.Size(117, 22);
        importMenuItem.Text = ReponseQueue.StartFilter(74598);
        // 
        // importFindsMenuItem
        // 
        importFindsMenuItem.Name = ReponseQueue.StartFilter(74614);
        importFindsMenuItem.Size = new System.Drawing.Size(231, 22);
        importFindsMenuItem.Text = ReponseQueue.StartFilter(74678);
        importFindsMenuItem.Click += ImportFindsMenuItem_Click;
        // 
        // resetNodesMenuItem
        // 
        resetNodesMenuItem.Name = ReponseQueue.StartFilter(74726);
        resetNodesMenuItem.Size = new System.Drawing.Size(231, 22);
        resetNodesMenuItem.Text = ReponseQueue.StartFilter(74804);
        resetNodesMenuItem.Click += ResetNodesMenuItem_Click;
        // 
        // importSqlSeparator
        // 
        importSqlSeparator.Name = ReponseQueue.StartFilter(74866);
        importSqlSeparator.Size = new System.Drawing.Size(228, 6);
        // 
        // importSqlMenuItem
        // 
        importSqlMenuItem.Name = ReponseQueue.StartFilter(74908);
        importSqlMenuItem.Size = new System.Drawing.Size(231, 22);
        importSqlMenuItem.Text = ReponseQueue.StartFilter(74982);
        importSqlMenuItem.Click += ImportSqlMenuItem_Click;
        // 
        // exportMenuItem
        // 
        exportMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            exportFindsMenuItem,
            exportFindsWithExtrasMenuItem,
            exportSqlSeparator,
            exportSqlMenuItem
        });
        exportMenuItem.Name = ReponseQueue.StartFilter(75028);
        exportMenuItem.Size = new System.Drawing.Size(117, 22);
        exportMenuItem.Text = ReponseQueue.StartFilter(75078);
        // 
        // exportFindsMenuItem
        // 
        exportFindsMenuItem.Name = ReponseQueue.StartFilter(75094);
        exportFindsMenuItem.Size = new System.Drawing.Size(195, 22);
        exportFindsMenuItem.Text = ReponseQueue.StartFilter(75162);
        exportFindsMenuItem.Click += ExportFindsMenuItem_Click;
        // 
        // exportFindsWithExtrasMenuItem
        // 
        exportFindsWithExtrasMenuItem.Name = ReponseQueue.StartFilter(75192);
        exportFindsWithExtrasMenuItem.Size = new System.Drawing.Size(195, 22);
        exportFindsWithExtrasMenuItem.Text = ReponseQueue.StartFilter(75266);
        exportFindsWithExtrasMenuItem.Click += ExportFindsWithExtrasMenuItem_Click;
        // 
        // exportSqlSeparator
        // 
        exportSqlSeparator.Name = ReponseQueue.StartFilter(75312);
        exportSqlSeparator.Size = new System.Drawing.Size(192, 6);
        // 
        // exportSqlMenuItem
        // 
        exportSqlMenuItem.Name = ReponseQueue.StartFilter(75354);
        exportSqlMenuItem.Size = new System.Drawing.Size(195, 22);
        exportSqlMenuItem.Text = ReponseQueue.StartFilter(75428);
        exportSqlMenuItem.Click += ExportSqlMenuItem_Click;
        // 
        // settingsSeparator
        // 
        settingsSeparator.Name = ReponseQueue.StartFilter(75474);
        settingsSeparator.Size = new System.Drawing.Size(114, 6);
        // 
        // settingsMenuItem
        // 
        settingsMenuItem.Name = ReponseQueue.StartFilter(75514);
        settingsMenuItem.Size = new System.Drawing.Size(117, 22);
        settingsMenuItem.Text = ReponseQueue.StartFilter(75568);
        settingsMenuItem.Click += SettingsMenuItem_Click;
        // 
        // logOutSeparator
        // 
        logOutSeparator.Name = ReponseQueue.StartFilter(75588);
        logOutSeparator.Size = new System.Drawing.Size(114, 6);
        // 
        // logOutMenuItem
        // 
        logOutMenuItem.Name = ReponseQueue.StartFilter(75628);
        logOutMenuItem.Size = new System.Drawing.Size(117, 22);
        logOutMenuItem.Text = ReponseQueue.StartFilter(75678);
        logOutMenuItem.Click += LogOutMenuItem_Click;
        // 
        // exitMenuItem
        // 
        exitMenuItem.Name = ReponseQueue.StartFilter(75696);
        exitMenuItem.Size = new System.Drawing.Size(117, 22);
        exitMenuItem.Text = ReponseQueue.StartFilter(75742);
        exitMenuItem.Click += ExitMenuItem_Click;
        // 
        // helpMenuItem
        // 
        helpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]{
            aboutMenuItem
        });
        helpMenuItem.Name = ReponseQueue.StartFilter(75754);
        helpMenuItem.Size = new System.Drawing.Size(44, 20);
        helpMenuItem.Text = ReponseQueue.StartFilter(75800);
        // 
        // aboutMenuItem
        // 
        aboutMenuItem.Name = ReponseQueue.StartFilter(75812);
        aboutMenuItem.Size = new System.Drawing.Size(107, 22);
        aboutMenuItem.Text = ReponseQueue.StartFilter(75860);
        aboutMenuItem.Click += AboutMenuItem_Click;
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
        // oreButton
        // 
        oreButton.Enabled = false;
        oreButton.ForeColor = System.Drawing.Color.ForestGreen;
        oreButton.Location = new System.Drawing.Point(3, 27);
        oreButton.Name = ReponseQueue.StartFilter(75908);
        oreButton.Size = new System.Drawing.Size(40, 20);
        oreButton.TabIndex = 0;
        oreButton.TabStop = false;
        oreButton.Text = ReponseQueue.StartFilter(75930);
        oreButton.UseVisualStyleBackColor = true;
        oreButton.Click += OreButton_Click;
        // 
        // captureButton
        // 
        captureButton.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
        captureButton.Enabled = false;
        captureButton.Location = new System.Drawing.Point(204, 27);
        captureButton.Name = ReponseQueue.StartFilter(75940);
        captureButton.Size = new System.Drawing.Size(45, 20);
        captureButton.TabIndex = 1;
        captureButton.Text = ReponseQueue.StartFilter(75964);
        captureButton.UseVisualStyleBackColor = true;
        captureButton.Click += CaptureButton_Click;
        // 
        // messageLabel
        // 
        messageLabel.AutoSize = true;
        messageLabel.Location = new System.Drawing.Point(3, 50);
        messageLabel.Name = ReponseQueue.StartFilter(64726);
        messageLabel.Size = new System.Drawing.Size(181, 13);
        messageLabel.TabIndex = 3;
        messageLabel.Text = ReponseQueue.StartFilter(75976);
        // 
        // sessionTimeButton
        // 
        sessionTimeButton.Location = new System.Drawing.Point(167, 27);
        sessionTimeButton.Name = ReponseQueue.StartFilter(76052);
        sessionTimeButton.Size = new System.Drawing.Size(40, 20);
        sessionTimeButton.TabIndex = 0;
        sessionTimeButton.TabStop = false;
        sessionTimeButton.Text = ReponseQueue.StartFilter(76076);
        sessionTimeButton.UseVisualStyleBackColor = true;
        sessionTimeButton.Click += SessionTimeButton_Click;
        // 
        // enmButton
        // 
        enmButton.Enabled = false;
        enmButton.ForeColor = System.Drawing.Color.DodgerBlue;
        enmButton.Location = new System.Drawing.Point(44, 27);
        enmButton.Name = ReponseQueue.StartFilter(76086);
        enmButton.Size = new System.Drawing.Size(40, 20);
        enmButton.TabIndex = 0;
        enmButton.TabStop = false;
        enmButton.Text = ReponseQueue.StartFilter(76108);
        enmButton.UseVisualStyleBackColor = true;
        enmButton.Click += EnmButton_Click;
        // 
        // closeTimer
        // 
        closeTimer.Tick += CloseTimer_Tick;
        // 
        // importWorker
        // 
        importWorker.WorkerReportsProgress = true;
        importWorker.WorkerSupportsCancellation = true;
        importWorker.DoWork += ImportWorker_DoWork;
        importWorker.ProgressChanged += ImportWorker_ProgressChanged;
        importWorker.RunWorkerCompleted += ImportWorker_RunWorkerCompleted;
        // 
        // FacadeThread
        // 
        AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        ClientSize = new System.Drawing.Size(284, 186);
        Controls.Add(mainPanel);
        Controls.Add(windowsToolStrip);
        Controls.Add(statusStrip);
        Icon = (System.Drawing.Icon)resources.GetObject(ReponseQueue.StartFilter(56850));
        MainMenuStrip = menuStrip;
        Name = ReponseQueue.StartFilter(72284);
        Text = ReponseQueue.StartFilter(76118);
        // FacadeThread_FormClosing is the close gate and FacadeThread_Load restores positions on load. Both rely on the
        // controls above being fully built.
        FormClosing += FacadeThread_FormClosing;
        Load += FacadeThread_Load;
        statusStrip.ResumeLayout(false);
        statusStrip.PerformLayout();
        windowsToolStrip.ResumeLayout(false);
        windowsToolStrip.PerformLayout();
        mainPanel.ResumeLayout(false);
        mainPanel.PerformLayout();
        findPanel.ResumeLayout(false);
        findPanel.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)findPictureBox).EndInit();
        menuStrip.ResumeLayout(false);
        menuStrip.PerformLayout();
        ResumeLayout(false);
        PerformLayout();
    }
}
}
