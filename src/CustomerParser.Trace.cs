using System.Windows.Forms;

namespace @void
{
    partial class CustomerParser : Form
    {
        public CustomerParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            InitializeComponent();
        }

        public void AppendTraceLine(string message)
        {
            // Inserts the separator from StartFilter(63896) before the new text. The label only
            // ever grows; nothing here trims it.
            this.traceLabel.Text += ReponseQueue.StartFilter(63896) + message;
        }

        public void AppendTrace(string message)
        {
            // Appends the text as-is, with no separator.
            this.traceLabel.Text += message;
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


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label traceLabel;

        #endregion

    }
}
