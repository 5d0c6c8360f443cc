using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Globalization;
using System.Drawing;

namespace @void
{
    /// <summary>
    /// Session window with three areas: a start box, a stop box and live statistics on the Main
    /// tab, and the year, month and day tree of past sessions on the List tab.
    /// </summary>
    class FieldCandidate : Form
    {
        internal string visitorCandidate;

        delegate void GenericQueue(object sender, EventArgs e);

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal FieldCandidate()
        {
            // The controls must exist before the handlers are subscribed, because either event can
            // call into PopIdentifier or IncludeIdentifier at once. The initial fill runs after
            // subscribing, so a change between the two steps is still picked up.
            ConfigurationQueue.VerifyAdvisor();
            AwakeIdentifier();
            PredicateCandidate.schemaCandidate.AddSessionChanged(new EventHandler(SelectIdentifier));
            PredicateCandidate._ObserverCandidate.ReadReg(new EventHandler(ResolveIdentifier));
            try
            {
                // Any failure in the first fill is reported through CollectIterator instead of
                // escaping the constructor, so the window is still created.
                PopIdentifier();
                IncludeIdentifier();
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(600, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SelectIdentifier(object def, EventArgs pol)
        {
            // Both handlers can be raised from other threads. BeginInvoke re-posts the same call
            // onto the UI thread without blocking the raiser, and the return stops the off-thread
            // call from touching controls.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new GenericQueue(SelectIdentifier), new object[] { def, pol });
                return;
            }
            PopIdentifier();            
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResolveIdentifier(object def, EventArgs result)
        {
            if (this.InvokeRequired)
            {
                // Same pattern as SelectIdentifier. The tree is rebuilt only on the thread that
                // owns the form.
                this.BeginInvoke(new GenericQueue(ResolveIdentifier), new object[] { def, result });
                return;
            }

            IncludeIdentifier();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void IncludeIdentifier()
        {
            try
            {
                // The loop works on the list returned here. The pruning pass checks against this
                // same list, so both passes see one consistent set of records.
                List<Mapping> observerSetupNodes = PredicateCandidate._ObserverCandidate.CloneReg();
                for (int i = 0; i < observerSetupNodes.Count; i++)
                {
                    int timerParameterNode = observerSetupNodes[i].startTime.Year;
                    int filterValueNode = observerSetupNodes[i].startTime.Month;
                    int selectionResultNode = observerSetupNodes[i].startTime.Day;

                    // The year node is keyed and labelled with the plain year number, for example
                    // "2024".
                    TreeNode toolResultNodeYear;

                    // Find(...)[0] cannot miss here, because ContainsKey has just confirmed a node
                    // with that key exists in the same collection.
                    if (merchantCandidate.Nodes.ContainsKey(timerParameterNode.ToString()))
                    {
                        toolResultNodeYear = merchantCandidate.Nodes.Find(timerParameterNode.ToString(), false)[0];
                    }
                    else
                    {
                        toolResultNodeYear = merchantCandidate.Nodes.Add(timerParameterNode.ToString(), timerParameterNode.ToString());
                    }

                    TreeNode originalSetupNodeMonth;

                    // A month key is the year string followed by the month number, so March 2024
                    // gives "20243". Its text is the invariant month name, "March".
                    if (toolResultNodeYear.Nodes.ContainsKey(timerParameterNode.ToString() + filterValueNode.ToString()))
                    {
                        originalSetupNodeMonth = toolResultNodeYear.Nodes.Find(timerParameterNode.ToString() + filterValueNode.ToString(), false)[0];
                    }
                    else
                    {
                        originalSetupNodeMonth = toolResultNodeYear.Nodes.Add(timerParameterNode.ToString() + filterValueNode.ToString(), DateTimeFormatInfo.GetInstance(CultureInfo.InvariantCulture).GetMonthName(filterValueNode));
                    }

                    // Day nodes are keyed by the record's sessionId value, not by the date. Several
                    // sessions on one day therefore get separate leaves, and the key can be parsed
                    // back as an int when the node is clicked.
                    if (!originalSetupNodeMonth.Nodes.ContainsKey(observerSetupNodes[i].sessionId.ToString()))
                    {
                        // Leaf text is the two-digit day, a dash and sessionName. Day 5 with "A"
                        // gives "05 - A".
                        TreeNode newDayNode = originalSetupNodeMonth.Nodes.Add(observerSetupNodes[i].sessionId.ToString(), selectionResultNode.ToString("00") + " - " + observerSetupNodes[i].sessionName);
                        
                    }
                    else
                    {
                        TreeNode[] schemaSetupNodes = null;

                        schemaSetupNodes = originalSetupNodeMonth.Nodes.Find(observerSetupNodes[i].sessionId.ToString(), false);

                        if (schemaSetupNodes.Length > 0)
                        {
                            TreeNode setupNode = schemaSetupNodes[0];

                            // Text is reassigned only when it differs, so an unchanged tree is not
                            // repainted on every refresh.
                            if (setupNode.Text != selectionResultNode.ToString("00") + " - " + observerSetupNodes[i].sessionName)
                            {
                                setupNode.Text = selectionResultNode.ToString("00") + " - " + observerSetupNodes[i].sessionName;                                
                            }

                        }
                    }
                }

                // Each collection is copied into an ArrayList before it is walked, so
                // dayNode.Remove() and the parent removals below do not change the collection
                // being enumerated. Enumerating the live TreeNodeCollection while removing from it
                // would throw.
                foreach (TreeNode yearNode in new System.Collections.ArrayList(merchantCandidate.Nodes))
                {
                    foreach (TreeNode monthNode in new System.Collections.ArrayList(yearNode.Nodes))
                    {
                        foreach (TreeNode dayNode in new System.Collections.ArrayList(monthNode.Nodes))
                        {
                            HelperQueue helperQueue = new HelperQueue();
                            helperQueue.m_ThreadQueue = dayNode;
                            // A day node survives only if some record in the current list has a
                            // sessionId whose string equals the node's Name. Every other node is a
                            // session that no longer exists and is pruned.
                            if(!observerSetupNodes.Exists(helperQueue.SortFilter))
                            {
                                dayNode.Remove();
                                // Parents are pruned bottom-up. The month goes first once its last
                                // day is gone, then the year once its last month is gone, so the
                                // tree never keeps empty branches.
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
                PredicateCandidate.CollectIterator(502, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ChangeIdentifier(object value, TreeNodeMouseClickEventArgs token)
        {
            try
            {
                // Only leaves open details. Year and month nodes always have children, since empty
                // ones are pruned, so clicks on them do nothing.
                if (token.Node.Nodes.Count == 0)
                {
                    int timerParameterNode = 0;

                    // A leaf's Name is the record's sessionId written by IncludeIdentifier. A name
                    // that is not an int opens nothing.
                    if (int.TryParse(token.Node.Name, out timerParameterNode))
                    {
                        CollectionHelper observerSetup = new CollectionHelper(timerParameterNode, this);
                        observerSetup.Show();
                    }
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(602, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateIdentifier(object setup, EventArgs token)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DisableIdentifier(object def, EventArgs selection)
        {
            // The filter text is passed as typed, and may be empty, then cleared so the next start
            // begins with an empty box.
            PredicateCandidate.schemaCandidate.StartSession(this._ContextCandidate.Text);
            this._ContextCandidate.Text = String.Empty;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MapIdentifier(object last, EventArgs caller)
        {
            try
            {
                double filterContex = 0.0;

                // Empty text leaves filterContex at 0.0, which is sent as "no limit". Otherwise
                // the text must parse as a double under the current culture, for example "12.5".
                // The box is cleared only after a value has been accepted.
                if (this.m_StubCandidate.Text == String.Empty || (double.TryParse(this.m_StubCandidate.Text, out filterContex)))
                {
                    PredicateCandidate.schemaCandidate.StopSession(filterContex);                    
                    this.m_StubCandidate.Text = String.Empty;
                }
                else
                {
                    // Invalid input leaves the text in place so the user can correct it.
                    MessageBox.Show("Values must be numeric or empty for no limit ", "Limit the future");
                }

            }
            catch (Exception ex)
            {
                PredicateCandidate.CollectIterator(604, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PopIdentifier()
        {
            // A positive CurrentSessionId() means a session is running. The start box is locked, and the
            // statistics and stop boxes are enabled. Otherwise the states are reversed.
            if (PredicateCandidate.schemaCandidate.CurrentSessionId() > 0)
            {
                this.setterCandidate.Enabled = false;
                this.processCandidate.Enabled = true;
                this.proccesorCandidate.Enabled = true;
            }
            else
            {
                this.setterCandidate.Enabled = true;
                this.processCandidate.Enabled = false;
                this.proccesorCandidate.Enabled = false;
            }
            // A null statistic leaves the label and visitorCandidate untouched, so the last text
            // shown stays in place.
            Mapping statistic = PredicateCandidate.schemaCandidate.GetCurrentSession();

            if (statistic != null)
            {
                try
                {
                    // When sessionId is 0, the session name and bet list are left blank while the
                    // counters are still shown. The ratio fields are fractions scaled by 100, so
                    // dic = 0.125 gives "12.50%".
                    this.visitorCandidate = "Session: " + (statistic.sessionId == 0 ? "" : statistic.sessionName) + ", "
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

                    this.m_TokenizerCandidate.Text = this.visitorCandidate;
                }
                catch (Exception ex)
                {
                    PredicateCandidate.CollectIterator(605, ex);
                }

            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComputeIdentifier(object setup, FormClosingEventArgs b)
        {
            // The user's close is cancelled and the window only hidden. The form instance, its
            // event subscriptions and the tree survive and can be shown again. Other closes
            // (application exit, log-off, shutdown) go ahead.
            if (b.CloseReason == CloseReason.UserClosing) { b.Cancel = true; this.Hide(); }

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool iskey)
        {
            // The container owns the timer created in AwakeIdentifier, so disposing it releases
            // the timer together with the form.
            if (iskey && m_InstanceCandidate != null)
            {
                m_InstanceCandidate.Dispose();
            }
            base.Dispose(iskey);
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer m_InstanceCandidate;
        private System.Windows.Forms.Button parameterCandidate;
        private System.Windows.Forms.TextBox _ContextCandidate;
        private System.Windows.Forms.Label m_ItemCandidate;
        private System.Windows.Forms.GroupBox setterCandidate;
        private System.Windows.Forms.GroupBox proccesorCandidate;
        private System.Windows.Forms.Label _MessageCandidate;
        private System.Windows.Forms.Button _AuthenticationCandidate;
        private System.Windows.Forms.TextBox m_StubCandidate;
        private System.Windows.Forms.Label creatorCandidate;        
        private System.Windows.Forms.TabControl _DatabaseCandidate;
        private System.Windows.Forms.TabPage connectionCandidate;
        private System.Windows.Forms.TabPage m_SerializerCandidate;
        private System.Windows.Forms.Panel wrapperCandidate;

        private System.Windows.Forms.GroupBox processCandidate;
        private System.Windows.Forms.Label m_TokenizerCandidate;
        
        private System.Windows.Forms.Timer m_MethodCandidate;
        private System.Windows.Forms.TreeView merchantCandidate;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AwakeIdentifier()
        {
            this.m_InstanceCandidate = new System.ComponentModel.Container(); System.ComponentModel.ComponentResourceManager serviceCandidate = new System.ComponentModel.ComponentResourceManager(typeof(FieldCandidate));
            this.parameterCandidate = new System.Windows.Forms.Button();
            this._ContextCandidate = new System.Windows.Forms.TextBox();
            this.m_ItemCandidate = new System.Windows.Forms.Label();
            this.setterCandidate = new System.Windows.Forms.GroupBox();
            this.proccesorCandidate = new System.Windows.Forms.GroupBox();
            this.creatorCandidate = new System.Windows.Forms.Label();
            this._MessageCandidate = new System.Windows.Forms.Label();
            this._AuthenticationCandidate = new System.Windows.Forms.Button();
            this.m_StubCandidate = new System.Windows.Forms.TextBox();
            this._DatabaseCandidate = new System.Windows.Forms.TabControl();
            this.connectionCandidate = new System.Windows.Forms.TabPage();
            this.processCandidate = new System.Windows.Forms.GroupBox();
            this.m_TokenizerCandidate = new System.Windows.Forms.Label();
            this.m_SerializerCandidate = new System.Windows.Forms.TabPage();
            this.wrapperCandidate = new System.Windows.Forms.Panel();
            this.merchantCandidate = new System.Windows.Forms.TreeView();
            // The timer is created with the container so Dispose releases it.
            this.m_MethodCandidate = new System.Windows.Forms.Timer(this.m_InstanceCandidate);
            this.setterCandidate.SuspendLayout();
            this.proccesorCandidate.SuspendLayout();
            this._DatabaseCandidate.SuspendLayout();
            this.connectionCandidate.SuspendLayout();
            this.processCandidate.SuspendLayout();
            this.m_SerializerCandidate.SuspendLayout();
            this.wrapperCandidate.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnStart
            // 
            this.parameterCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.parameterCandidate.Location = new System.Drawing.Point(177, 11);
            this.parameterCandidate.Name = "btnStart";
            this.parameterCandidate.Size = new System.Drawing.Size(45, 23);
            this.parameterCandidate.TabIndex = 0;
            this.parameterCandidate.Text = "Start";
            this.parameterCandidate.UseVisualStyleBackColor = true;
            this.parameterCandidate.Click += new System.EventHandler(this.DisableIdentifier);
            // 
            // txtFilter
            // 
            this._ContextCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this._ContextCandidate.Location = new System.Drawing.Point(47, 13);
            this._ContextCandidate.Name = "txtFilter";
            this._ContextCandidate.Size = new System.Drawing.Size(124, 20);
            this._ContextCandidate.TabIndex = 1;
            // 
            // lblFilter
            // 
            this.m_ItemCandidate.AutoSize = true;
            this.m_ItemCandidate.Location = new System.Drawing.Point(6, 16);
            this.m_ItemCandidate.Name = "lblFilter";
            this.m_ItemCandidate.Size = new System.Drawing.Size(35, 13);
            this.m_ItemCandidate.TabIndex = 2;
            this.m_ItemCandidate.Text = "Filter:";
            // 
            // groupBox1
            // 
            this.setterCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.setterCandidate.Controls.Add(this.m_ItemCandidate);
            this.setterCandidate.Controls.Add(this.parameterCandidate);
            this.setterCandidate.Controls.Add(this._ContextCandidate);
            this.setterCandidate.Location = new System.Drawing.Point(6, 6);
            this.setterCandidate.Name = "groupBox1";
            this.setterCandidate.Size = new System.Drawing.Size(228, 43);
            this.setterCandidate.TabIndex = 3;
            this.setterCandidate.TabStop = false;
            this.setterCandidate.Text = "Start";
            // 
            // groupBox2
            // 
            this.proccesorCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.proccesorCandidate.Controls.Add(this.creatorCandidate);
            this.proccesorCandidate.Controls.Add(this._MessageCandidate);
            this.proccesorCandidate.Controls.Add(this._AuthenticationCandidate);
            this.proccesorCandidate.Controls.Add(this.m_StubCandidate);
            // The stop box and statistics box start disabled. PopIdentifier enables them once a
            // session is running.
            this.proccesorCandidate.Enabled = false;
            this.proccesorCandidate.Location = new System.Drawing.Point(6, 274);
            this.proccesorCandidate.Name = "groupBox2";
            this.proccesorCandidate.Size = new System.Drawing.Size(228, 60);
            this.proccesorCandidate.TabIndex = 4;
            this.proccesorCandidate.TabStop = false;
            this.proccesorCandidate.Text = "Stop";
            // 
            // lblSpin
            // 
            this.creatorCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.creatorCandidate.AutoSize = true;
            this.creatorCandidate.Location = new System.Drawing.Point(176, 16);
            this.creatorCandidate.Name = "lblSpin";
            this.creatorCandidate.Size = new System.Drawing.Size(46, 13);
            this.creatorCandidate.TabIndex = 3;
            this.creatorCandidate.Text = "Balance:";
            // 
            // lblBalance
            // 
            this._MessageCandidate.AutoSize = true;
            this._MessageCandidate.Location = new System.Drawing.Point(6, 16);
            this._MessageCandidate.Name = "lblBalance";
            this._MessageCandidate.Size = new System.Drawing.Size(65, 13);
            this._MessageCandidate.TabIndex = 2;
            this._MessageCandidate.Text = "Spin Max %:";
            // 
            // btnLimit
            // 
            this._AuthenticationCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._AuthenticationCandidate.Location = new System.Drawing.Point(177, 32);
            this._AuthenticationCandidate.Name = "btnLimit";
            this._AuthenticationCandidate.Size = new System.Drawing.Size(45, 23);
            this._AuthenticationCandidate.TabIndex = 0;
            this._AuthenticationCandidate.Text = "Stop";
            this._AuthenticationCandidate.UseVisualStyleBackColor = true;
            this._AuthenticationCandidate.Click += new System.EventHandler(this.MapIdentifier);
            // 
            // txtLimit
            // 
            this.m_StubCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.m_StubCandidate.Location = new System.Drawing.Point(77, 13);
            this.m_StubCandidate.Name = "txtLimit";
            this.m_StubCandidate.Size = new System.Drawing.Size(93, 20);
            this.m_StubCandidate.TabIndex = 1;
            
            // 
            // _DatabaseCandidate
            // 
            this._DatabaseCandidate.Controls.Add(this.connectionCandidate);
            this._DatabaseCandidate.Controls.Add(this.m_SerializerCandidate);
            this._DatabaseCandidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this._DatabaseCandidate.Location = new System.Drawing.Point(0, 0);
            this._DatabaseCandidate.Name = "tabControl1";
            this._DatabaseCandidate.SelectedIndex = 0;
            this._DatabaseCandidate.Size = new System.Drawing.Size(248, 366);
            this._DatabaseCandidate.TabIndex = 5;
            // 
            // tabMain
            // 
            this.connectionCandidate.Controls.Add(this.processCandidate);
            this.connectionCandidate.Controls.Add(this.setterCandidate);
            this.connectionCandidate.Controls.Add(this.proccesorCandidate);
            this.connectionCandidate.Location = new System.Drawing.Point(4, 22);
            this.connectionCandidate.Name = "tabMain";
            this.connectionCandidate.Padding = new System.Windows.Forms.Padding(3);
            this.connectionCandidate.Size = new System.Drawing.Size(240, 340);
            this.connectionCandidate.TabIndex = 0;
            this.connectionCandidate.Text = "Main";
            this.connectionCandidate.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.processCandidate.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.processCandidate.Controls.Add(this.m_TokenizerCandidate);
            this.processCandidate.Enabled = false;
            this.processCandidate.Location = new System.Drawing.Point(6, 55);
            this.processCandidate.Name = "groupBox3";
            this.processCandidate.Size = new System.Drawing.Size(228, 213);
            this.processCandidate.TabIndex = 5;
            this.processCandidate.TabStop = false;
            this.processCandidate.Text = "Game Statistics";
            // 
            // lblSpinResult
            // 
            this.m_TokenizerCandidate.AutoSize = true;
            this.m_TokenizerCandidate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_TokenizerCandidate.Location = new System.Drawing.Point(7, 20);
            this.m_TokenizerCandidate.Name = "lblSpinResult";
            this.m_TokenizerCandidate.Size = new System.Drawing.Size(73, 13);
            this.m_TokenizerCandidate.TabIndex = 0;
            this.m_TokenizerCandidate.Text = "No Results Yet";
            // 
            // tabGraph
            // 
            this.m_SerializerCandidate.Controls.Add(this.wrapperCandidate);
            this.m_SerializerCandidate.Location = new System.Drawing.Point(4, 22);
            this.m_SerializerCandidate.Name = "tabGraph";
            this.m_SerializerCandidate.Padding = new System.Windows.Forms.Padding(3);
            this.m_SerializerCandidate.Size = new System.Drawing.Size(240, 340);
            this.m_SerializerCandidate.TabIndex = 1;
            this.m_SerializerCandidate.Text = "List";
            this.m_SerializerCandidate.UseVisualStyleBackColor = true;
            this.m_SerializerCandidate.Enter += new System.EventHandler(this.UpdateIdentifier);
            // 
            // panel1
            // 
            this.wrapperCandidate.AutoScroll = true;
            this.wrapperCandidate.Controls.Add(this.merchantCandidate);
            this.wrapperCandidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.wrapperCandidate.Location = new System.Drawing.Point(3, 3);
            this.wrapperCandidate.Name = "panel1";
            this.wrapperCandidate.Size = new System.Drawing.Size(234, 334);
            this.wrapperCandidate.TabIndex = 0;
            // 
            // treeView1
            // 
            this.merchantCandidate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.merchantCandidate.Indent = 12;
            this.merchantCandidate.Location = new System.Drawing.Point(0, 0);
            this.merchantCandidate.Name = "treeView1";
            this.merchantCandidate.Size = new System.Drawing.Size(234, 334);
            this.merchantCandidate.TabIndex = 0;
            this.merchantCandidate.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ChangeIdentifier);
            // 
            // m_MethodCandidate
            // 
            this.m_MethodCandidate.Enabled = true;
            this.m_MethodCandidate.Interval = 1000;
            // 
            // Overlay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(248, 366);
            this.Controls.Add(this._DatabaseCandidate);
            this.Icon = ((System.Drawing.Icon)(serviceCandidate.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Overlay";
            this.Text = "Overlay";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ComputeIdentifier);
            this.setterCandidate.ResumeLayout(false);
            this.setterCandidate.PerformLayout();
            this.proccesorCandidate.ResumeLayout(false);
            this.proccesorCandidate.PerformLayout();
            this._DatabaseCandidate.ResumeLayout(false);
            this.connectionCandidate.ResumeLayout(false);
            this.processCandidate.ResumeLayout(false);
            this.processCandidate.PerformLayout();
            this.m_SerializerCandidate.ResumeLayout(false);
            this.wrapperCandidate.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Predicate holder for List.Exists. It ties one tree node to the record test in
        /// SortFilter.
        /// </summary>
        private sealed class HelperQueue
        {
            public TreeNode m_ThreadQueue;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public HelperQueue()
            {
                ConfigurationQueue.VerifyAdvisor();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            internal bool SortFilter(Mapping i)
            {
                // Compares the record's sessionId, as a string, with the node key assigned in
                // IncludeIdentifier. Both sides must use the same default int formatting for a
                // match.
                return i.sessionId.ToString() == m_ThreadQueue.Name;
            }
        }
    }
}
