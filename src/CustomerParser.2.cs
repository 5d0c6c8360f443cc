using System.Windows.Forms;

namespace @void
{
    partial class CustomerParser : Form
    {
        public CustomerParser()
        {
            ConfigurationQueue.VerifyAdvisor();
            LogoutIdentifier();
        }

        public void CallIdentifier(string setup)
        {
            // Inserts the separator from StartFilter(63896) before the new text. The label only
            // ever grows; nothing here trims it.
            this._TagParser.Text += ReponseQueue.StartFilter(63896) + setup;
        }

        public void CollectIdentifier(string def)
        {
            // Appends the text as-is, with no separator.
            this._TagParser.Text += def;
        }

        // 释放资源
        protected override void Dispose(bool istask)
        {
            if (istask && (exceptionParser != null))
            {
                exceptionParser.Dispose();
            }
            base.Dispose(istask);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer exceptionParser;

        private System.Windows.Forms.Label _TagParser;

        #endregion

    }
}
