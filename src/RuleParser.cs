using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Chart window: one column per day, bars stacked by key, shaded relative to the busiest day,
    /// plus threshold lines from the configuration.
    /// </summary>
    public class RuleParser : Form
    {
        /// <summary>
        /// One dictionary per day, oldest first, with the last entry being today. Key -1 holds the
        /// day's total; every other key is a row on the chart.
        /// </summary>
        private List<Dictionary<int, int>> dayCounts;
        private Bitmap chartBitmap;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl chartTabControl;
        private System.Windows.Forms.TabPage chartTabPage;
        private System.Windows.Forms.ComboBox serverComboBox;
        private System.Windows.Forms.Label serverLabel;
        private System.Windows.Forms.PictureBox chartPictureBox;

        public RuleParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            InitializeComponent();

            // 在显示工具时间分类日志前，处理业务（跳过索引0）
            for (int i = 1; i < PredicateCandidate.findsDatabase.serverNames.Length; i++)
            {
                this.serverComboBox.Items.Add(PredicateCandidate.findsDatabase.serverNames[i]);
            }

            // Gives the picture box an image before the first real redraw.
            chartPictureBox.Image = new Bitmap(chartPictureBox.Width, chartPictureBox.Height);

            RedrawChart();
            // 工具时间分类日志修改后，重绘日志图表
            PredicateCandidate.poolCandidate.AddStatusChangedHandler(OnPoolStatusChanged);
            // 参数配置修改后，重绘日志图表
            PredicateCandidate.preferences.ToolSetDepthsChanged += OnSettingsChanged;
        }

        // 工具时间分类日志修改后要执行的方法
        private void OnPoolStatusChanged(object sender, EventArgs e)
        {
            // Re-post to the UI thread and stop, so the control access below only ever runs on the
            // owning thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateCallback(OnPoolStatusChanged), new object[] { sender, e });
                return;
            }
            // 工具时间分类日志已修改
            if (this.Visible && PredicateCandidate.poolCandidate.GetStatus() > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which reloads the data and
                // redraws through ServerComboBox_SelectedIndexChanged.
                serverComboBox.SelectedIndex = PredicateCandidate.poolCandidate.GetStatus() - 1; // 默认1索引是总计，总计不在日志中存在，不显示
            }
        }

        // 参数配置修改后要执行的方法
        private void OnSettingsChanged(object sender, EventArgs e)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new UpdateCallback(OnSettingsChanged), new object[] { sender, e });
                return;
            }
            RedrawChart();
        }

        // 处理统计类型修改时要执行的方法
        private void ServerComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Reverse of the offset used when filling the combo: combo index 0 is category 1.
            dayCounts = PredicateCandidate.findsDatabase.LoadAchievementCounts(serverComboBox.SelectedIndex + 1); // 加1，因为从索引1开始统计日志
            RedrawChart();
        }

        private delegate void UpdateCallback(object sender, EventArgs e);

        // 重绘
        private void RedrawChart()
        {
            // 上下左右留白
            int leftMargin = 23;
            int rightMargin = 5;
            int topMargin = 10;
            int bottomMargin = 10;

            // Clamped to at least 100 px so the chart maths below never works with a zero or
            // negative area, for example when the window is minimised.
            int width = Math.Max(chartPictureBox.Width, 100);
            int height = Math.Max(chartPictureBox.Height, 100);
            chartBitmap = new Bitmap(width, height);

            using (Graphics g = Graphics.FromImage(chartBitmap))
            {
                // 背景白色
                g.FillRectangle(Brushes.White, 0, 0, width, height);
                // 绘制X轴
                g.DrawLine(Pens.Black, leftMargin, height - bottomMargin, width - rightMargin, height - bottomMargin);
                // 绘制Y轴
                g.DrawLine(Pens.Black, leftMargin, topMargin, leftMargin, height - bottomMargin);

                // 绘制Y轴上的刻度
                float yScale = ((float)height - topMargin - bottomMargin) / 1600f; // 转换比例
                for (int i = 0; i <= 16; i++)
                {
                    g.DrawLine(Pens.Black, leftMargin - 4, topMargin + i * yScale * 100, leftMargin, topMargin + i * yScale * 100);
                    g.DrawString((i * 100).ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, 0f, topMargin - 3 + i * yScale * 100);
                }

                // 绘制X轴上的刻度
                float columnWidth = ((float)width - leftMargin - rightMargin) / 32; // 横坐标多2格
                for (int i = 0; i <= 32; i++)
                {
                    g.DrawLine(Pens.Black, leftMargin + i * columnWidth, height - bottomMargin, leftMargin + i * columnWidth, height - bottomMargin + 4);
                    if (i < 30)
                    {
                        g.DrawString((30 - i).ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, leftMargin + i * columnWidth + 3, height - bottomMargin + 3);
                    }
                    if (i == 30)
                    {
                        g.DrawString(ReponseQueue.StartFilter(96200), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, leftMargin + i * columnWidth + 3, height - bottomMargin + 3);
                    }
                    if (i == 31)
                    {
                        g.DrawString(ReponseQueue.StartFilter(96206), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, leftMargin + i * columnWidth + 3, height - bottomMargin + 3);
                    }
                }

                // 绘制柱形图， 以及右上角的索引
                if (dayCounts != null && dayCounts.Count > 0)
                {
                    int maxCount = 0; //最大的
                    int todayCount = 0; //今天的
                    int yesterdayCount = 0; //昨天的

                    for (int i = 0; i < dayCounts.Count; i++)
                    {
                        // Today and yesterday each get their own scale; only the earlier days are
                        // compared against each other for the maximum.
                        if (i == dayCounts.Count - 1) // 今天
                        {
                            if (dayCounts[dayCounts.Count - 1].ContainsKey(-1))
                            {
                                todayCount = dayCounts[dayCounts.Count - 1][-1];
                            }
                        }
                        else if (i == dayCounts.Count - 2) // 昨天
                        {
                            if (dayCounts[dayCounts.Count - 2].ContainsKey(-1))
                            {
                                yesterdayCount = dayCounts[dayCounts.Count - 2][-1];
                            }
                        }
                        else // 更早 找最大的
                        {
                            if (dayCounts[i].ContainsKey(-1))
                            {
                                maxCount = Math.Max(maxCount, dayCounts[i][-1]);
                            }
                        }
                    }

                    // 绘制每天的
                    for (int i = 0; i < dayCounts.Count; i++)
                    {
                        foreach (var entry in dayCounts[i])
                        {
                            if (entry.Key != -1)
                            {
                                int x = entry.Key;
                                int y = entry.Value;
                                int z = 0;

                                if (i == dayCounts.Count - 1) // 今天
                                {
                                    z = todayCount;
                                }
                                else if (i == dayCounts.Count - 2) // 昨天
                                {
                                    z = yesterdayCount;
                                }
                                else // 更早
                                {
                                    z = maxCount;
                                }

                                // Opacity is the key's count relative to its day's reference
                                // total, so a count equal to the total is fully opaque. A count
                                // above the total pushes alpha past 255, and a zero reference
                                // gives a non-finite value.
                                using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(255 * ((float)y / z)), Color.Blue)))
                                {
                                    // Key x sets the vertical slot; each slot is 20 units tall, so
                                    // key 3 starts 60 units down from the top.
                                    g.FillRectangle(brush, leftMargin + columnWidth * i, topMargin + yScale * x * 20, columnWidth, yScale * 20);
                                }
                            }
                        }
                    }
                    // 绘制最大的那天的图列
                    for (int i = 0; i < maxCount; i++)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.FromArgb((int)(255 * ((float)(i + 1) / maxCount)), Color.Blue)))
                        {
                            g.FillRectangle(brush, width - 100 - rightMargin - 3 * columnWidth + i * (float)100 / maxCount, 0, (float)100 / maxCount, 7);
                        }
                    }
                    // 绘制文字
                    g.DrawString(ReponseQueue.StartFilter(158), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - 100 - rightMargin - 3 * columnWidth - 7, 0);
                    // The three figures line up above the last three column positions: max,
                    // yesterday, today.
                    g.DrawString(maxCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - rightMargin - 3 * columnWidth, 0);
                    g.DrawString(yesterdayCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - rightMargin - 2 * columnWidth, 0);
                    g.DrawString(todayCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - rightMargin - 1 * columnWidth, 0);
                }

                // 参数配置之间的门限，线型画图
                g.DrawLine(Pens.OrangeRed, leftMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetRates()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale), width - rightMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetRates()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale)); //工具速率
                g.DrawLine(Pens.Orange, leftMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetLowestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale), width - rightMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetLowestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale)); //最大数量
                g.DrawLine(Pens.Orange, leftMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetHighestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale), width - rightMargin, (float)(topMargin + PredicateCandidate.preferences.GetToolSetHighestDepths()[PredicateCandidate.preferences.Player_ActiveToolSet] * yScale)); //最大数量
            }

            chartPictureBox.Image = chartBitmap;
        }

        // 窗体渲染
        private void RuleParser_Resize(object sender, EventArgs e)
        {
            RedrawChart();
        }

        // 关闭
        private void RuleParser_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The user's close only hides the window, so the instance and its event subscriptions
            // stay alive and it can be shown again. Other closes (application exit, log-off,
            // shutdown) go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        // 释放资源
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleParser));
            this.chartTabControl = new System.Windows.Forms.TabControl();
            this.chartTabPage = new System.Windows.Forms.TabPage();
            this.chartPictureBox = new System.Windows.Forms.PictureBox();
            this.serverLabel = new System.Windows.Forms.Label();
            this.serverComboBox = new System.Windows.Forms.ComboBox();
            this.chartTabControl.SuspendLayout();
            this.chartTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // chartTabControl
            // 
            this.chartTabControl.Controls.Add(this.chartTabPage);
            this.chartTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chartTabControl.Location = new System.Drawing.Point(0, 0);
            this.chartTabControl.Name = ReponseQueue.StartFilter(62680);
            this.chartTabControl.SelectedIndex = 0;
            this.chartTabControl.Size = new System.Drawing.Size(571, 352);
            this.chartTabControl.TabIndex = 0;
            // 
            // chartTabPage
            // 
            this.chartTabPage.Controls.Add(this.chartPictureBox);
            this.chartTabPage.Controls.Add(this.serverLabel);
            this.chartTabPage.Controls.Add(this.serverComboBox);
            this.chartTabPage.Location = new System.Drawing.Point(4, 22);
            this.chartTabPage.Name = ReponseQueue.StartFilter(77040);
            this.chartTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.chartTabPage.Size = new System.Drawing.Size(563, 326);
            this.chartTabPage.TabIndex = 0;
            this.chartTabPage.Text = ReponseQueue.StartFilter(78844);
            this.chartTabPage.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.chartPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.chartPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.chartPictureBox.Location = new System.Drawing.Point(0, 33);
            this.chartPictureBox.Name = ReponseQueue.StartFilter(63104);
            this.chartPictureBox.Size = new System.Drawing.Size(563, 293);
            this.chartPictureBox.TabIndex = 2;
            this.chartPictureBox.TabStop = false;
            // 
            // label2
            // 
            this.serverLabel.AutoSize = true;
            this.serverLabel.Location = new System.Drawing.Point(6, 9);
            this.serverLabel.Name = ReponseQueue.StartFilter(63006);
            this.serverLabel.Size = new System.Drawing.Size(84, 13);
            this.serverLabel.TabIndex = 1;
            this.serverLabel.Text = ReponseQueue.StartFilter(92628);
            // 
            // comboBox1
            // 
            this.serverComboBox.FormattingEnabled = true;
            this.serverComboBox.Location = new System.Drawing.Point(96, 6);
            this.serverComboBox.Name = ReponseQueue.StartFilter(96216);
            this.serverComboBox.Size = new System.Drawing.Size(211, 21);
            this.serverComboBox.TabIndex = 0;
            this.serverComboBox.SelectedIndexChanged += new System.EventHandler(ServerComboBox_SelectedIndexChanged);
            // 
            // Form_转移_工具速率
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 352);
            this.Controls.Add(this.chartTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ReponseQueue.StartFilter(56850))));
            this.Name = ReponseQueue.StartFilter(96238);
            this.Text = ReponseQueue.StartFilter(96238);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(RuleParser_FormClosing);
            this.Resize += new System.EventHandler(RuleParser_Resize);
            this.chartTabControl.ResumeLayout(false);
            this.chartTabPage.ResumeLayout(false);
            this.chartTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chartPictureBox)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
