using System.Drawing;
using System.Windows.Forms;

namespace @void
{
    partial class CustomerParser : System.Windows.Forms.Form
    {
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>                
        private void InitializeComponent()
        {
            // The label fills almost the whole 500x500 client area and is bottom-aligned, so text
            // appended at the end always sits at the bottom edge and older lines scroll off the
            // top.
            traceLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // traceLabel
            // 
            traceLabel.BackColor = System.Drawing.Color.Transparent;
            traceLabel.Font = new System.Drawing.Font(ReponseQueue.StartFilter(96054), 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            traceLabel.ForeColor = System.Drawing.Color.LightGray;
            traceLabel.Location = new System.Drawing.Point(12, 9);
            traceLabel.Name = ReponseQueue.StartFilter(96074);
            traceLabel.Size = new System.Drawing.Size(476, 480);
            traceLabel.TabIndex = 0;
            traceLabel.Text = ReponseQueue.StartFilter(96094);
            traceLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // Form_LOG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(42)))), ((int)(((byte)(42)))), ((int)(((byte)(42)))));
            // The background image is drawn behind the label, which is why the label's BackColor
            // is Transparent.
            this.BackgroundImage = DrasaNia.Properties.Resources.LogWindowBackground();
            this.ClientSize = new System.Drawing.Size(500, 500);
            this.Controls.Add(traceLabel);
            // Borderless and hidden from the taskbar, so this window can only be moved or closed
            // through code, not by the user.
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = ReponseQueue.StartFilter(96158);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = ReponseQueue.StartFilter(96158);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
