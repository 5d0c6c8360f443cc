using System.Windows.Forms;

namespace @void
{
    class WrapperHelper : Form
    {
        internal WrapperHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
            FormClosing += (sender, e) => { e.Cancel = true; Hide(); };
        }
    }
}
