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
        private List<Dictionary<int, int>> m_WriterParser;
        private Bitmap m_WorkerParser;

        private System.ComponentModel.IContainer _AdvisorParser;
        private System.Windows.Forms.TabControl m_BroadcasterParser;
        private System.Windows.Forms.TabPage initializerParser;
        private System.Windows.Forms.ComboBox singletonParser;
        private System.Windows.Forms.Label _StructParser;
        private System.Windows.Forms.PictureBox specificationParser;

        public RuleParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            FindIdentifier();

            // 在显示工具时间分类日志前，处理业务（跳过索引0）
            for (int _ind = 1; _ind < PredicateCandidate._ObserverCandidate._Service.Length; _ind++)
            {
                this.singletonParser.Items.Add(PredicateCandidate._ObserverCandidate._Service[_ind]);
            }

            // Gives the picture box an image before the first real redraw.
            specificationParser.Image = new Bitmap(specificationParser.Width, specificationParser.Height);

            RestartIdentifier();
            // 工具时间分类日志修改后，重绘日志图表
            PredicateCandidate.poolCandidate.ValidatePage(CheckIdentifier);
            // 参数配置修改后，重绘日志图表
            PredicateCandidate.importerCandidate.ToolSetDepthsChanged += StartIdentifier;
        }

        // 工具时间分类日志修改后要执行的方法
        private void CheckIdentifier(object setup, EventArgs ord)
        {
            // Re-post to the UI thread and stop, so the control access below only ever runs on the
            // owning thread.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ParserQueue(CheckIdentifier), new object[] { setup, ord });
                return;
            }
            // 工具时间分类日志已修改
            if (this.Visible && PredicateCandidate.poolCandidate.EnablePage() > 0)
            {
                // Setting SelectedIndex raises SelectedIndexChanged, which reloads the data and
                // redraws through CalcIdentifier.
                singletonParser.SelectedIndex = PredicateCandidate.poolCandidate.EnablePage() - 1; // 默认1索引是总计，总计不在日志中存在，不显示
            }
        }

        // 参数配置修改后要执行的方法
        private void StartIdentifier(object var1, EventArgs second)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ParserQueue(StartIdentifier), new object[] { var1, second });
                return;
            }
            RestartIdentifier();
        }

        // 处理统计类型修改时要执行的方法
        private void CalcIdentifier(object last, EventArgs reg)
        {
            // Reverse of the offset used when filling the combo: combo index 0 is category 1.
            m_WriterParser = PredicateCandidate._ObserverCandidate.FillReg(singletonParser.SelectedIndex + 1); // 加1，因为从索引1开始统计日志
            RestartIdentifier();
        }

        private delegate void ParserQueue(object sender, EventArgs e);

        // 重绘
        private void RestartIdentifier()
        {
            // 上下左右留白
            int _indent = 23;
            int _frame = 5;
            int _replace = 10;
            int _tick = 10;

            // Clamped to at least 100 px so the chart maths below never works with a zero or
            // negative area, for example when the window is minimised.
            int width = Math.Max(specificationParser.Width, 100);
            int height = Math.Max(specificationParser.Height, 100);
            m_WorkerParser = new Bitmap(width, height);

            using (Graphics _fill = Graphics.FromImage(m_WorkerParser))
            {
                // 背景白色
                _fill.FillRectangle(Brushes.White, 0, 0, width, height);
                // 绘制X轴
                _fill.DrawLine(Pens.Black, _indent, height - _tick, width - _frame, height - _tick);
                // 绘制Y轴
                _fill.DrawLine(Pens.Black, _indent, _replace, _indent, height - _tick);

                // 绘制Y轴上的刻度
                float _matcher = ((float)height - (float)_replace - _tick) / 1600f; // 转换比例
                for (int i = 0; i <= 16; i++)
                {
                    _fill.DrawLine(Pens.Black, _indent - 4, _replace + i * _matcher * 100, _indent, _replace + i * _matcher * 100);
                    _fill.DrawString((i * 100).ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, 0f, _replace - 3 + i * _matcher * 100);
                }

                // 绘制X轴上的刻度
                float _solve = ((float)width - (float)_indent - _frame) / 32; // 横坐标多2格
                for (int i = 0; i <= 32; i++)
                {
                    _fill.DrawLine(Pens.Black, _indent + i * _solve, height - _tick, _indent + i * _solve, height - _tick + 4);
                    if (i < 30)
                    {
                        _fill.DrawString((30 - i).ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, _indent + i * _solve + 3, height - _tick + 3);
                    }
                    if (i == 30)
                    {
                        _fill.DrawString(ReponseQueue.StartFilter(96200), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, _indent + i * _solve + 3, height - _tick + 3);
                    }
                    if (i == 31)
                    {
                        _fill.DrawString(ReponseQueue.StartFilter(96206), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, _indent + i * _solve + 3, height - _tick + 3);
                    }
                }

                // 绘制柱形图， 以及右上角的索引
                if (m_WriterParser != null && m_WriterParser.Count > 0)
                {
                    int maxCount = 0; //最大的
                    int todayCount = 0; //今天的
                    int yestedayCount = 0; //昨天的

                    for (int i = 0; i < m_WriterParser.Count; i++)
                    {
                        // Today and yesterday each get their own scale; only the earlier days are
                        // compared against each other for the maximum.
                        if (i == m_WriterParser.Count - 1) // 今天
                        {
                            if (m_WriterParser[m_WriterParser.Count - 1].ContainsKey(-1))
                            {
                                todayCount = m_WriterParser[m_WriterParser.Count - 1][-1];
                            }
                        }
                        else if (i == m_WriterParser.Count - 2) // 昨天
                        {
                            if (m_WriterParser[m_WriterParser.Count - 2].ContainsKey(-1))
                            {
                                yestedayCount = m_WriterParser[m_WriterParser.Count - 2][-1];
                            }
                        }
                        else // 更早 找最大的
                        {
                            if (m_WriterParser[i].ContainsKey(-1))
                            {
                                maxCount = Math.Max(maxCount, m_WriterParser[i][-1]);
                            }
                        }
                    }

                    // 绘制每天的
                    for (int i = 0; i < m_WriterParser.Count; i++)
                    {
                        foreach (var _case in m_WriterParser[i])
                        {
                            if (_case.Key != -1)
                            {
                                int x = _case.Key;
                                int y = _case.Value;
                                int z = 0;

                                if (i == m_WriterParser.Count - 1) // 今天
                                {
                                    z = todayCount;
                                }
                                else if (i == m_WriterParser.Count - 2) // 昨天
                                {
                                    z = yestedayCount;
                                }
                                else // 更早
                                {
                                    z = maxCount;
                                }

                                // Opacity is the key's count relative to its day's reference
                                // total, so a count equal to the total is fully opaque. A count
                                // above the total pushes alpha past 255, and a zero reference
                                // gives a non-finite value.
                                using (SolidBrush _brush = new SolidBrush(Color.FromArgb((int)(255 * ((float)y / z)), Color.Blue)))
                                {
                                    // Key x sets the vertical slot; each slot is 20 units tall, so
                                    // key 3 starts 60 units down from the top.
                                    _fill.FillRectangle(_brush, _indent + _solve * i, _replace + _matcher * x * 20, _solve, _matcher * 20);
                                }
                            }
                        }
                    }
                    // 绘制最大的那天的图列
                    for (int i = 0; i < maxCount; i++)
                    {
                        using (SolidBrush _brush = new SolidBrush(Color.FromArgb((int)(255 * ((float)(i + 1) / maxCount)), Color.Blue)))
                        {
                            _fill.FillRectangle(_brush, width - 100 - _frame - (float)3 * _solve + i * (float)100 / (float)maxCount, 0, (float)100 / maxCount, 7);
                        }
                    }
                    // 绘制文字
                    _fill.DrawString(ReponseQueue.StartFilter(158), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - 100 - _frame - (float)3 * _solve - 7, 0);
                    // The three figures line up above the last three column positions: max,
                    // yesterday, today.
                    _fill.DrawString(maxCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - _frame - (float)3 * _solve, 0);
                    _fill.DrawString(yestedayCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - _frame - (float)2 * _solve, 0);
                    _fill.DrawString(todayCount.ToString(), new Font(ReponseQueue.StartFilter(96186), 5), Brushes.Black, width - _frame - (float)1 * _solve, 0);
                }

                // 参数配置之间的门限，线型画图
                _fill.DrawLine(Pens.OrangeRed, _indent, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetRates()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher), width - _frame, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetRates()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher)); //工具速率
                _fill.DrawLine(Pens.Orange, _indent, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetLowestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher), width - _frame, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetLowestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher)); //最大数量
                _fill.DrawLine(Pens.Orange, _indent, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetHighestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher), width - _frame, (float)(_replace + PredicateCandidate.importerCandidate.GetToolSetHighestDepths()[PredicateCandidate.importerCandidate.Player_ActiveToolSet] * _matcher)); //最大数量
            }

            specificationParser.Image = m_WorkerParser;
        }

        // 窗体渲染
        private void ExcludeIdentifier(object reference, EventArgs reg)
        {
            RestartIdentifier();
        }

        // 关闭
        private void ViewIdentifier(object ident, FormClosingEventArgs cust)
        {
            // The user's close only hides the window, so the instance and its event subscriptions
            // stay alive and it can be shown again. Other closes (application exit, log-off,
            // shutdown) go ahead.
            if (cust.CloseReason != CloseReason.UserClosing)
                return;
            cust.Cancel = true;
            this.Hide();
        }

        // 释放资源
        protected override void Dispose(bool isinstance)
        {
            if (isinstance && (_AdvisorParser != null))
            {
                _AdvisorParser.Dispose();
            }
            base.Dispose(isinstance);
        }

        private void FindIdentifier()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RuleParser));
            this.m_BroadcasterParser = new System.Windows.Forms.TabControl();
            this.initializerParser = new System.Windows.Forms.TabPage();
            this.specificationParser = new System.Windows.Forms.PictureBox();
            this._StructParser = new System.Windows.Forms.Label();
            this.singletonParser = new System.Windows.Forms.ComboBox();
            this.m_BroadcasterParser.SuspendLayout();
            this.initializerParser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specificationParser)).BeginInit();
            this.SuspendLayout();
            // 
            // m_BroadcasterParser
            // 
            this.m_BroadcasterParser.Controls.Add(this.initializerParser);
            this.m_BroadcasterParser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_BroadcasterParser.Location = new System.Drawing.Point(0, 0);
            this.m_BroadcasterParser.Name = ReponseQueue.StartFilter(62680);
            this.m_BroadcasterParser.SelectedIndex = 0;
            this.m_BroadcasterParser.Size = new System.Drawing.Size(571, 352);
            this.m_BroadcasterParser.TabIndex = 0;
            // 
            // initializerParser
            // 
            this.initializerParser.Controls.Add(this.specificationParser);
            this.initializerParser.Controls.Add(this._StructParser);
            this.initializerParser.Controls.Add(this.singletonParser);
            this.initializerParser.Location = new System.Drawing.Point(4, 22);
            this.initializerParser.Name = ReponseQueue.StartFilter(77040);
            this.initializerParser.Padding = new System.Windows.Forms.Padding(3);
            this.initializerParser.Size = new System.Drawing.Size(563, 326);
            this.initializerParser.TabIndex = 0;
            this.initializerParser.Text = ReponseQueue.StartFilter(78844);
            this.initializerParser.UseVisualStyleBackColor = true;
            // 
            // pictureBox1
            // 
            this.specificationParser.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.specificationParser.BackColor = System.Drawing.Color.Transparent;
            this.specificationParser.Location = new System.Drawing.Point(0, 33);
            this.specificationParser.Name = ReponseQueue.StartFilter(63104);
            this.specificationParser.Size = new System.Drawing.Size(563, 293);
            this.specificationParser.TabIndex = 2;
            this.specificationParser.TabStop = false;
            // 
            // label2
            // 
            this._StructParser.AutoSize = true;
            this._StructParser.Location = new System.Drawing.Point(6, 9);
            this._StructParser.Name = ReponseQueue.StartFilter(63006);
            this._StructParser.Size = new System.Drawing.Size(84, 13);
            this._StructParser.TabIndex = 1;
            this._StructParser.Text = ReponseQueue.StartFilter(92628);
            // 
            // comboBox1
            // 
            this.singletonParser.FormattingEnabled = true;
            this.singletonParser.Location = new System.Drawing.Point(96, 6);
            this.singletonParser.Name = ReponseQueue.StartFilter(96216);
            this.singletonParser.Size = new System.Drawing.Size(211, 21);
            this.singletonParser.TabIndex = 0;
            this.singletonParser.SelectedIndexChanged += new System.EventHandler(CalcIdentifier);
            // 
            // Form_转移_工具速率
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(571, 352);
            this.Controls.Add(this.m_BroadcasterParser);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(ReponseQueue.StartFilter(56850))));
            this.Name = ReponseQueue.StartFilter(96238);
            this.Text = ReponseQueue.StartFilter(96238);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(ViewIdentifier);
            this.Resize += new System.EventHandler(ExcludeIdentifier);
            this.m_BroadcasterParser.ResumeLayout(false);
            this.initializerParser.ResumeLayout(false);
            this.initializerParser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.specificationParser)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
