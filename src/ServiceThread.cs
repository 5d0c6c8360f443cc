/*
 * Builds a Windows Forms options panel over a shared preferences object and a map state, both
 * reached through PredicateCandidate. The constructor lays out the controls, subscribes to region,
 * run-list and addon change events, fills the map list and the resource, size and session views,
 * then copies the stored settings into their controls. Simple controls each write one preference
 * from their change handlers. The resource, size and session views are instead turned into lists
 * of checked IDs by the Apply methods and handed to the matching filter setter. Outside events are
 * marshalled onto the UI thread before they touch a control, and two flags stop handlers from
 * re-entering during programmatic changes.
 */
namespace @void
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    /// <summary>
    /// Options window whose controls write straight into the settings object on every change, so
    /// there is no separate apply or save step. The user's close only hides it, so one instance
    /// lives for the whole run.
    /// </summary>
    internal class ServiceThread : Form
    {
        /// <summary>
        /// Set just before the form itself changes mapComboBox.SelectedIndex, so that the next
        /// SelectedIndexChanged is swallowed instead of asking the map to switch. That one event
        /// resets it.
        /// </summary>
        private bool ignoreMapSelectionChange;
        /// <summary>
        /// True only while ToggleSizesButton_Click sets every item, so
        /// SizeCheckedListBox_SelectedIndexChanged does not write the size filter part-way through.
        /// The button writes it once at the end.
        /// </summary>
        private bool togglingSizes;
        private IContainer components;
        private AuthenticationThread toolStrip;
        private ToolStripComboBox mapComboBox;
        private ToolStripButton overlayButton;
        private TabControl tabControl;
        private TabPage resourcesTabPage;
        private TabPage sizesTabPage;
        private TabPage filtersTabPage;
        private TabPage sessionsTabPage;
        private TreeView resourceTreeView;
        private CheckedListBox sizeCheckedListBox;
        private Button toggleSizesButton;
        private DateTimePicker dateFromPicker;
        private Label dateTillLabel;
        private DateTimePicker dateTillPicker;
        private Label dateFromLabel;
        private GroupBox dateFilterGroupBox;
        private GroupBox depthFilterGroupBox;
        private Label depthFromLabel;
        private Label depthTillLabel;
        private GroupBox coordFilterGroupBox;
        private TextBox coordY2TextBox;
        private TextBox coordX2TextBox;
        private TextBox coordY1TextBox;
        private TextBox coordX1TextBox;
        private Label coordXLabel;
        private Label coordYLabel;
        private TextBox depthTillTextBox;
        private TextBox depthFromTextBox;
        private CheckBox coordFilterClaimsCheckBox;
        private CheckBox depthFilterCheckBox;
        private CheckBox dateFilterClaimsCheckBox;
        private CheckBox showOnlyMyClaimsCheckBox;
        private CheckBox zoomAnimationCheckBox;
        private CheckBox followOnPCheckBox;
        private Panel sessionsPanel;
        private CheckBox alwaysOnTopCheckBox;
        private CheckBox coordFilterDropsCheckBox;
        private CheckBox dateFilterDropsCheckBox;
        private Label hoursLabel;
        private TextBox lastHoursTextBox;
        private CheckBox lastHoursCheckBox;
        private Panel dropsFilterPanel;
        private CheckBox showEnmCheckBox;
        private CheckBox showOreCheckBox;
        private CheckBox showClaimTimersCheckBox;
        private CheckBox showTreCheckBox;
        private CheckBox zoomOnPCheckBox;
        private TreeView sessionTreeView;
        private CheckBox showPerformanceStatsCheckBox;
        private TabPage addonsTabPage;
        private GroupBox hexGridGroupBox;
        private RadioButton secondShapeRadioButton;
        private RadioButton firstShapeRadioButton;
        private CheckBox showHexGridCheckBox;
        private Button setDeploymentButton;
        private ComboBox hexSizeComboBox;
        private Label hexSizeHintLabel;
        private GroupBox extraGroupBox;
        private ComboBox extraComboBox;
        private CheckBox extraOptionCheckBox;
        private CheckBox extraSecondCheckBox;
        private GroupBox extraModeGroupBox;
        private RadioButton extraModeFirstRadioButton;
        private RadioButton extraModeSecondRadioButton;

        /// <summary>
        /// Order matters here. InitializeComponent creates every control, so it must run before the
        /// event subscriptions, whose handlers reach into those controls. Loading the settings
        /// assigns control values, and each assignment raises the handler wired in
        /// InitializeComponent, which writes the same value straight back into preferences. For the
        /// integer text boxes that round trip gives back the number that was read. Any exception in
        /// the loading block is logged with code 500, and the assignments after the failing one are
        /// skipped, so those controls keep their designer defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal ServiceThread()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.InitializeComponent();
            // Each handler subscribed here checks InvokeRequired and re-posts itself with
            // BeginInvoke, so the source may raise these events from any thread.
            PredicateCandidate.mapState.AddRegionChangedHandler(new EventHandler(this.OnMapChanged));
            PredicateCandidate.findsDatabase.AddRunsChangedHandler(new EventHandler(this.OnSessionsChanged));
            PredicateCandidate.m_AlgoCandidate.ComputeReg(new EventHandler(this.OnAddonStateChanged));
            try
            {
                this.mapComboBox.Items.Clear();
                // Index 0 is a fixed entry, and the loop below starts at 1, so combo index i lines
                // up with regionNames[i] and with the page number used by GetRegion and ChangeRegion.
                this.mapComboBox.Items.Add(ReponseQueue.StartFilter(48824));
                // Slot 0 already holds the fixed entry, so with five region names the combo gets
                // five items: the fixed one, then names 1 to 4.
                for (int i = 1; i < PredicateCandidate.findsDatabase.regionNames.Length; i++)
                {
                    this.mapComboBox.Items.Add(PredicateCandidate.findsDatabase.regionNames[i]);
                }
                // These three fills run before any checkbox setting is copied. Each one ends by
                // writing its current filter list into preferences.
                this.FillResourceTree();
                this.LoadSizeList();
                this.RefreshSessionTree();
                this.dateFilterClaimsCheckBox.Checked = PredicateCandidate.preferences.Map_UseDateFilterForClaims;
                this.dateFilterDropsCheckBox.Checked = PredicateCandidate.preferences.Map_UseDateFilterForDrops;
                this.dateFromPicker.Value = PredicateCandidate.preferences.Map_UseDateFilterFrom;
                this.dateTillPicker.Value = PredicateCandidate.preferences.Map_UseDateFilterTill;
                this.depthFilterCheckBox.Checked = PredicateCandidate.preferences.Map_UseDepthFilter;
                this.depthFromTextBox.Text = PredicateCandidate.preferences.Map_UseDepthFilterFrom.ToString();
                this.depthTillTextBox.Text = PredicateCandidate.preferences.Map_UseDepthFilterTill.ToString();
                this.coordFilterClaimsCheckBox.Checked = PredicateCandidate.preferences.Map_UseCoordFilterForClaims;
                this.coordFilterDropsCheckBox.Checked = PredicateCandidate.preferences.Map_UseCoordFilterForDrops;
                this.coordX1TextBox.Text = PredicateCandidate.preferences.Map_UseCoordFilterX1.ToString();
                this.coordX2TextBox.Text = PredicateCandidate.preferences.Map_UseCoordFilterX2.ToString();
                this.coordY1TextBox.Text = PredicateCandidate.preferences.Map_UseCoordFilterY1.ToString();
                this.coordY2TextBox.Text = PredicateCandidate.preferences.Map_UseCoordFilterY2.ToString();
                this.showClaimTimersCheckBox.Checked = PredicateCandidate.preferences.Map_ShowClaimTimers;
                this.showOnlyMyClaimsCheckBox.Checked = PredicateCandidate.preferences.Map_ShowOnlyMyClaims;
                this.zoomAnimationCheckBox.Checked = PredicateCandidate.preferences.Map_ZoomAnimation;
                this.followOnPCheckBox.Checked = PredicateCandidate.preferences.Map_FollowOnP;
                this.zoomOnPCheckBox.Checked = PredicateCandidate.preferences.Map_ZoomOnP;
                this.alwaysOnTopCheckBox.Checked = PredicateCandidate.preferences.Map_AlwaysOnTop;
                this.showPerformanceStatsCheckBox.Checked = PredicateCandidate.preferences.Map_ShowPerformaceStats;
                this.lastHoursCheckBox.Checked = PredicateCandidate.preferences.Drops_UseLastXHours;
                this.lastHoursTextBox.Text = PredicateCandidate.preferences.Drops_LastXHoursValue.ToString(ReponseQueue.StartFilter(53830));
                this.showOreCheckBox.Checked = PredicateCandidate.preferences.Drops_ShowOre;
                this.showEnmCheckBox.Checked = PredicateCandidate.preferences.Drops_ShowEnm;
                this.showTreCheckBox.Checked = PredicateCandidate.preferences.Drops_ShowTre;
                this.showHexGridCheckBox.Checked = PredicateCandidate.preferences.Addon_HexGrid_Show;
                // A stored index below -1 or above the three designer items throws here. The catch
                // below then logs it, and the shape radios and hex grid availability are left as
                // the designer set them. A value of -1 just clears the selection.
                this.hexSizeComboBox.SelectedIndex = PredicateCandidate.preferences.Addon_Hexgrid_Size;
                // For a stored shape of 1, the first radio is set false and its handler stores
                // nothing because neither radio is checked yet. The second is then set true. Any
                // value other than 0 or 1 leaves both radios unchecked.
                this.firstShapeRadioButton.Checked = PredicateCandidate.preferences.Addon_Hexgrid_Shape == 0;
                this.secondShapeRadioButton.Checked = PredicateCandidate.preferences.Addon_Hexgrid_Shape == 1;
                this.showHexGridCheckBox.Checked = PredicateCandidate.preferences.Addon_HexGrid_Show;
                // The designer creates the hex grid box disabled, and this call and later addon
                // events decide whether it is enabled.
                this.UpdateHexGridAvailability();
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(500, exception);
            }
        }

        /// <summary>
        /// If called from another thread, it posts itself with BeginInvoke and returns at once, so
        /// the sync happens later and the caller does not wait. The flag is set only when the index
        /// really differs, so a change event is sure to follow and consume it. Set while already in
        /// sync, it would linger and swallow the user's next pick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnMapChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventInvoker(this.OnMapChanged), new object[] { sender, e });
            }
            else if (this.mapComboBox.SelectedIndex != PredicateCandidate.mapState.GetRegion())
            {
                // The flag makes the next SelectedIndexChanged a no-op. Without it, syncing the
                // combo to the current map would call SelectMap and ask for a map switch that
                // is already in effect.
                this.ignoreMapSelectionChange = true;
                this.mapComboBox.SelectedIndex = PredicateCandidate.mapState.GetRegion();
            }
        }

        /// <summary>
        /// Rebuilds the session tree on the UI thread whenever the run list changes. Calls from
        /// other threads are re-posted through BeginInvoke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnSessionsChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventInvoker(this.OnSessionsChanged), new object[] { sender, e });
            }
            else
            {
                this.RefreshSessionTree();
            }
        }

        /// <summary>
        /// Re-evaluates whether the hex grid controls are enabled, on the UI thread, whenever the
        /// addon state changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OnAddonStateChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new EventInvoker(this.OnAddonStateChanged), new object[] { sender, e });
            }
            else
            {
                this.UpdateHexGridAvailability();
            }
        }

        /// <summary>
        /// Builds the resource tree once: a stand-alone node first, then three group nodes added
        /// after their children are filled. The stand-alone node must stay at Nodes[0], because
        /// ApplyResourceFilter reads it there by position. Each leaf's Name is its serverNames
        /// index as text, which ApplyResourceFilter parses back into the ID. If serverTypes is
        /// shorter than serverNames, the indexing throws and the error is logged with code 501. The
        /// tree is then left with only the stand-alone node, and the filter is not rewritten.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FillResourceTree()
        {
            try
            {
                var nodeOthers = new TreeNode();
                nodeOthers.Name = ReponseQueue.StartFilter(62730);
                nodeOthers.Text = ReponseQueue.StartFilter(62730);
                nodeOthers.Checked = true;
                var nodeOres = new TreeNode();
                nodeOres.Name = ReponseQueue.StartFilter(76944);
                nodeOres.Text = ReponseQueue.StartFilter(76944);
                nodeOres.Checked = true;
                var nodeTres = new TreeNode();
                nodeTres.Name = ReponseQueue.StartFilter(76966);
                nodeTres.Text = ReponseQueue.StartFilter(76966);
                nodeTres.Checked = true;
                var item0 = new TreeNode();
                item0.Checked = true;
                item0.Name = ReponseQueue.StartFilter(146);
                item0.Text = ReponseQueue.StartFilter(8846);
                resourceTreeView.Nodes.Add(item0);
                // Index 0 of serverNames is skipped. It is covered by the stand-alone node above.
                for (int resid = 1; resid < PredicateCandidate.findsDatabase.serverNames.Length; resid++)
                {
                    var item = new TreeNode();
                    // Map_HiddenResourceId lists IDs to hide, so a listed ID starts unchecked and
                    // every other ID starts checked.
                    if (PredicateCandidate.preferences.Map_HiddenResourceId.Contains(resid))
                    {
                        item.Checked = false;
                    }
                    else
                    {
                        item.Checked = true;
                    }
                    item.Name = resid.ToString();
                    // Four fixed substrings are stripped from the server name to form the label.
                    // The Name keeps the numeric ID, so the label text plays no part in filtering.
                    item.Text = PredicateCandidate.findsDatabase.serverNames[resid].Replace(ReponseQueue.StartFilter(76988), "")
                        .Replace(ReponseQueue.StartFilter(76998), "")
                        .Replace(ReponseQueue.StartFilter(77014), "")
                        .Replace(ReponseQueue.StartFilter(77026), "");
                    // serverTypes[resid] chooses the group: 0 and 1 go to their own parents, and any
                    // other value falls into the third group. The groups are always shown checked,
                    // whatever state their children have.
                    if (PredicateCandidate.findsDatabase.serverTypes[resid] == 0)
                    {
                        nodeOthers.Nodes.Add(item);
                    }
                    else if (PredicateCandidate.findsDatabase.serverTypes[resid] == 1)
                    {
                        nodeOres.Nodes.Add(item);
                    }
                    else
                    {
                        nodeTres.Nodes.Add(item);
                    }
                }
                // The groups go in after the loop, so they follow the stand-alone node. Their own
                // checkboxes are never added to the filter and serve only to set all their
                // children at once.
                resourceTreeView.Nodes.Add(nodeOthers);
                resourceTreeView.Nodes.Add(nodeOres);
                resourceTreeView.Nodes.Add(nodeTres);
                this.ApplyResourceFilter();
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(501, exception);
            }
        }

        /// <summary>
        /// Checks each size item unless its index is listed in Map_HiddenSizes, then rewrites the
        /// size filter from the result. The stored list holds excluded indices, but ApplySizeFilter
        /// sends the included ones. With four items and {1} hidden, items 0, 2 and 3 end up checked
        /// and SetSizeFilter receives [0, 2, 3].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadSizeList()
        {
            for (int i = 0; i < sizeCheckedListBox.Items.Count; i++)
            {
                if (PredicateCandidate.preferences.Map_HiddenSizes.Contains(i))
                {
                    sizeCheckedListBox.SetItemChecked(i, false);
                }
                else
                {
                    sizeCheckedListBox.SetItemChecked(i, true);
                }
            }
            this.ApplySizeFilter();
        }

        /// <summary>
        /// Merges the runs from LoadRuns into a three-level tree of year, month and session,
        /// keeping existing nodes and their check states. New nodes at every level start checked. A
        /// second pass removes sessions no longer in the list and any month or year left empty by
        /// that, and then the session filter is rewritten. Errors are logged with code 502.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshSessionTree()
        {
            try
            {
                List<Mapping> list = PredicateCandidate.findsDatabase.LoadRuns();
                for (int i = 0; i < list.Count; i++)
                {
                    // Only the calendar parts of the start time place a session in the tree. Its
                    // time of day plays no part.
                    int year = list[i].startTime.Year;
                    int month = list[i].startTime.Month;
                    int day = list[i].startTime.Day;
                    TreeNode yearNode;
                    if (this.sessionTreeView.Nodes.ContainsKey(year.ToString()))
                    {
                        yearNode = this.sessionTreeView.Nodes.Find(year.ToString(), false)[0];
                    }
                    else
                    {
                        yearNode = this.sessionTreeView.Nodes.Add(year.ToString(), year.ToString());
                        yearNode.Checked = true;
                    }

                    TreeNode monthNode;
                    // The key is string concatenation, not addition: year 2010 and month 6 give
                    // "20106". Keys are looked up only among one year's children, so month 1
                    // ("20101") and month 11 ("201011") cannot clash.
                    if (yearNode.Nodes.ContainsKey(year + month.ToString()))
                    {
                        monthNode = yearNode.Nodes.Find(year + month.ToString(), false)[0];
                    }
                    else
                    {
                        // The label uses the invariant culture's month name, so it does not follow
                        // the user's locale.
                        monthNode = yearNode.Nodes.Add(year + month.ToString(), DateTimeFormatInfo.GetInstance(CultureInfo.InvariantCulture).GetMonthName(month));
                        monthNode.Checked = true;
                    }

                    // Session nodes are keyed by sessionId, so a session that is already present
                    // only has its label refreshed.
                    if (!monthNode.Nodes.ContainsKey(list[i].sessionId.ToString()))
                    {
                        // The label is the day in a fixed format, then a fixed separator, then the
                        // session name. The same expression is rebuilt below to compare and update
                        // an existing node.
                        TreeNode item = monthNode.Nodes.Add(list[i].sessionId.ToString(), day.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(71950) + list[i].sessionName);
                        item.Checked = true;
                    }
                    else
                    {
                        TreeNode[] nodeArray = monthNode.Nodes.Find(list[i].sessionId.ToString(), false);
                        if (nodeArray.Length != 0)
                        {
                            TreeNode node2 = nodeArray[0];
                            // A label is assigned only when it changed, so an unchanged session
                            // leaves its node untouched.
                            if (node2.Text != (day.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(71950) + list[i].sessionName))
                            {
                                node2.Text = day.ToString(ReponseQueue.StartFilter(70152)) + ReponseQueue.StartFilter(71950) + list[i].sessionName;
                            }
                        }
                    }
                }
                // Each level is copied with ToList before iterating, because Remove changes the
                // Nodes collections the foreach would otherwise be enumerating.
                foreach (TreeNode yearItem in this.sessionTreeView.Nodes.Cast<TreeNode>().ToList())
                {
                    foreach (TreeNode monthItem in yearItem.Nodes.Cast<TreeNode>().ToList())
                    {
                        foreach (TreeNode sessionItem in monthItem.Nodes.Cast<TreeNode>().ToList())
                        {
                            SessionNodeMatcher matcher = new SessionNodeMatcher()
                            {
                                Node = sessionItem
                            };
                            // A new matcher per leaf binds the node for the predicate. List.Exists
                            // scans the run list for every leaf, so the cost grows with leaves
                            // times runs.
                            if (!list.Exists(new Predicate<Mapping>(matcher.Matches)))
                            {
                                matcher.Node.Remove();
                                // Empty parents are pruned only when one of their sessions is
                                // removed in this pass. A month whose last session goes is
                                // removed, then its year if no months remain.
                                if (monthItem.Nodes.Count == 0)
                                {
                                    monthItem.Remove();
                                }
                                if (yearItem.Nodes.Count == 0)
                                {
                                    yearItem.Remove();
                                }
                            }
                        }
                    }
                }
                // The filter is rewritten after every refresh, so new sessions, which start
                // checked, are included at once.
                this.ApplySessionFilter();
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(502, exception);
            }
        }

        /// <summary>
        /// Toggles the map window's visibility. Invalidate followed by Update forces a full repaint
        /// right after Show, rather than waiting for the next paint message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OverlayButton_Click(object sender, EventArgs e)
        {
            if (!ClientCandidate.mainWindow.mapWindow.Visible)
            {
                ClientCandidate.mainWindow.mapWindow.Show();
                ClientCandidate.mainWindow.mapWindow.Invalidate();
                ClientCandidate.mainWindow.mapWindow.Update();
            }
            else
            {
                ClientCandidate.mainWindow.mapWindow.Hide();
            }
        }

        /// <summary>
        /// A programmatic change flagged by OnMapChanged is consumed here without calling
        /// SelectMap. Any other change, including the user's pick, asks for the map switch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void MapComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.ignoreMapSelectionChange)
            {
                this.ignoreMapSelectionChange = false;
            }
            else
            {
                this.SelectMap(this.mapComboBox.SelectedIndex);
            }
        }

        /// <summary>
        /// Switches the map to a combo index. A value of -1, which the combo reports when nothing
        /// is selected, is treated as 0. If the index already equals the current region, nothing
        /// happens. Otherwise follow mode is turned off before the region changes. Errors are
        /// logged with code 503.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SelectMap(int mapIndex)
        {
            try
            {
                if (mapIndex == -1)
                    mapIndex = 0;
                if (mapIndex != PredicateCandidate.mapState.GetRegion())
                {
                    PredicateCandidate.mapState.ChangeFollowGame(false);
                    PredicateCandidate.mapState.ChangeRegion(mapIndex);
                }
            }
            catch (Exception exception)
            {
                PredicateCandidate.LogError(503, exception);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ServiceThread_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close keeps the form and its event subscriptions alive. The
            // next Show reuses the same state. Other closes (application exit, log-off, shutdown)
            // go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        /// <summary>
        /// Only user checks by mouse or keyboard are handled. Setting Checked in code raises
        /// AfterCheck again with an Unknown action, so this test stops the child assignments below
        /// from recursing and from rewriting the filter once per child. Clicking a top-level node
        /// copies its new state to its direct children, while clicking a child changes nothing
        /// above it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ResourceTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                if (e.Node.Level == 0)
                {
                    bool old_state = e.Node.Checked;
                    // GetNodeCount(false) counts direct children only. The walk sets FirstNode,
                    // then count minus one siblings: a group with 3 children gets FirstNode and
                    // two NextNode steps.
                    int node_count = e.Node.GetNodeCount(false);
                    if (e.Node.FirstNode != null)
                    {
                        TreeNode node = e.Node.FirstNode;
                        node.Checked = old_state;
                        for (int i = 0; i < node_count - 1; i++)
                        {
                            node = node.NextNode;
                            node.Checked = old_state;
                        }
                    }
                }
                this.ApplyResourceFilter();
            }
        }

        /// <summary>
        /// Builds the list of visible resource IDs from checked nodes only, and a group node's own
        /// state is never added. The stand-alone node is a root, so it is read directly from
        /// Nodes[0], while the loop looks only at children of roots. Example: the stand-alone node
        /// and the leaves named 4 and 7 checked give [its parsed Name, 4, 7]. Each call replaces
        /// the whole list through SetResourceFilter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplyResourceFilter()
        {
            List<int> list = new List<int>();
            int resourceId = -1;
            if (resourceTreeView.Nodes[0].Checked)
            {
                int.TryParse(resourceTreeView.Nodes[0].Name, out resourceId);
                list.Add(resourceId);
            }
            foreach (TreeNode node in resourceTreeView.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    if (node2.Checked)
                    {
                        resourceId = -1;
                        // If the Name does not parse, TryParse sets resourceId to 0 and 0 is added.
                        // Every name set in FillResourceTree is numeric.
                        int.TryParse(node2.Name, out resourceId);
                        list.Add(resourceId);
                    }
                }
            }
            PredicateCandidate.preferences.SetResourceFilter(list);
        }

        /// <summary>
        /// Sets every size to the opposite of item 0's current state, so one button both selects
        /// and clears all. If item 0 is checked, all items become unchecked, including ones that
        /// were already off.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ToggleSizesButton_Click(object sender, EventArgs e)
        {
            bool check = !sizeCheckedListBox.GetItemChecked(0);
            this.togglingSizes = true;
            for (int i = 0; i < sizeCheckedListBox.Items.Count; i++)
            {
                sizeCheckedListBox.SetItemChecked(i, check);
            }
            this.togglingSizes = false;
            this.ApplySizeFilter();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SizeCheckedListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!this.togglingSizes)
            {
                this.ApplySizeFilter();
            }
        }

        /// <summary>
        /// Collects the indices of checked size items in order. With items 0 and 2 of three
        /// checked, the list is [0, 2]. With none checked, an empty list is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySizeFilter()
        {
            List<int> list = new List<int>();
            for (int i = 0; i < sizeCheckedListBox.Items.Count; i++)
            {
                if (sizeCheckedListBox.GetItemChecked(i))
                {
                    list.Add(i);
                }
            }
            PredicateCandidate.preferences.SetSizeFilter(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DateFilterClaimsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseDateFilterForClaims = dateFilterClaimsCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DateFilterDropsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseDateFilterForDrops = dateFilterDropsCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DateFromPicker_ValueChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseDateFilterFrom = dateFromPicker.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DateTillPicker_ValueChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseDateFilterTill = dateTillPicker.Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DepthFilterCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseDepthFilter = depthFilterCheckBox.Checked;
        }

        /// <summary>
        /// TryParse leaves 0 when the text is not a whole number. Empty text or a half-typed "-"
        /// therefore stores 0 at once, and this runs on every keystroke.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DepthFromTextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(depthFromTextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseDepthFilterFrom = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void DepthTillTextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(depthTillTextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseDepthFilterTill = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordFilterClaimsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseCoordFilterForClaims = coordFilterClaimsCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordFilterDropsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_UseCoordFilterForDrops = coordFilterDropsCheckBox.Checked;
        }

        /// <summary>
        /// Same parse rule as the depth boxes: any text that is not an integer stores 0
        /// immediately.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordX1TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(coordX1TextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseCoordFilterX1 = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordX2TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(coordX2TextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseCoordFilterX2 = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordY1TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(coordY1TextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseCoordFilterY1 = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CoordY2TextBox_TextChanged(object sender, EventArgs e)
        {
            int result = 0;
            int.TryParse(coordY2TextBox.Text, out result);
            PredicateCandidate.preferences.Map_UseCoordFilterY2 = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowOnlyMyClaimsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_ShowOnlyMyClaims = showOnlyMyClaimsCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LastHoursCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Drops_UseLastXHours = lastHoursCheckBox.Checked;
        }

        /// <summary>
        /// The text goes through one fixed replacement and is then parsed as a floating-point
        /// number in a fixed culture, with user overrides off, so the result does not depend on the
        /// user's regional settings. A failed parse stores 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LastHoursTextBox_TextChanged(object sender, EventArgs e)
        {
            double result = 0.0;
            double.TryParse(lastHoursTextBox.Text.Replace(ReponseQueue.StartFilter(16392), ReponseQueue.StartFilter(50094)), NumberStyles.Float, new CultureInfo(ReponseQueue.StartFilter(50100), false), out result);
            PredicateCandidate.preferences.Drops_LastXHoursValue = result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowOreCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Drops_ShowOre = showOreCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowEnmCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Drops_ShowEnm = showEnmCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowTreCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Drops_ShowTre = showTreCheckBox.Checked;
        }

        /// <summary>
        /// Only user checks are handled, for the same reason as in the resource tree. The new state
        /// is copied two levels down, which covers year, month and session. Checking a node also
        /// checks its parent, and for a session its year as well, so the path to a checked session
        /// is checked. Unchecking leaves the parents alone. The parent assignments raise AfterCheck
        /// with an Unknown action and are ignored, so siblings keep their states.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SessionTreeView_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (e.Action == TreeViewAction.ByKeyboard || e.Action == TreeViewAction.ByMouse)
            {
                bool value = e.Node.Checked;
                foreach (TreeNode node in e.Node.Nodes)
                {
                    node.Checked = value;
                    foreach (TreeNode node2 in node.Nodes)
                    {
                        node2.Checked = value;
                    }
                }
                if (value && (e.Node.Level > 0))
                {
                    e.Node.Parent.Checked = value;
                    if (e.Node.Parent.Level > 0)
                    {
                        e.Node.Parent.Parent.Checked = value;
                    }
                }
                this.ApplySessionFilter();
            }
        }

        /// <summary>
        /// Only third-level nodes, the sessions, count, and their Names are parsed back to
        /// sessionIds. Unlike the resource filter, a Name that does not parse is skipped rather
        /// than added as 0. Example: sessions 12 and 15 checked under any months give [12, 15].
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ApplySessionFilter()
        {
            List<int> list = new List<int>();
            int result = 0;
            foreach (TreeNode node in sessionTreeView.Nodes)
            {
                foreach (TreeNode node2 in node.Nodes)
                {
                    foreach (TreeNode node3 in node2.Nodes)
                    {
                        if (node3.Checked)
                        {
                            result = -1;
                            if (int.TryParse(node3.Name, out result))
                            {
                                list.Add(result);
                            }
                        }
                    }
                }
            }
            PredicateCandidate.preferences.SetSessionFilter(list);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowClaimTimersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_ShowClaimTimers = showClaimTimersCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AlwaysOnTopCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_AlwaysOnTop = alwaysOnTopCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomAnimationCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_ZoomAnimation = zoomAnimationCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FollowOnPCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_FollowOnP = followOnPCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ZoomOnPCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_ZoomOnP = zoomOnPCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowPerformanceStatsCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Map_ShowPerformaceStats = showPerformanceStatsCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHexGridCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Addon_HexGrid_Show = showHexGridCheckBox.Checked;
        }

        /// <summary>
        /// Enables the hex grid controls as a group when IncludeReg returns true. A disabled
        /// GroupBox also disables every control inside it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void UpdateHexGridAvailability()
        {
            hexGridGroupBox.Enabled = PredicateCandidate.m_AlgoCandidate.IncludeReg();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SetDeploymentButton_Click(object sender, EventArgs e)
        {
            SetDeploymentFromPlayer();
        }

        /// <summary>
        /// Stores the player's current X and Y as the deployment point, then picks a radius by the
        /// size combo. Index 0, 1 or 2 reads the matching radius from bridgeCandidate. No selection
        /// (-1) or any other index falls back to 50.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDeploymentFromPlayer()
        {
            PredicateCandidate.preferences.Addon_Hexgrid_DeploymentXCoordinate = PredicateCandidate.bridgeCandidate.GetPositionX();
            PredicateCandidate.preferences.Addon_Hexgrid_DeploymentYCoordinate = PredicateCandidate.bridgeCandidate.GetPositionY();
            float range = 0f;
            switch (hexSizeComboBox.SelectedIndex)
            {
                case 0:
                    range = (float)PredicateCandidate.bridgeCandidate.GetOreRadius();
                    break;

                case 1:
                    range = (float)PredicateCandidate.bridgeCandidate.GetEnemyRadius();
                    break;

                case 2:
                    range = (float)PredicateCandidate.bridgeCandidate.GetTreasureRadius();
                    break;

                default:
                    range = 50f;
                    break;
            }
            // If neither radio is checked, the stored range is left unchanged, while the
            // coordinates above have already been updated.
            if (firstShapeRadioButton.Checked)
            {
                PredicateCandidate.preferences.Addon_Hexgrid_DeploymentRadius = range;
            }
            else if (secondShapeRadioButton.Checked)
            {
                // For the second shape the value is scaled by 2/√3 before it is stored as the
                // range. For example, 50 becomes 50 × 2 / 1.732 ≈ 57.74.
                PredicateCandidate.preferences.Addon_Hexgrid_DeploymentRadius = (float)((range * 2f) / Math.Sqrt(3.0));
            }
        }

        /// <summary>
        /// May store -1 when the selection is cleared. SetDeploymentFromPlayer treats that as the
        /// default radius of 50, and the constructor assigns it back to SelectedIndex on the next
        /// load.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HexSizeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.Addon_Hexgrid_Size = hexSizeComboBox.SelectedIndex;
        }

        /// <summary>
        /// Only this radio's CheckedChanged is wired. The two radios share a group box, so checking
        /// the second unchecks the first and raises this event, which then finds the second checked
        /// and stores 1. If neither is checked, nothing is stored.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FirstShapeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (firstShapeRadioButton.Checked)
            {
                PredicateCandidate.preferences.Addon_Hexgrid_Shape = 0;
            }
            else if (secondShapeRadioButton.Checked)
            {
                PredicateCandidate.preferences.Addon_Hexgrid_Shape = 1;
            }
        }

        /// <summary>
        /// Passes the checked state to preferences through SetExtraOption rather than through a
        /// property setter.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExtraOptionCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            PredicateCandidate.preferences.SetExtraOption(extraOptionCheckBox.Checked);
        }

        /// <summary>
        /// The components container is disposed only on an explicit Dispose, when disposing is
        /// true. The base form then releases its controls and window handle.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its layout and designer default, and wires each change
        /// handler. The fields are null until this runs, so nothing may touch a control before it.
        /// Layout is suspended on all containers while children are added and resumed at the end,
        /// once everything is in place. Defaults that matter later: the hex grid group starts
        /// disabled, the extra group hidden, the first shape radio checked, and the show-grid,
        /// showOre, showEnm and showTre boxes checked. The constructor then overwrites most of
        /// these from preferences.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceThread));
            this.tabControl = new TabControl();
            this.resourcesTabPage = new TabPage();
            this.resourceTreeView = new TreeView();
            this.sizesTabPage = new TabPage();
            this.toggleSizesButton = new Button();
            this.sizeCheckedListBox = new CheckedListBox();
            this.filtersTabPage = new TabPage();
            this.showPerformanceStatsCheckBox = new CheckBox();
            this.zoomOnPCheckBox = new CheckBox();
            this.showClaimTimersCheckBox = new CheckBox();
            this.alwaysOnTopCheckBox = new CheckBox();
            this.showOnlyMyClaimsCheckBox = new CheckBox();
            this.coordFilterGroupBox = new GroupBox();
            this.coordY2TextBox = new TextBox();
            this.coordX2TextBox = new TextBox();
            this.coordFilterDropsCheckBox = new CheckBox();
            this.coordY1TextBox = new TextBox();
            this.coordX1TextBox = new TextBox();
            this.coordXLabel = new Label();
            this.coordFilterClaimsCheckBox = new CheckBox();
            this.coordYLabel = new Label();
            this.depthFilterGroupBox = new GroupBox();
            this.depthTillTextBox = new TextBox();
            this.depthFromTextBox = new TextBox();
            this.depthFromLabel = new Label();
            this.depthTillLabel = new Label();
            this.depthFilterCheckBox = new CheckBox();
            this.dateFilterGroupBox = new GroupBox();
            this.dateFromLabel = new Label();
            this.dateTillLabel = new Label();
            this.dateFromPicker = new DateTimePicker();
            this.dateFilterDropsCheckBox = new CheckBox();
            this.dateTillPicker = new DateTimePicker();
            this.dateFilterClaimsCheckBox = new CheckBox();
            this.followOnPCheckBox = new CheckBox();
            this.zoomAnimationCheckBox = new CheckBox();
            this.sessionsTabPage = new TabPage();
            this.sessionsPanel = new Panel();
            this.sessionTreeView = new TreeView();
            this.dropsFilterPanel = new Panel();
            this.showTreCheckBox = new CheckBox();
            this.showEnmCheckBox = new CheckBox();
            this.showOreCheckBox = new CheckBox();
            this.lastHoursTextBox = new TextBox();
            this.lastHoursCheckBox = new CheckBox();
            this.hoursLabel = new Label();
            this.addonsTabPage = new TabPage();
            this.extraGroupBox = new GroupBox();
            this.extraModeGroupBox = new GroupBox();
            this.extraModeFirstRadioButton = new RadioButton();
            this.extraModeSecondRadioButton = new RadioButton();
            this.extraComboBox = new ComboBox();
            this.extraOptionCheckBox = new CheckBox();
            this.extraSecondCheckBox = new CheckBox();
            this.hexGridGroupBox = new GroupBox();
            this.hexSizeHintLabel = new Label();
            this.hexSizeComboBox = new ComboBox();
            this.showHexGridCheckBox = new CheckBox();
            this.setDeploymentButton = new Button();
            this.secondShapeRadioButton = new RadioButton();
            this.firstShapeRadioButton = new RadioButton();
            this.toolStrip = new AuthenticationThread();
            this.mapComboBox = new ToolStripComboBox();
            this.overlayButton = new ToolStripButton();
            this.tabControl.SuspendLayout();
            this.resourcesTabPage.SuspendLayout();
            this.sizesTabPage.SuspendLayout();
            this.filtersTabPage.SuspendLayout();
            this.coordFilterGroupBox.SuspendLayout();
            this.depthFilterGroupBox.SuspendLayout();
            this.dateFilterGroupBox.SuspendLayout();
            this.sessionsTabPage.SuspendLayout();
            this.sessionsPanel.SuspendLayout();
            this.dropsFilterPanel.SuspendLayout();
            this.addonsTabPage.SuspendLayout();
            this.extraGroupBox.SuspendLayout();
            this.extraModeGroupBox.SuspendLayout();
            this.hexGridGroupBox.SuspendLayout();
            this.toolStrip.SuspendLayout();
            base.SuspendLayout();
            this.tabControl.Controls.Add(this.resourcesTabPage);
            this.tabControl.Controls.Add(this.sizesTabPage);
            this.tabControl.Controls.Add(this.filtersTabPage);
            this.tabControl.Controls.Add(this.sessionsTabPage);
            this.tabControl.Controls.Add(this.addonsTabPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.Location = new Point(0, 25);
            this.tabControl.Name = ReponseQueue.StartFilter(62680);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(216, 463);
            this.tabControl.TabIndex = 0;
            this.resourcesTabPage.Controls.Add(this.resourceTreeView);
            this.resourcesTabPage.Location = new Point(4, 22);
            this.resourcesTabPage.Name = ReponseQueue.StartFilter(77040);
            this.resourcesTabPage.Padding = new Padding(3);
            this.resourcesTabPage.Size = new Size(208, 437);
            this.resourcesTabPage.TabIndex = 0;
            this.resourcesTabPage.Text = ReponseQueue.StartFilter(77060);
            this.resourcesTabPage.UseVisualStyleBackColor = true;
            this.resourceTreeView.CheckBoxes = true;
            this.resourceTreeView.Dock = DockStyle.Fill;
            this.resourceTreeView.Indent = 15;
            this.resourceTreeView.ItemHeight = 14;
            this.resourceTreeView.Location = new Point(3, 3);
            this.resourceTreeView.Name = ReponseQueue.StartFilter(77072);
            this.resourceTreeView.Size = new Size(202, 431);
            this.resourceTreeView.TabIndex = 0;
            this.resourceTreeView.AfterCheck += new TreeViewEventHandler(this.ResourceTreeView_AfterCheck);
            this.sizesTabPage.Controls.Add(this.toggleSizesButton);
            this.sizesTabPage.Controls.Add(this.sizeCheckedListBox);
            this.sizesTabPage.Location = new Point(4, 22);
            this.sizesTabPage.Name = ReponseQueue.StartFilter(77116);
            this.sizesTabPage.Padding = new Padding(3);
            this.sizesTabPage.Size = new Size(208, 437);
            this.sizesTabPage.TabIndex = 1;
            this.sizesTabPage.Text = ReponseQueue.StartFilter(77136);
            this.sizesTabPage.UseVisualStyleBackColor = true;
            this.toggleSizesButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.toggleSizesButton.Location = new Point(168, 6);
            this.toggleSizesButton.Name = ReponseQueue.StartFilter(77148);
            this.toggleSizesButton.Size = new Size(34, 23);
            this.toggleSizesButton.TabIndex = 1;
            this.toggleSizesButton.Text = ReponseQueue.StartFilter(77178);
            this.toggleSizesButton.UseVisualStyleBackColor = true;
            this.toggleSizesButton.Click += new EventHandler(this.ToggleSizesButton_Click);
            this.sizeCheckedListBox.CheckOnClick = true;
            this.sizeCheckedListBox.Dock = DockStyle.Fill;
            this.sizeCheckedListBox.FormattingEnabled = true;
            this.sizeCheckedListBox.Items.AddRange(new object[] { ReponseQueue.StartFilter(8846), ReponseQueue.StartFilter(77188), ReponseQueue.StartFilter(77214), ReponseQueue.StartFilter(77236), ReponseQueue.StartFilter(77270), ReponseQueue.StartFilter(77292), ReponseQueue.StartFilter(77314), ReponseQueue.StartFilter(77340), ReponseQueue.StartFilter(77370), ReponseQueue.StartFilter(77400), ReponseQueue.StartFilter(77424), ReponseQueue.StartFilter(77460), ReponseQueue.StartFilter(77488), ReponseQueue.StartFilter(77514), ReponseQueue.StartFilter(77548), ReponseQueue.StartFilter(77574), ReponseQueue.StartFilter(77610), ReponseQueue.StartFilter(77648), ReponseQueue.StartFilter(77684), ReponseQueue.StartFilter(77712), ReponseQueue.StartFilter(77758), ReponseQueue.StartFilter(77786), ReponseQueue.StartFilter(77810), ReponseQueue.StartFilter(77844), ReponseQueue.StartFilter(77872), ReponseQueue.StartFilter(77906), ReponseQueue.StartFilter(77936), ReponseQueue.StartFilter(77970) });
            this.sizeCheckedListBox.Location = new Point(3, 3);
            this.sizeCheckedListBox.Name = ReponseQueue.StartFilter(78004);
            this.sizeCheckedListBox.Size = new Size(202, 431);
            this.sizeCheckedListBox.TabIndex = 0;
            this.sizeCheckedListBox.SelectedIndexChanged += new EventHandler(this.SizeCheckedListBox_SelectedIndexChanged);
            this.filtersTabPage.Controls.Add(this.showPerformanceStatsCheckBox);
            this.filtersTabPage.Controls.Add(this.zoomOnPCheckBox);
            this.filtersTabPage.Controls.Add(this.showClaimTimersCheckBox);
            this.filtersTabPage.Controls.Add(this.alwaysOnTopCheckBox);
            this.filtersTabPage.Controls.Add(this.showOnlyMyClaimsCheckBox);
            this.filtersTabPage.Controls.Add(this.coordFilterGroupBox);
            this.filtersTabPage.Controls.Add(this.depthFilterGroupBox);
            this.filtersTabPage.Controls.Add(this.dateFilterGroupBox);
            this.filtersTabPage.Controls.Add(this.followOnPCheckBox);
            this.filtersTabPage.Controls.Add(this.zoomAnimationCheckBox);
            this.filtersTabPage.Location = new Point(4, 22);
            this.filtersTabPage.Name = ReponseQueue.StartFilter(78046);
            this.filtersTabPage.Padding = new Padding(3);
            this.filtersTabPage.Size = new Size(208, 437);
            this.filtersTabPage.TabIndex = 2;
            this.filtersTabPage.Text = ReponseQueue.StartFilter(78066);
            this.filtersTabPage.UseVisualStyleBackColor = true;
            this.showPerformanceStatsCheckBox.AutoSize = true;
            this.showPerformanceStatsCheckBox.Location = new Point(6, 415);
            this.showPerformanceStatsCheckBox.Name = ReponseQueue.StartFilter(78080);
            this.showPerformanceStatsCheckBox.Size = new Size(143, 17);
            this.showPerformanceStatsCheckBox.TabIndex = 20;
            this.showPerformanceStatsCheckBox.Text = ReponseQueue.StartFilter(78132);
            this.showPerformanceStatsCheckBox.UseVisualStyleBackColor = true;
            this.showPerformanceStatsCheckBox.CheckedChanged += new EventHandler(this.ShowPerformanceStatsCheckBox_CheckedChanged);
            this.zoomOnPCheckBox.AutoSize = true;
            this.zoomOnPCheckBox.Location = new Point(6, 377);
            this.zoomOnPCheckBox.Name = ReponseQueue.StartFilter(78180);
            this.zoomOnPCheckBox.Size = new Size(150, 17);
            this.zoomOnPCheckBox.TabIndex = 19;
            this.zoomOnPCheckBox.Text = ReponseQueue.StartFilter(78214);
            this.zoomOnPCheckBox.UseVisualStyleBackColor = true;
            this.zoomOnPCheckBox.CheckedChanged += new EventHandler(this.ZoomOnPCheckBox_CheckedChanged);
            this.showClaimTimersCheckBox.AutoSize = true;
            this.showClaimTimersCheckBox.Location = new Point(6, 301);
            this.showClaimTimersCheckBox.Name = ReponseQueue.StartFilter(78264);
            this.showClaimTimersCheckBox.Size = new Size(115, 17);
            this.showClaimTimersCheckBox.TabIndex = 18;
            this.showClaimTimersCheckBox.Text = ReponseQueue.StartFilter(78314);
            this.showClaimTimersCheckBox.UseVisualStyleBackColor = true;
            this.showClaimTimersCheckBox.CheckedChanged += new EventHandler(this.ShowClaimTimersCheckBox_CheckedChanged);
            this.alwaysOnTopCheckBox.AutoSize = true;
            this.alwaysOnTopCheckBox.Location = new Point(6, 396);
            this.alwaysOnTopCheckBox.Name = ReponseQueue.StartFilter(78352);
            this.alwaysOnTopCheckBox.Size = new Size(122, 17);
            this.alwaysOnTopCheckBox.TabIndex = 15;
            this.alwaysOnTopCheckBox.Text = ReponseQueue.StartFilter(78400);
            this.alwaysOnTopCheckBox.UseVisualStyleBackColor = true;
            this.alwaysOnTopCheckBox.CheckedChanged += new EventHandler(this.AlwaysOnTopCheckBox_CheckedChanged);
            this.showOnlyMyClaimsCheckBox.AutoSize = true;
            this.showOnlyMyClaimsCheckBox.Location = new Point(6, 320);
            this.showOnlyMyClaimsCheckBox.Name = ReponseQueue.StartFilter(78438);
            this.showOnlyMyClaimsCheckBox.Size = new Size(133, 17);
            this.showOnlyMyClaimsCheckBox.TabIndex = 12;
            this.showOnlyMyClaimsCheckBox.Text = ReponseQueue.StartFilter(78470);
            this.showOnlyMyClaimsCheckBox.UseVisualStyleBackColor = true;
            this.showOnlyMyClaimsCheckBox.CheckedChanged += new EventHandler(this.ShowOnlyMyClaimsCheckBox_CheckedChanged);
            this.coordFilterGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.coordFilterGroupBox.Controls.Add(this.coordY2TextBox);
            this.coordFilterGroupBox.Controls.Add(this.coordX2TextBox);
            this.coordFilterGroupBox.Controls.Add(this.coordFilterDropsCheckBox);
            this.coordFilterGroupBox.Controls.Add(this.coordY1TextBox);
            this.coordFilterGroupBox.Controls.Add(this.coordX1TextBox);
            this.coordFilterGroupBox.Controls.Add(this.coordXLabel);
            this.coordFilterGroupBox.Controls.Add(this.coordFilterClaimsCheckBox);
            this.coordFilterGroupBox.Controls.Add(this.coordYLabel);
            this.coordFilterGroupBox.Location = new Point(6, 199);
            this.coordFilterGroupBox.Name = ReponseQueue.StartFilter(78512);
            this.coordFilterGroupBox.Size = new Size(196, 96);
            this.coordFilterGroupBox.TabIndex = 8;
            this.coordFilterGroupBox.TabStop = false;
            this.coordFilterGroupBox.Text = ReponseQueue.StartFilter(78534);
            this.coordY2TextBox.Location = new Point(102, 68);
            this.coordY2TextBox.Name = ReponseQueue.StartFilter(78560);
            this.coordY2TextBox.Size = new Size(53, 20);
            this.coordY2TextBox.TabIndex = 9;
            this.coordY2TextBox.TextAlign = HorizontalAlignment.Right;
            this.coordY2TextBox.TextChanged += new EventHandler(this.CoordY2TextBox_TextChanged);
            this.coordX2TextBox.Location = new Point(102, 42);
            this.coordX2TextBox.Name = ReponseQueue.StartFilter(78582);
            this.coordX2TextBox.Size = new Size(53, 20);
            this.coordX2TextBox.TabIndex = 8;
            this.coordX2TextBox.TextAlign = HorizontalAlignment.Right;
            this.coordX2TextBox.TextChanged += new EventHandler(this.CoordX2TextBox_TextChanged);
            this.coordFilterDropsCheckBox.AutoSize = true;
            this.coordFilterDropsCheckBox.Location = new Point(101, 19);
            this.coordFilterDropsCheckBox.Name = ReponseQueue.StartFilter(78604);
            this.coordFilterDropsCheckBox.RightToLeft = RightToLeft.No;
            this.coordFilterDropsCheckBox.Size = new Size(54, 17);
            this.coordFilterDropsCheckBox.TabIndex = 17;
            this.coordFilterDropsCheckBox.Text = ReponseQueue.StartFilter(78654);
            this.coordFilterDropsCheckBox.UseVisualStyleBackColor = true;
            this.coordFilterDropsCheckBox.CheckedChanged += new EventHandler(this.CoordFilterDropsCheckBox_CheckedChanged);
            this.coordY1TextBox.Location = new Point(9, 68);
            this.coordY1TextBox.Name = ReponseQueue.StartFilter(78668);
            this.coordY1TextBox.Size = new Size(53, 20);
            this.coordY1TextBox.TabIndex = 7;
            this.coordY1TextBox.TextAlign = HorizontalAlignment.Right;
            this.coordY1TextBox.TextChanged += new EventHandler(this.CoordY1TextBox_TextChanged);
            this.coordX1TextBox.Location = new Point(9, 42);
            this.coordX1TextBox.Name = ReponseQueue.StartFilter(78690);
            this.coordX1TextBox.Size = new Size(53, 20);
            this.coordX1TextBox.TabIndex = 6;
            this.coordX1TextBox.TextAlign = HorizontalAlignment.Right;
            this.coordX1TextBox.TextChanged += new EventHandler(this.CoordX1TextBox_TextChanged);
            this.coordXLabel.AutoSize = true;
            this.coordXLabel.Location = new Point(65, 45);
            this.coordXLabel.Name = ReponseQueue.StartFilter(78712);
            this.coordXLabel.Size = new Size(32, 13);
            this.coordXLabel.TabIndex = 4;
            this.coordXLabel.Text = ReponseQueue.StartFilter(78728);
            this.coordFilterClaimsCheckBox.AutoSize = true;
            this.coordFilterClaimsCheckBox.Location = new Point(42, 19);
            this.coordFilterClaimsCheckBox.Name = ReponseQueue.StartFilter(78742);
            this.coordFilterClaimsCheckBox.Size = new Size(56, 17);
            this.coordFilterClaimsCheckBox.TabIndex = 11;
            this.coordFilterClaimsCheckBox.Text = ReponseQueue.StartFilter(78776);
            this.coordFilterClaimsCheckBox.UseVisualStyleBackColor = true;
            this.coordFilterClaimsCheckBox.CheckedChanged += new EventHandler(this.CoordFilterClaimsCheckBox_CheckedChanged);
            this.coordYLabel.AutoSize = true;
            this.coordYLabel.Location = new Point(65, 71);
            this.coordYLabel.Name = ReponseQueue.StartFilter(78792);
            this.coordYLabel.Size = new Size(32, 13);
            this.coordYLabel.TabIndex = 5;
            this.coordYLabel.Text = ReponseQueue.StartFilter(78808);
            this.depthFilterGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.depthFilterGroupBox.Controls.Add(this.depthTillTextBox);
            this.depthFilterGroupBox.Controls.Add(this.depthFromTextBox);
            this.depthFilterGroupBox.Controls.Add(this.depthFromLabel);
            this.depthFilterGroupBox.Controls.Add(this.depthTillLabel);
            this.depthFilterGroupBox.Controls.Add(this.depthFilterCheckBox);
            this.depthFilterGroupBox.Location = new Point(6, 99);
            this.depthFilterGroupBox.Name = ReponseQueue.StartFilter(78822);
            this.depthFilterGroupBox.Size = new Size(196, 94);
            this.depthFilterGroupBox.TabIndex = 5;
            this.depthFilterGroupBox.TabStop = false;
            this.depthFilterGroupBox.Text = ReponseQueue.StartFilter(78844);
            this.depthTillTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.depthTillTextBox.Location = new Point(42, 68);
            this.depthTillTextBox.Name = ReponseQueue.StartFilter(78858);
            this.depthTillTextBox.Size = new Size(148, 20);
            this.depthTillTextBox.TabIndex = 7;
            this.depthTillTextBox.Text = ReponseQueue.StartFilter(146);
            this.depthTillTextBox.TextAlign = HorizontalAlignment.Right;
            this.depthTillTextBox.TextChanged += new EventHandler(this.DepthTillTextBox_TextChanged);
            this.depthFromTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.depthFromTextBox.Location = new Point(42, 42);
            this.depthFromTextBox.Name = ReponseQueue.StartFilter(78894);
            this.depthFromTextBox.Size = new Size(148, 20);
            this.depthFromTextBox.TabIndex = 6;
            this.depthFromTextBox.Text = ReponseQueue.StartFilter(146);
            this.depthFromTextBox.TextAlign = HorizontalAlignment.Right;
            this.depthFromTextBox.TextChanged += new EventHandler(this.DepthFromTextBox_TextChanged);
            this.depthFromLabel.AutoSize = true;
            this.depthFromLabel.Location = new Point(6, 45);
            this.depthFromLabel.Name = ReponseQueue.StartFilter(64690);
            this.depthFromLabel.Size = new Size(30, 13);
            this.depthFromLabel.TabIndex = 4;
            this.depthFromLabel.Text = ReponseQueue.StartFilter(78930);
            this.depthTillLabel.AutoSize = true;
            this.depthTillLabel.Location = new Point(6, 71);
            this.depthTillLabel.Name = ReponseQueue.StartFilter(78942);
            this.depthTillLabel.Size = new Size(20, 13);
            this.depthTillLabel.TabIndex = 5;
            this.depthTillLabel.Text = ReponseQueue.StartFilter(78958);
            this.depthFilterCheckBox.AutoSize = true;
            this.depthFilterCheckBox.Location = new Point(42, 19);
            this.depthFilterCheckBox.Name = ReponseQueue.StartFilter(78970);
            this.depthFilterCheckBox.Size = new Size(102, 17);
            this.depthFilterCheckBox.TabIndex = 10;
            this.depthFilterCheckBox.Text = ReponseQueue.StartFilter(79006);
            this.depthFilterCheckBox.UseVisualStyleBackColor = true;
            this.depthFilterCheckBox.CheckedChanged += new EventHandler(this.DepthFilterCheckBox_CheckedChanged);
            this.dateFilterGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateFilterGroupBox.Controls.Add(this.dateFromLabel);
            this.dateFilterGroupBox.Controls.Add(this.dateTillLabel);
            this.dateFilterGroupBox.Controls.Add(this.dateFromPicker);
            this.dateFilterGroupBox.Controls.Add(this.dateFilterDropsCheckBox);
            this.dateFilterGroupBox.Controls.Add(this.dateTillPicker);
            this.dateFilterGroupBox.Controls.Add(this.dateFilterClaimsCheckBox);
            this.dateFilterGroupBox.Location = new Point(6, 6);
            this.dateFilterGroupBox.Name = ReponseQueue.StartFilter(79042);
            this.dateFilterGroupBox.Size = new Size(196, 87);
            this.dateFilterGroupBox.TabIndex = 4;
            this.dateFilterGroupBox.TabStop = false;
            this.dateFilterGroupBox.Text = ReponseQueue.StartFilter(79064);
            this.dateFromLabel.AutoSize = true;
            this.dateFromLabel.Location = new Point(6, 38);
            this.dateFromLabel.Name = ReponseQueue.StartFilter(63006);
            this.dateFromLabel.Size = new Size(30, 13);
            this.dateFromLabel.TabIndex = 1;
            this.dateFromLabel.Text = ReponseQueue.StartFilter(78930);
            this.dateTillLabel.AutoSize = true;
            this.dateTillLabel.Location = new Point(6, 64);
            this.dateTillLabel.Name = ReponseQueue.StartFilter(64726);
            this.dateTillLabel.Size = new Size(20, 13);
            this.dateTillLabel.TabIndex = 3;
            this.dateTillLabel.Text = ReponseQueue.StartFilter(78958);
            this.dateFromPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateFromPicker.Format = DateTimePickerFormat.Short;
            this.dateFromPicker.Location = new Point(42, 35);
            this.dateFromPicker.Name = ReponseQueue.StartFilter(79076);
            this.dateFromPicker.Size = new Size(148, 20);
            this.dateFromPicker.TabIndex = 0;
            this.dateFromPicker.Value = new DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.dateFromPicker.ValueChanged += new EventHandler(this.DateFromPicker_ValueChanged);
            this.dateFilterDropsCheckBox.AutoSize = true;
            this.dateFilterDropsCheckBox.Location = new Point(101, 12);
            this.dateFilterDropsCheckBox.Name = ReponseQueue.StartFilter(79110);
            this.dateFilterDropsCheckBox.RightToLeft = RightToLeft.No;
            this.dateFilterDropsCheckBox.Size = new Size(54, 17);
            this.dateFilterDropsCheckBox.TabIndex = 16;
            this.dateFilterDropsCheckBox.Text = ReponseQueue.StartFilter(78654);
            this.dateFilterDropsCheckBox.UseVisualStyleBackColor = true;
            this.dateFilterDropsCheckBox.CheckedChanged += new EventHandler(this.DateFilterDropsCheckBox_CheckedChanged);
            this.dateTillPicker.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dateTillPicker.Format = DateTimePickerFormat.Short;
            this.dateTillPicker.Location = new Point(42, 61);
            this.dateTillPicker.Name = ReponseQueue.StartFilter(79160);
            this.dateTillPicker.Size = new Size(148, 20);
            this.dateTillPicker.TabIndex = 2;
            this.dateTillPicker.Value = new DateTime(2010, 6, 18, 0, 0, 0, 0);
            this.dateTillPicker.ValueChanged += new EventHandler(this.DateTillPicker_ValueChanged);
            this.dateFilterClaimsCheckBox.AutoSize = true;
            this.dateFilterClaimsCheckBox.Location = new Point(42, 12);
            this.dateFilterClaimsCheckBox.Name = ReponseQueue.StartFilter(79194);
            this.dateFilterClaimsCheckBox.RightToLeft = RightToLeft.No;
            this.dateFilterClaimsCheckBox.Size = new Size(56, 17);
            this.dateFilterClaimsCheckBox.TabIndex = 9;
            this.dateFilterClaimsCheckBox.Text = ReponseQueue.StartFilter(78776);
            this.dateFilterClaimsCheckBox.UseVisualStyleBackColor = true;
            this.dateFilterClaimsCheckBox.CheckedChanged += new EventHandler(this.DateFilterClaimsCheckBox_CheckedChanged);
            this.followOnPCheckBox.AutoSize = true;
            this.followOnPCheckBox.Location = new Point(6, 358);
            this.followOnPCheckBox.Name = ReponseQueue.StartFilter(79240);
            this.followOnPCheckBox.Size = new Size(153, 17);
            this.followOnPCheckBox.TabIndex = 14;
            this.followOnPCheckBox.Text = ReponseQueue.StartFilter(79278);
            this.followOnPCheckBox.UseVisualStyleBackColor = true;
            this.followOnPCheckBox.CheckedChanged += new EventHandler(this.FollowOnPCheckBox_CheckedChanged);
            this.zoomAnimationCheckBox.AutoSize = true;
            this.zoomAnimationCheckBox.Location = new Point(6, 339);
            this.zoomAnimationCheckBox.Name = ReponseQueue.StartFilter(79332);
            this.zoomAnimationCheckBox.Size = new Size(94, 17);
            this.zoomAnimationCheckBox.TabIndex = 13;
            this.zoomAnimationCheckBox.Text = ReponseQueue.StartFilter(79374);
            this.zoomAnimationCheckBox.UseVisualStyleBackColor = true;
            this.zoomAnimationCheckBox.CheckedChanged += new EventHandler(this.ZoomAnimationCheckBox_CheckedChanged);
            this.sessionsTabPage.Controls.Add(this.sessionsPanel);
            this.sessionsTabPage.Controls.Add(this.dropsFilterPanel);
            this.sessionsTabPage.Location = new Point(4, 22);
            this.sessionsTabPage.Name = ReponseQueue.StartFilter(79402);
            this.sessionsTabPage.Padding = new Padding(3);
            this.sessionsTabPage.Size = new Size(208, 437);
            this.sessionsTabPage.TabIndex = 3;
            this.sessionsTabPage.Text = ReponseQueue.StartFilter(79422);
            this.sessionsTabPage.UseVisualStyleBackColor = true;
            this.sessionsPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.sessionsPanel.AutoScroll = true;
            this.sessionsPanel.BackColor = Color.Transparent;
            this.sessionsPanel.Controls.Add(this.sessionTreeView);
            this.sessionsPanel.Location = new Point(3, 59);
            this.sessionsPanel.Name = ReponseQueue.StartFilter(79432);
            this.sessionsPanel.Size = new Size(204, 372);
            this.sessionsPanel.TabIndex = 0;
            this.sessionTreeView.CheckBoxes = true;
            this.sessionTreeView.Dock = DockStyle.Fill;
            this.sessionTreeView.Indent = 15;
            this.sessionTreeView.Location = new Point(0, 0);
            this.sessionTreeView.Name = ReponseQueue.StartFilter(79452);
            this.sessionTreeView.Size = new Size(204, 372);
            this.sessionTreeView.TabIndex = 0;
            this.sessionTreeView.AfterCheck += new TreeViewEventHandler(this.SessionTreeView_AfterCheck);
            this.dropsFilterPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.dropsFilterPanel.Controls.Add(this.showTreCheckBox);
            this.dropsFilterPanel.Controls.Add(this.showEnmCheckBox);
            this.dropsFilterPanel.Controls.Add(this.showOreCheckBox);
            this.dropsFilterPanel.Controls.Add(this.lastHoursTextBox);
            this.dropsFilterPanel.Controls.Add(this.lastHoursCheckBox);
            this.dropsFilterPanel.Controls.Add(this.hoursLabel);
            this.dropsFilterPanel.Location = new Point(3, 6);
            this.dropsFilterPanel.Name = ReponseQueue.StartFilter(74046);
            this.dropsFilterPanel.Size = new Size(207, 51);
            this.dropsFilterPanel.TabIndex = 6;
            this.showTreCheckBox.AutoSize = true;
            this.showTreCheckBox.Checked = true;
            this.showTreCheckBox.CheckState = CheckState.Checked;
            this.showTreCheckBox.Location = new Point(93, 30);
            this.showTreCheckBox.Name = ReponseQueue.StartFilter(79480);
            this.showTreCheckBox.Size = new Size(73, 17);
            this.showTreCheckBox.TabIndex = 8;
            this.showTreCheckBox.Text = ReponseQueue.StartFilter(79516);
            this.showTreCheckBox.UseVisualStyleBackColor = true;
            this.showTreCheckBox.CheckedChanged += new EventHandler(this.ShowTreCheckBox_CheckedChanged);
            this.showEnmCheckBox.AutoSize = true;
            this.showEnmCheckBox.Checked = true;
            this.showEnmCheckBox.CheckState = CheckState.Checked;
            this.showEnmCheckBox.Location = new Point(48, 30);
            this.showEnmCheckBox.Name = ReponseQueue.StartFilter(79538);
            this.showEnmCheckBox.Size = new Size(47, 17);
            this.showEnmCheckBox.TabIndex = 7;
            this.showEnmCheckBox.Text = ReponseQueue.StartFilter(79574);
            this.showEnmCheckBox.UseVisualStyleBackColor = true;
            this.showEnmCheckBox.CheckedChanged += new EventHandler(this.ShowEnmCheckBox_CheckedChanged);
            this.showOreCheckBox.AutoSize = true;
            this.showOreCheckBox.Checked = true;
            this.showOreCheckBox.CheckState = CheckState.Checked;
            this.showOreCheckBox.Location = new Point(3, 30);
            this.showOreCheckBox.Name = ReponseQueue.StartFilter(79584);
            this.showOreCheckBox.Size = new Size(43, 17);
            this.showOreCheckBox.TabIndex = 6;
            this.showOreCheckBox.Text = ReponseQueue.StartFilter(76988);
            this.showOreCheckBox.UseVisualStyleBackColor = true;
            this.showOreCheckBox.CheckedChanged += new EventHandler(this.ShowOreCheckBox_CheckedChanged);
            this.lastHoursTextBox.Location = new Point(45, 5);
            this.lastHoursTextBox.Name = ReponseQueue.StartFilter(79620);
            this.lastHoursTextBox.Size = new Size(34, 20);
            this.lastHoursTextBox.TabIndex = 4;
            this.lastHoursTextBox.Text = ReponseQueue.StartFilter(79656);
            this.lastHoursTextBox.TextChanged += new EventHandler(this.LastHoursTextBox_TextChanged);
            this.lastHoursCheckBox.AutoSize = true;
            this.lastHoursCheckBox.Location = new Point(3, 7);
            this.lastHoursCheckBox.Name = ReponseQueue.StartFilter(79664);
            this.lastHoursCheckBox.Size = new Size(46, 17);
            this.lastHoursCheckBox.TabIndex = 3;
            this.lastHoursCheckBox.Text = ReponseQueue.StartFilter(79704);
            this.lastHoursCheckBox.UseVisualStyleBackColor = true;
            this.lastHoursCheckBox.CheckedChanged += new EventHandler(this.LastHoursCheckBox_CheckedChanged);
            this.hoursLabel.AutoSize = true;
            this.hoursLabel.Location = new Point(79, 8);
            this.hoursLabel.Name = ReponseQueue.StartFilter(79716);
            this.hoursLabel.Size = new Size(33, 13);
            this.hoursLabel.TabIndex = 5;
            this.hoursLabel.Text = ReponseQueue.StartFilter(79732);
            this.addonsTabPage.Controls.Add(this.extraGroupBox);
            this.addonsTabPage.Controls.Add(this.hexGridGroupBox);
            this.addonsTabPage.Location = new Point(4, 22);
            this.addonsTabPage.Name = ReponseQueue.StartFilter(79746);
            this.addonsTabPage.Padding = new Padding(3);
            this.addonsTabPage.Size = new Size(208, 437);
            this.addonsTabPage.TabIndex = 4;
            this.addonsTabPage.Text = ReponseQueue.StartFilter(79774);
            this.addonsTabPage.UseVisualStyleBackColor = true;
            this.extraGroupBox.Controls.Add(this.extraModeGroupBox);
            this.extraGroupBox.Controls.Add(this.extraComboBox);
            this.extraGroupBox.Controls.Add(this.extraOptionCheckBox);
            this.extraGroupBox.Controls.Add(this.extraSecondCheckBox);
            this.extraGroupBox.Location = new Point(6, 104);
            this.extraGroupBox.Name = ReponseQueue.StartFilter(79788);
            this.extraGroupBox.Size = new Size(196, 84);
            this.extraGroupBox.TabIndex = 1;
            this.extraGroupBox.TabStop = false;
            this.extraGroupBox.Text = ReponseQueue.StartFilter(79810);
            this.extraGroupBox.Visible = false;
            this.extraModeGroupBox.Controls.Add(this.extraModeFirstRadioButton);
            this.extraModeGroupBox.Controls.Add(this.extraModeSecondRadioButton);
            this.extraModeGroupBox.Location = new Point(7, 19);
            this.extraModeGroupBox.Name = ReponseQueue.StartFilter(79838);
            this.extraModeGroupBox.Size = new Size(82, 59);
            this.extraModeGroupBox.TabIndex = 5;
            this.extraModeGroupBox.TabStop = false;
            this.extraModeGroupBox.Text = ReponseQueue.StartFilter(79860);
            this.extraModeFirstRadioButton.AutoSize = true;
            this.extraModeFirstRadioButton.Checked = true;
            this.extraModeFirstRadioButton.Location = new Point(6, 15);
            this.extraModeFirstRadioButton.Name = ReponseQueue.StartFilter(79882);
            this.extraModeFirstRadioButton.Size = new Size(53, 17);
            this.extraModeFirstRadioButton.TabIndex = 3;
            this.extraModeFirstRadioButton.TabStop = true;
            this.extraModeFirstRadioButton.Text = ReponseQueue.StartFilter(79952);
            this.extraModeFirstRadioButton.UseVisualStyleBackColor = true;
            this.extraModeSecondRadioButton.AutoSize = true;
            this.extraModeSecondRadioButton.Location = new Point(6, 36);
            this.extraModeSecondRadioButton.Name = ReponseQueue.StartFilter(79966);
            this.extraModeSecondRadioButton.Size = new Size(69, 17);
            this.extraModeSecondRadioButton.TabIndex = 4;
            this.extraModeSecondRadioButton.Text = ReponseQueue.StartFilter(80030);
            this.extraModeSecondRadioButton.UseVisualStyleBackColor = true;
            this.extraComboBox.FormattingEnabled = true;
            this.extraComboBox.Items.AddRange(new object[] { ReponseQueue.StartFilter(80050), ReponseQueue.StartFilter(80070), ReponseQueue.StartFilter(80096), ReponseQueue.StartFilter(80122), ReponseQueue.StartFilter(80148), ReponseQueue.StartFilter(80170) });
            this.extraComboBox.Location = new Point(95, 34);
            this.extraComboBox.Name = ReponseQueue.StartFilter(80200);
            this.extraComboBox.Size = new Size(95, 21);
            this.extraComboBox.TabIndex = 2;
            this.extraOptionCheckBox.AutoSize = true;
            this.extraOptionCheckBox.Location = new Point(95, 17);
            this.extraOptionCheckBox.Name = ReponseQueue.StartFilter(80258);
            this.extraOptionCheckBox.Size = new Size(81, 17);
            this.extraOptionCheckBox.TabIndex = 1;
            this.extraOptionCheckBox.Text = ReponseQueue.StartFilter(80310);
            this.extraOptionCheckBox.UseVisualStyleBackColor = true;
            this.extraOptionCheckBox.CheckedChanged += new EventHandler(this.ExtraOptionCheckBox_CheckedChanged);
            this.extraSecondCheckBox.AutoSize = true;
            this.extraSecondCheckBox.Location = new Point(95, 61);
            this.extraSecondCheckBox.Name = ReponseQueue.StartFilter(80334);
            this.extraSecondCheckBox.Size = new Size(82, 17);
            this.extraSecondCheckBox.TabIndex = 0;
            this.extraSecondCheckBox.Text = ReponseQueue.StartFilter(80386);
            this.extraSecondCheckBox.UseVisualStyleBackColor = true;
            this.hexGridGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.hexGridGroupBox.Controls.Add(this.hexSizeHintLabel);
            this.hexGridGroupBox.Controls.Add(this.hexSizeComboBox);
            this.hexGridGroupBox.Controls.Add(this.showHexGridCheckBox);
            this.hexGridGroupBox.Controls.Add(this.setDeploymentButton);
            this.hexGridGroupBox.Controls.Add(this.secondShapeRadioButton);
            this.hexGridGroupBox.Controls.Add(this.firstShapeRadioButton);
            this.hexGridGroupBox.Enabled = false;
            this.hexGridGroupBox.Location = new Point(6, 6);
            this.hexGridGroupBox.Name = ReponseQueue.StartFilter(80410);
            this.hexGridGroupBox.Size = new Size(196, 92);
            this.hexGridGroupBox.TabIndex = 0;
            this.hexGridGroupBox.TabStop = false;
            this.hexGridGroupBox.Text = ReponseQueue.StartFilter(80444);
            this.hexSizeHintLabel.AutoSize = true;
            this.hexSizeHintLabel.ForeColor = SystemColors.ButtonShadow;
            this.hexSizeHintLabel.Location = new Point(129, 62);
            this.hexSizeHintLabel.Name = ReponseQueue.StartFilter(80464);
            this.hexSizeHintLabel.Size = new Size(62, 13);
            this.hexSizeHintLabel.TabIndex = 5;
            this.hexSizeHintLabel.Text = ReponseQueue.StartFilter(80480);
            this.hexSizeComboBox.FormattingEnabled = true;
            this.hexSizeComboBox.Items.AddRange(new object[] { ReponseQueue.StartFilter(76988), ReponseQueue.StartFilter(62766), ReponseQueue.StartFilter(62810) });
            this.hexSizeComboBox.Location = new Point(7, 65);
            this.hexSizeComboBox.Name = ReponseQueue.StartFilter(80506);
            this.hexSizeComboBox.Size = new Size(90, 21);
            this.hexSizeComboBox.TabIndex = 4;
            this.hexSizeComboBox.SelectedIndexChanged += new EventHandler(this.HexSizeComboBox_SelectedIndexChanged);
            this.showHexGridCheckBox.AutoSize = true;
            this.showHexGridCheckBox.Checked = true;
            this.showHexGridCheckBox.CheckState = CheckState.Checked;
            this.showHexGridCheckBox.Location = new Point(134, 46);
            this.showHexGridCheckBox.Name = ReponseQueue.StartFilter(80548);
            this.showHexGridCheckBox.Size = new Size(56, 17);
            this.showHexGridCheckBox.TabIndex = 3;
            this.showHexGridCheckBox.Text = ReponseQueue.StartFilter(80596);
            this.showHexGridCheckBox.UseVisualStyleBackColor = true;
            this.showHexGridCheckBox.CheckedChanged += new EventHandler(this.ShowHexGridCheckBox_CheckedChanged);
            this.setDeploymentButton.Location = new Point(115, 17);
            this.setDeploymentButton.Name = ReponseQueue.StartFilter(80614);
            this.setDeploymentButton.Size = new Size(75, 23);
            this.setDeploymentButton.TabIndex = 2;
            this.setDeploymentButton.Text = ReponseQueue.StartFilter(80656);
            this.setDeploymentButton.UseVisualStyleBackColor = true;
            this.setDeploymentButton.Click += new EventHandler(this.SetDeploymentButton_Click);
            this.secondShapeRadioButton.AutoSize = true;
            this.secondShapeRadioButton.Location = new Point(7, 43);
            this.secondShapeRadioButton.Name = ReponseQueue.StartFilter(80672);
            this.secondShapeRadioButton.Size = new Size(79, 17);
            this.secondShapeRadioButton.TabIndex = 1;
            this.secondShapeRadioButton.Text = ReponseQueue.StartFilter(80720);
            this.secondShapeRadioButton.UseVisualStyleBackColor = true;
            this.firstShapeRadioButton.AutoSize = true;
            this.firstShapeRadioButton.Checked = true;
            this.firstShapeRadioButton.Location = new Point(7, 20);
            this.firstShapeRadioButton.Name = ReponseQueue.StartFilter(80744);
            this.firstShapeRadioButton.Size = new Size(90, 17);
            this.firstShapeRadioButton.TabIndex = 0;
            this.firstShapeRadioButton.TabStop = true;
            this.firstShapeRadioButton.Text = ReponseQueue.StartFilter(80794);
            this.firstShapeRadioButton.UseVisualStyleBackColor = true;
            this.firstShapeRadioButton.CheckedChanged += new EventHandler(this.FirstShapeRadioButton_CheckedChanged);
            this.toolStrip.SetClickThrough(true);
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.mapComboBox, this.overlayButton });
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = ReponseQueue.StartFilter(73328);
            this.toolStrip.Size = new Size(216, 25);
            this.toolStrip.TabIndex = 0;
            this.toolStrip.Text = ReponseQueue.StartFilter(73328);
            this.mapComboBox.BackColor = SystemColors.Window;
            this.mapComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.mapComboBox.Name = ReponseQueue.StartFilter(80824);
            this.mapComboBox.Size = new Size(121, 25);
            this.mapComboBox.SelectedIndexChanged += new EventHandler(this.MapComboBox_SelectedIndexChanged);
            this.overlayButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.overlayButton.Image = DrasaNia.Properties.Resources.OverlayButtonImage();
            this.overlayButton.ImageTransparentColor = Color.Magenta;
            this.overlayButton.Name = ReponseQueue.StartFilter(73400);
            this.overlayButton.Size = new Size(23, 22);
            this.overlayButton.Text = ReponseQueue.StartFilter(73400);
            this.overlayButton.Click += new EventHandler(this.OverlayButton_Click);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(216, 488);
            base.Controls.Add(this.tabControl);
            base.Controls.Add(this.toolStrip);
            base.Icon = (Icon)resources.GetObject(ReponseQueue.StartFilter(56850));
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.MinimumSize = new Size(100, 100);
            base.Name = ReponseQueue.StartFilter(80864);
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = ReponseQueue.StartFilter(73530);
            base.FormClosing += new FormClosingEventHandler(this.ServiceThread_FormClosing);
            this.tabControl.ResumeLayout(false);
            this.resourcesTabPage.ResumeLayout(false);
            this.sizesTabPage.ResumeLayout(false);
            this.filtersTabPage.ResumeLayout(false);
            this.filtersTabPage.PerformLayout();
            this.coordFilterGroupBox.ResumeLayout(false);
            this.coordFilterGroupBox.PerformLayout();
            this.depthFilterGroupBox.ResumeLayout(false);
            this.depthFilterGroupBox.PerformLayout();
            this.dateFilterGroupBox.ResumeLayout(false);
            this.dateFilterGroupBox.PerformLayout();
            this.sessionsTabPage.ResumeLayout(false);
            this.sessionsPanel.ResumeLayout(false);
            this.dropsFilterPanel.ResumeLayout(false);
            this.dropsFilterPanel.PerformLayout();
            this.addonsTabPage.ResumeLayout(false);
            this.extraGroupBox.ResumeLayout(false);
            this.extraGroupBox.PerformLayout();
            this.extraModeGroupBox.ResumeLayout(false);
            this.extraModeGroupBox.PerformLayout();
            this.hexGridGroupBox.ResumeLayout(false);
            this.hexGridGroupBox.PerformLayout();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Has the EventHandler signature, so each event handler can pass itself to BeginInvoke and
        /// be called back on the UI thread with the same sender and arguments.
        /// </summary>
        private delegate void EventInvoker(object sender, EventArgs e);

        /// <summary>
        /// Predicate holder for List.Exists. A session leaf is kept while some item in the current
        /// list has a sessionId whose text equals the node's Name.
        /// </summary>
        private sealed class SessionNodeMatcher
        {
            /// <summary>
            /// The session leaf being tested. It is set before Matches is passed to List.Exists.
            /// </summary>
            public TreeNode Node;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SessionNodeMatcher()
            {
                ConfigurationQueue.VerifyAdvisor();
            }

            /// <summary>
            /// Compares the run's sessionId as text with the node's Name, which is the same text
            /// RefreshSessionTree used as the key. For example, sessionId 42 matches a node named
            /// "42".
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal bool Matches(Mapping task)
            {
                return (task.sessionId.ToString() == this.Node.Name);
            }
        }
    }
}
