using System.Windows.Forms;

namespace @void
{
    class ProductAttribute : Form
    {
        internal ProductAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
            FormClosing += (sender, e) => { e.Cancel = true; Hide(); };
        }
    }
}
