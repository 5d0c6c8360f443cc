/*
 * Shows an about dialog whose caption and labels come from attributes of the running assembly. The
 * constructor calls InitializeComponent first, which builds the controls with placeholder texts,
 * and then replaces the caption and every label with values from the Assembly* methods. Each of
 * those methods reads the executing assembly's own attributes and uses the first match. A missing
 * attribute gives an empty string, except the title, which falls back to the file name.
 */
using @void;
using System;
using System.ComponentModel;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace @void
{
    class InvocationHelper : Form
    {
        /// <summary>
        /// Dispose only disposes this when it is non-null, and InitializeComponent never assigns
        /// it, so here it stays null.
        /// </summary>
        private IContainer components = null;
        private PictureBox headerPictureBox;
        private Label productLabel;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label companyLabel;
        private TextBox descriptionTextBox;
        private Button okButton;

        public InvocationHelper()
        {
            InitializeComponent();
            // This overwrites the fixed caption that InitializeComponent sets, so the placeholder title
            // and build text never show once the constructor returns.
            this.Text = string.Format("About {0}", AssemblyTitle());
            this.productLabel.Text = AssemblyProduct();
            this.versionLabel.Text = string.Format("Version {0}", AssemblyVersion());
            this.copyrightLabel.Text = AssemblyCopyright();
            this.companyLabel.Text = AssemblyCompany();
            this.descriptionTextBox.Text = AssemblyDescription();
        }

        public string AssemblyTitle()
        {
            // Passing false leaves out inherited attributes, and only the first attribute returned
            // is used.
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (objArray.Length > 0)
            {
                AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)objArray[0];
                // An empty title counts as missing and falls through to the file-name fallback
                // below.
                if (assemblyTitleAttribute.Title != "")
                {
                    return assemblyTitleAttribute.Title;
                }
            }
            // CodeBase is a file URI, so only the last path segment is used. For example, a
            // CodeBase ending in "/DrasaNia.exe" gives "DrasaNia".
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }

        public string AssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string AssemblyDescription()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyDescriptionAttribute)objArray[0]).Description;
        }

        public string AssemblyProduct()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyProductAttribute)objArray[0]).Product;
        }

        public string AssemblyCopyright()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyCopyrightAttribute)objArray[0]).Copyright;
        }

        public string AssemblyCompany()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyCompanyAttribute)objArray[0]).Company;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// SuspendLayout and BeginInit defer layout and picture box setup until every property is
        /// assigned, and PerformLayout then lays the form out once. The OK button is the
        /// AcceptButton and also carries DialogResult.Cancel, so Enter or a click closes the dialog
        /// when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(InvocationHelper));
            this.productLabel = new System.Windows.Forms.Label();
            this.versionLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.companyLabel = new System.Windows.Forms.Label();
            this.descriptionTextBox = new System.Windows.Forms.TextBox();
            this.okButton = new System.Windows.Forms.Button();
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.productLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.productLabel.AutoSize = true;
            this.productLabel.Location = new System.Drawing.Point(15, 113);
            this.productLabel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.productLabel.MaximumSize = new System.Drawing.Size(0, 17);
            this.productLabel.Name = "label2";
            this.productLabel.Size = new System.Drawing.Size(75, 13);
            this.productLabel.TabIndex = 19;
            this.productLabel.Text = "DrasaNia";
            this.productLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            this.versionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(15, 139);
            this.versionLabel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.versionLabel.MaximumSize = new System.Drawing.Size(0, 17);
            this.versionLabel.Name = "labelVersion";
            this.versionLabel.Size = new System.Drawing.Size(42, 13);
            this.versionLabel.TabIndex = 0;
            this.versionLabel.Text = "Version";
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.copyrightLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.copyrightLabel.AutoSize = true;
            this.copyrightLabel.Location = new System.Drawing.Point(15, 165);
            this.copyrightLabel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.copyrightLabel.MaximumSize = new System.Drawing.Size(0, 17);
            this.copyrightLabel.Name = "label3";
            this.copyrightLabel.Size = new System.Drawing.Size(51, 13);
            this.copyrightLabel.TabIndex = 21;
            this.copyrightLabel.Text = "copyright";
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.companyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.companyLabel.AutoSize = true;
            this.companyLabel.Location = new System.Drawing.Point(15, 191);
            this.companyLabel.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.companyLabel.MaximumSize = new System.Drawing.Size(0, 17);
            this.companyLabel.Name = "label4";
            this.companyLabel.Size = new System.Drawing.Size(82, 13);
            this.companyLabel.TabIndex = 22;
            this.companyLabel.Text = "responsible Dev";
            this.companyLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDescription
            // 
            this.descriptionTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.descriptionTextBox.Location = new System.Drawing.Point(9, 220);
            this.descriptionTextBox.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.descriptionTextBox.Multiline = true;
            this.descriptionTextBox.Name = "textBoxDescription";
            this.descriptionTextBox.ReadOnly = true;
            this.descriptionTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.descriptionTextBox.Size = new System.Drawing.Size(305, 85);
            this.descriptionTextBox.TabIndex = 23;
            this.descriptionTextBox.TabStop = false;
            this.descriptionTextBox.Text = "Your app description..... SJDHFSLKJFHSJLDFHSLHDFLSDHFLDSKHFLSSDHFLK\\n\\nMore abou" +
    "t this program can be found at... yadayada\\ntest indent\\r\\n   test indent2";
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.okButton.Location = new System.Drawing.Point(239, 311);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 24;
            this.okButton.Text = "&OK";
            // 
            // pictureBoxHeader
            // 
            this.headerPictureBox.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.headerPictureBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPictureBox.Image = global::DrasaNia.Properties.Resources.AboutHeaderImage();
            this.headerPictureBox.InitialImage = null;
            this.headerPictureBox.Location = new System.Drawing.Point(9, 9);
            this.headerPictureBox.Name = "pictureBoxHeader";
            this.headerPictureBox.Size = new System.Drawing.Size(305, 95);
            this.headerPictureBox.TabIndex = 12;
            this.headerPictureBox.TabStop = false;
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 339);
            this.Controls.Add(this.productLabel);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.headerPictureBox);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.companyLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.descriptionTextBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DrasaNia (1.0.0 Build: 03.12.2015 11:52:47 Time Elapsed: 01.01:52:47)";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
