/*
 * Shows the running session's figures on one tab and a year/month/day tree of stored sessions on
 * another. Two external events drive the form: a session-changed event refreshes which group boxes
 * are enabled and the statistics text, and a runs-changed event rebuilds the tree from the records
 * that LoadRuns returns. Both events are moved onto the form's thread first. Clicking a leaf
 * parses its key back to a session id and opens a dialog for that session, while the Start and
 * Stop buttons pass the text box contents to runSessions. Failures in the first fill, the rebuild,
 * the click, the limit button and the statistics formatting are passed to LogError, each with its
 * own numeric code.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace @void
{
    /// <summary>
    /// User closes only hide this window, so one instance keeps both of its event subscriptions
    /// after it is closed.
    /// </summary>
    class FieldCandidate : Form
    {
        /// <summary>
        /// The last statistics line built by ShowSessionState, stored as well as shown in
        /// statisticsLabel. It is null until a non-null session record has been formatted once.
        /// </summary>
        internal string statisticsText;

        /// <summary>
        /// Has the EventHandler signature, so each change handler can wrap itself in this delegate
        /// and post the same call again through BeginInvoke.
        /// </summary>
        delegate void SessionEventCallback(object sender, EventArgs e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FieldCandidate()
        {
            // The controls must exist before the handlers are subscribed, because either event can
            // call into ShowSessionState or RebuildSessionTree at once. The initial fill runs after
            // subscribing, so a change between the two steps is still picked up.
            ConfigurationQueue.VerifyAdvisor();
            InitializeComponent();
            // The handler checks InvokeRequired, so this event can be raised from any thread.
            PredicateCandidate.runSessions.AddSessionChanged(new EventHandler(OnOpenSessionChanged));
            PredicateCandidate.findsDatabase.AddRunsChangedHandler(new EventHandler(OnSessionListChanged));
            try
            {
                // Any failure in the first fill is reported through LogError instead of
                // escaping the constructor, so the window is still created.
                ShowSessionState();
                // If ShowSessionState throws, this call is skipped and the tree stays empty until
                // the next runs-changed event.
                RebuildSessionTree();
            }
            catch (Exception ex)
            {
                // Code 600 marks a failure during construction. The later handlers use 502, 602,
                // 604 and 605.
                PredicateCandidate.LogError(600, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnOpenSessionChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the same call with the same arguments on the form's thread
                // and returns at once, so the raising thread does not wait for the refresh. The
                // queued call then sees InvokeRequired as false and falls through.
                this.BeginInvoke(new SessionEventCallback(OnOpenSessionChanged), new object[] { sender, e });
                return;
            }
            ShowSessionState();            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSessionListChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                // Same pattern as OnOpenSessionChanged. The tree is rebuilt only on the thread that
                // owns the form.
                this.BeginInvoke(new SessionEventCallback(OnSessionListChanged), new object[] { sender, e });
                return;
            }

            RebuildSessionTree();
        }

        /// <summary>
        /// Updates the tree in place instead of clearing it: nodes are found or added by key, leaf
        /// text is refreshed, and then leaves with no matching record are pruned. Existing TreeNode
        /// objects are kept, so their expanded state survives a rebuild. Like any control access,
        /// it must run on the form's thread, which holds for the constructor and for
        /// OnSessionListChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void RebuildSessionTree()
        {
            try
            {
                // An empty list skips the add loop and lets the prune pass remove every node. A
                // null list throws at Count and goes to LogError(502) with the tree unchanged.
                List<Mapping> sessions = PredicateCandidate.findsDatabase.LoadRuns();
                for (int i = 0; i < sessions.Count; i++)
                {
                    // Year, month and day are read from startTime as stored, with no time-zone
                    // conversion.
                    int year = sessions[i].startTime.Year;
                    int month = sessions[i].startTime.Month;
                    int day = sessions[i].startTime.Day;

                    TreeNode yearNode;

                    // Year nodes use the year number as both key and label. New nodes are appended
                    // and the tree is not set to sort, so the order follows the order in which
                    // keys first appear in LoadRuns results.
                    if (sessionTree.Nodes.ContainsKey(year.ToString()))
                    {
                        // Find with false searches only direct children. Keys are unique at each
                        // level because a node is added only after ContainsKey fails, so [0] is
                        // the one node for this key.
                        yearNode = sessionTree.Nodes.Find(year.ToString(), false)[0];
                    }
                    else
                    {
                        yearNode = sessionTree.Nodes.Add(year.ToString(), year.ToString());
                    }

                    TreeNode monthNode;

                    // Month keys are the year digits followed by the month digits with no
                    // separator. They need only be unique among one year's children, and they are,
                    // because the year part is fixed there.
                    if (yearNode.Nodes.ContainsKey(year.ToString() + month.ToString()))
                    {
                        monthNode = yearNode.Nodes.Find(year.ToString() + month.ToString(), false)[0];
                    }
                    else
                    {
                        // Month labels come from the invariant culture, so they are English names
                        // such as "March" whatever the user's culture, while the key stays
                        // numeric.
                        monthNode = yearNode.Nodes.Add(year.ToString() + month.ToString(), DateTimeFormatInfo.GetInstance(CultureInfo.InvariantCulture).GetMonthName(month));
                    }

                    // Day nodes are keyed by the record's sessionId value, not by the date. Several
                    // sessions on one day therefore get separate leaves, and the key can be parsed
                    // back as an int when the node is clicked.
                    if (!monthNode.Nodes.ContainsKey(sessions[i].sessionId.ToString()))
                    {
                        // Leaf text is the two-digit day, a dash and sessionName. Day 5 with "A"
                        // gives "05 - A".
                        monthNode.Nodes.Add(sessions[i].sessionId.ToString(), day.ToString("00") + " - " + sessions[i].sessionName);
                        
                    }
                    else
                    {
                        // The leaf already exists. Its text is rewritten only when it differs, so
                        // a renamed session shows its new name without the node being recreated.
                        TreeNode[] dayNodes = null;

                        dayNodes = monthNode.Nodes.Find(sessions[i].sessionId.ToString(), false);

                        if (dayNodes.Length > 0)
                        {
                            TreeNode dayNode = dayNodes[0];

                            if (dayNode.Text != day.ToString("00") + " - " + sessions[i].sessionName)
                            {
                                dayNode.Text = day.ToString("00") + " - " + sessions[i].sessionName;                                
                            }

                        }
                    }
                }

                // Each level is copied into an ArrayList before iterating, because Remove changes
                // the live TreeNodeCollection and would break its enumerator. The loops walk the
                // snapshots while nodes are removed from the real tree.
                foreach (TreeNode yearNode in new System.Collections.ArrayList(sessionTree.Nodes))
                {
                    foreach (TreeNode monthNode in new System.Collections.ArrayList(yearNode.Nodes))
                    {
                        foreach (TreeNode dayNode in new System.Collections.ArrayList(monthNode.Nodes))
                        {
                            // A new matcher is made for each leaf. Exists calls MatchesNode on
                            // each record until one returns true, so pruning costs up to one
                            // string compare per record for every leaf.
                            HelperQueue matcher = new HelperQueue();
                            matcher.node = dayNode;
                            // A day node survives only if some record in the current list has a
                            // sessionId whose string equals the node's Name. Every other node is a
                            // session that no longer exists and is pruned.
                            if(!sessions.Exists(matcher.MatchesNode))
                            {
                                dayNode.Remove();
                                // A parent is removed as soon as its last child goes, so no empty
                                // year or month node is left for the click handler to treat as a
                                // leaf. Removing the month inside the day loop does no harm,
                                // because that loop iterates a snapshot.
                                if (monthNode.Nodes.Count == 0)                                
                                    monthNode.Remove();                                

                                if (yearNode.Nodes.Count == 0)                                
                                    yearNode.Remove();                                

                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Code 502 covers both the add pass and the prune pass. A failure part-way leaves
                // the tree partly updated until the next rebuild.
                PredicateCandidate.LogError(502, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SessionTree_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                // Only childless nodes are treated as sessions, so clicking a year or month node
                // does nothing. NodeMouseClick fires for any mouse button, so a right click on a
                // leaf also opens the dialog.
                if (e.Node.Nodes.Count == 0)
                {
                    int sessionId = 0;

                    // A leaf's Name is the record's sessionId written by RebuildSessionTree. A name
                    // that is not an int opens nothing.
                    if (int.TryParse(e.Node.Name, out sessionId))
                    {
                        // Show is modeless, so each click creates another dialog while this form
                        // stays usable. The dialog receives this form as its second argument.
                        CollectionHelper editDialog = new CollectionHelper(sessionId, this);
                        editDialog.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                // Code 602 covers failures while creating or showing the dialog.
                PredicateCandidate.LogError(602, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListTabPage_Enter(object sender, EventArgs e)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void StartButton_Click(object sender, EventArgs e)
        {
            // The filter text is passed as typed, empty included, and the box is cleared right
            // after. The start box is locked later by the session-changed event, not here.
            PredicateCandidate.runSessions.StartSession(this.filterTextBox.Text);
            this.filterTextBox.Text = String.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LimitButton_Click(object sender, EventArgs e)
        {
            try
            {
                double limit = 0.0;

                // Empty text leaves limit at 0.0, which is sent as "no limit". Otherwise
                // the text must parse as a double under the current culture, for example "12.5".
                // The box is cleared only after a value has been accepted.
                if (this.limitTextBox.Text == String.Empty || (double.TryParse(this.limitTextBox.Text, out limit)))
                {
                    // A text that parses to zero also gives 0.0, so "0" acts the same as an empty
                    // box.
                    PredicateCandidate.runSessions.StopSession(limit);                    
                    this.limitTextBox.Text = String.Empty;
                }
                else
                {
                    // The rejected text stays in the box so it can be corrected.
                    MessageBox.Show("Values must be numeric or empty for no limit ", "Limit the future");
                }

            }
            catch (Exception ex)
            {
                // Because the clear comes after the call, an exception from StopSession leaves the
                // typed value in the box.
                PredicateCandidate.LogError(604, ex);
            }
        }

        /// <summary>
        /// Runs only on the form's thread: from the constructor, and from OnOpenSessionChanged once
        /// that handler has moved onto the form's thread.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ShowSessionState()
        {
            // A positive CurrentSessionId() means a session is running. The start box is locked, and the
            // statistics and stop boxes are enabled. Otherwise the states are reversed.
            if (PredicateCandidate.runSessions.CurrentSessionId() > 0)
            {
                this.startGroupBox.Enabled = false;
                this.statisticsGroupBox.Enabled = true;
                this.stopGroupBox.Enabled = true;
            }
            else
            {
                this.startGroupBox.Enabled = true;
                this.statisticsGroupBox.Enabled = false;
                this.stopGroupBox.Enabled = false;
            }
            // A null statistic leaves the label and statisticsText untouched, so the last text
            // shown stays in place.
            Mapping statistic = PredicateCandidate.runSessions.GetCurrentSession();

            if (statistic != null)
            {
                // Placed, Winning and Won% use default ToString with no scaling. WIN/BET shows
                // three values to four decimals, so 1.5 becomes "1.5000". Profitability divides
                // _Filter by 100 and rounds to four places, and "P" then multiplies by 100 again:
                // _Filter = 12.5 gives 0.125, shown as about 12.50% with spacing set by the
                // current culture.
                try
                {
                    // When sessionId is 0, the session name and bet list are left blank while the
                    // counters are still shown. The ratio fields are fractions scaled by 100, so
                    // dic = 0.125 gives "12.50%".
                    this.statisticsText = "Session: " + (statistic.sessionId == 0 ? "" : statistic.sessionName) + ", "
                                                + "Bets: " + (statistic.sessionId == 0 ? "" : statistic.startTime.ToString()) + ", "
                                                + "Placed: " + statistic.m_Facade.ToString() + ", "
                                                + "Winning: " + statistic.m_Annotation.ToString() + ", "
                                                + "Won%: " + statistic._Interceptor.ToString() + ", "
                                                + "Lost%: " + (statistic.dic * 100.0).ToString("0.00") + "%, "
                                                + "Dead Spin%: " + (statistic.m_Task * 100.0).ToString("0.00") + "%, "
                                                + "Average%: " + (statistic.server * 100.0).ToString("0.00") + "%, "
                                                + "Expectation: $" + (statistic.prototype * 100.0).ToString("0.00") + "%, "
                                                + "WIN/BET: " + (statistic.config.ToString("0.0000")) + "/"
                                                + (statistic._Listener.ToString("0.0000")) + "/"
                                                + (statistic._Decorator.ToString("0.0000")) + ", "                                                
                                                + "Profitability:" + (Math.Round(statistic._Filter / 100.0, 4)).ToString("P");

                    // The full string is built before either statisticsText or the label is
                    // assigned, so an exception while formatting leaves both at their previous
                    // values.
                    this.statisticsLabel.Text = this.statisticsText;
                }
                catch (Exception ex)
                {
                    PredicateCandidate.LogError(605, ex);
                }

            }
        }

        /// <summary>
        /// Because user closes only hide, the window should be shown again through this instance. A
        /// new FieldCandidate would subscribe to both events a second time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void FieldCandidate_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's close is cancelled and the window only hidden. The form instance, its
            // event subscriptions and the tree survive and can be shown again. Other closes
            // (application exit, log-off, shutdown) go ahead.
            if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; this.Hide(); }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            // The container owns the timer created in InitializeComponent, so disposing it releases
            // the timer together with the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // base.Dispose runs whether or not disposing is true, so the form's own handle is
            // released on both paths.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button startButton;
        private System.Windows.Forms.TextBox filterTextBox;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.GroupBox startGroupBox;
        private System.Windows.Forms.GroupBox stopGroupBox;
        private System.Windows.Forms.Label spinMaxLabel;
        private System.Windows.Forms.Button limitButton;
        private System.Windows.Forms.TextBox limitTextBox;
        private System.Windows.Forms.Label balanceLabel;        
        private System.Windows.Forms.TabControl sessionTabControl;
        private System.Windows.Forms.TabPage mainTabPage;
        private System.Windows.Forms.TabPage listTabPage;
        private System.Windows.Forms.Panel listPanel;

        private System.Windows.Forms.GroupBox statisticsGroupBox;
        private System.Windows.Forms.Label statisticsLabel;
        
        private System.Windows.Forms.Timer timer;
        /// <summary>
        /// A three-level tree filled only by RebuildSessionTree: year, month, then one leaf per
        /// session whose Name holds the sessionId.
        /// </summary>
        private System.Windows.Forms.TreeView sessionTree;

        /// <summary>
        /// Creates and places every control, sets the starting enabled state of the group boxes,
        /// and wires the Click, Enter, NodeMouseClick and FormClosing handlers. Layout is suspended
        /// while controls are added and resumed at the end. The Name strings given to controls
        /// differ from the field names, and the class's code refers only to the fields.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container(); System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldCandidate));
            this.startButton = new System.Windows.Forms.Button();
            this.filterTextBox = new System.Windows.Forms.TextBox();
            this.filterLabel = new System.Windows.Forms.Label();
            this.startGroupBox = new System.Windows.Forms.GroupBox();
            this.stopGroupBox = new System.Windows.Forms.GroupBox();
            this.balanceLabel = new System.Windows.Forms.Label();
            this.spinMaxLabel = new System.Windows.Forms.Label();
            this.limitButton = new System.Windows.Forms.Button();
            this.limitTextBox = new System.Windows.Forms.TextBox();
            this.sessionTabControl = new System.Windows.Forms.TabControl();
            this.mainTabPage = new System.Windows.Forms.TabPage();
            this.statisticsGroupBox = new System.Windows.Forms.GroupBox();
            this.statisticsLabel = new System.Windows.Forms.Label();
            this.listTabPage = new System.Windows.Forms.TabPage();
            this.listPanel = new System.Windows.Forms.Panel();
            this.sessionTree = new System.Windows.Forms.TreeView();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.startGroupBox.SuspendLayout();
            this.stopGroupBox.SuspendLayout();
            this.sessionTabControl.SuspendLayout();
            this.mainTabPage.SuspendLayout();
            this.statisticsGroupBox.SuspendLayout();
            this.listTabPage.SuspendLayout();
            this.listPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.startButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startButton.Location = new System.Drawing.Point(177, 11);
            this.startButton.Name = "btnStart";
            this.startButton.Size = new System.Drawing.Size(45, 23);
            this.startButton.TabIndex = 0;
            this.startButton.Text = "Start";
            this.startButton.UseVisualStyleBackColor = true;
            this.startButton.Click += new System.EventHandler(this.StartButton_Click);
            // 
            // txtFilter
            // 
            this.filterTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterTextBox.Location = new System.Drawing.Point(47, 13);
            this.filterTextBox.Name = "txtFilter";
            this.filterTextBox.Size = new System.Drawing.Size(124, 20);
            this.filterTextBox.TabIndex = 1;
            // 
            // lblFilter
            // 
            this.filterLabel.AutoSize = true;
            this.filterLabel.Location = new System.Drawing.Point(6, 16);
            this.filterLabel.Name = "lblFilter";
            this.filterLabel.Size = new System.Drawing.Size(35, 13);
            this.filterLabel.TabIndex = 2;
            this.filterLabel.Text = "Filter:";
            // 
            // groupBox1
            // 
            this.startGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startGroupBox.Controls.Add(this.filterLabel);
            this.startGroupBox.Controls.Add(this.startButton);
            this.startGroupBox.Controls.Add(this.filterTextBox);
            this.startGroupBox.Location = new System.Drawing.Point(6, 6);
            this.startGroupBox.Name = "groupBox1";
            this.startGroupBox.Size = new System.Drawing.Size(228, 43);
            this.startGroupBox.TabIndex = 3;
            this.startGroupBox.TabStop = false;
            this.startGroupBox.Text = "Start";
            // 
            // groupBox2
            // 
            this.stopGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.stopGroupBox.Controls.Add(this.balanceLabel);
            this.stopGroupBox.Controls.Add(this.spinMaxLabel);
            this.stopGroupBox.Controls.Add(this.limitButton);
            this.stopGroupBox.Controls.Add(this.limitTextBox);
            // The stop box and statistics box start disabled. ShowSessionState enables them once a
            // session is running.
            this.stopGroupBox.Enabled = false;
            this.stopGroupBox.Location = new System.Drawing.Point(6, 274);
            this.stopGroupBox.Name = "groupBox2";
            this.stopGroupBox.Size = new System.Drawing.Size(228, 60);
            this.stopGroupBox.TabIndex = 4;
            this.stopGroupBox.TabStop = false;
            this.stopGroupBox.Text = "Stop";
            // 
            // lblSpin
            // 
            this.balanceLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.balanceLabel.AutoSize = true;
            this.balanceLabel.Location = new System.Drawing.Point(176, 16);
            this.balanceLabel.Name = "lblSpin";
            this.balanceLabel.Size = new System.Drawing.Size(46, 13);
            this.balanceLabel.TabIndex = 3;
            this.balanceLabel.Text = "Balance:";
            // 
            // lblBalance
            // 
            this.spinMaxLabel.AutoSize = true;
            this.spinMaxLabel.Location = new System.Drawing.Point(6, 16);
            this.spinMaxLabel.Name = "lblBalance";
            this.spinMaxLabel.Size = new System.Drawing.Size(65, 13);
            this.spinMaxLabel.TabIndex = 2;
            this.spinMaxLabel.Text = "Spin Max %:";
            // 
            // btnLimit
            // 
            this.limitButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.limitButton.Location = new System.Drawing.Point(177, 32);
            this.limitButton.Name = "btnLimit";
            this.limitButton.Size = new System.Drawing.Size(45, 23);
            this.limitButton.TabIndex = 0;
            this.limitButton.Text = "Stop";
            this.limitButton.UseVisualStyleBackColor = true;
            this.limitButton.Click += new System.EventHandler(this.LimitButton_Click);
            // 
            // txtLimit
            // 
            this.limitTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.limitTextBox.Location = new System.Drawing.Point(77, 13);
            this.limitTextBox.Name = "txtLimit";
            this.limitTextBox.Size = new System.Drawing.Size(93, 20);
            this.limitTextBox.TabIndex = 1;
            
            // 
            // sessionTabControl
            // 
            this.sessionTabControl.Controls.Add(this.mainTabPage);
            this.sessionTabControl.Controls.Add(this.listTabPage);
            this.sessionTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionTabControl.Location = new System.Drawing.Point(0, 0);
            this.sessionTabControl.Name = "tabControl1";
            this.sessionTabControl.SelectedIndex = 0;
            this.sessionTabControl.Size = new System.Drawing.Size(248, 366);
            this.sessionTabControl.TabIndex = 5;
            // 
            // tabMain
            // 
            this.mainTabPage.Controls.Add(this.statisticsGroupBox);
            this.mainTabPage.Controls.Add(this.startGroupBox);
            this.mainTabPage.Controls.Add(this.stopGroupBox);
            this.mainTabPage.Location = new System.Drawing.Point(4, 22);
            this.mainTabPage.Name = "tabMain";
            this.mainTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.mainTabPage.Size = new System.Drawing.Size(240, 340);
            this.mainTabPage.TabIndex = 0;
            this.mainTabPage.Text = "Main";
            this.mainTabPage.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.statisticsGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.statisticsGroupBox.Controls.Add(this.statisticsLabel);
            this.statisticsGroupBox.Enabled = false;
            this.statisticsGroupBox.Location = new System.Drawing.Point(6, 55);
            this.statisticsGroupBox.Name = "groupBox3";
            this.statisticsGroupBox.Size = new System.Drawing.Size(228, 213);
            this.statisticsGroupBox.TabIndex = 5;
            this.statisticsGroupBox.TabStop = false;
            this.statisticsGroupBox.Text = "Game Statistics";
            // 
            // lblSpinResult
            // 
            this.statisticsLabel.AutoSize = true;
            this.statisticsLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statisticsLabel.Location = new System.Drawing.Point(7, 20);
            this.statisticsLabel.Name = "lblSpinResult";
            this.statisticsLabel.Size = new System.Drawing.Size(73, 13);
            this.statisticsLabel.TabIndex = 0;
            this.statisticsLabel.Text = "No Results Yet";
            // 
            // tabGraph
            // 
            this.listTabPage.Controls.Add(this.listPanel);
            this.listTabPage.Location = new System.Drawing.Point(4, 22);
            this.listTabPage.Name = "tabGraph";
            this.listTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.listTabPage.Size = new System.Drawing.Size(240, 340);
            this.listTabPage.TabIndex = 1;
            this.listTabPage.Text = "List";
            this.listTabPage.UseVisualStyleBackColor = true;
            this.listTabPage.Enter += new System.EventHandler(this.ListTabPage_Enter);
            // 
            // panel1
            // 
            this.listPanel.AutoScroll = true;
            this.listPanel.Controls.Add(this.sessionTree);
            this.listPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listPanel.Location = new System.Drawing.Point(3, 3);
            this.listPanel.Name = "panel1";
            this.listPanel.Size = new System.Drawing.Size(234, 334);
            this.listPanel.TabIndex = 0;
            // 
            // treeView1
            // 
            this.sessionTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sessionTree.Indent = 12;
            this.sessionTree.Location = new System.Drawing.Point(0, 0);
            this.sessionTree.Name = "treeView1";
            this.sessionTree.Size = new System.Drawing.Size(234, 334);
            this.sessionTree.TabIndex = 0;
            this.sessionTree.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.SessionTree_NodeMouseClick);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 1000;
            // 
            // Overlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 366);
            this.Controls.Add(this.sessionTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Overlay";
            this.Text = "Overlay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FieldCandidate_FormClosing);
            this.startGroupBox.ResumeLayout(false);
            this.startGroupBox.PerformLayout();
            this.stopGroupBox.ResumeLayout(false);
            this.stopGroupBox.PerformLayout();
            this.sessionTabControl.ResumeLayout(false);
            this.mainTabPage.ResumeLayout(false);
            this.statisticsGroupBox.ResumeLayout(false);
            this.statisticsGroupBox.PerformLayout();
            this.listTabPage.ResumeLayout(false);
            this.listPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Predicate holder for List.Exists. It ties one tree node to the record test in
        /// MatchesNode.
        /// </summary>
        private sealed class HelperQueue
        {
            /// <summary>
            /// Must be set before MatchesNode is passed to Exists, because reading Name through a
            /// null node would throw.
            /// </summary>
            public TreeNode node;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HelperQueue()
            {
                ConfigurationQueue.VerifyAdvisor();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool MatchesNode(Mapping session)
            {
                // Compares the record's sessionId, as a string, with the node key assigned in
                // RebuildSessionTree. Both sides must use the same default int formatting for a
                // match.
                return session.sessionId.ToString() == node.Name;
            }
        }
    }
}
