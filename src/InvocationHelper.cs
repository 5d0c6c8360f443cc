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
    /// <summary>
    /// About dialog whose labels are filled from the executing assembly's attributes after the
    /// designer-style layout has run.
    /// </summary>
    class InvocationHelper : Form
    {
        private IContainer m_RepositoryHelper = null;
        private PictureBox _PolicyHelper;
        private Label m_RequestHelper;
        private Label _MappingHelper;
        private Label roleHelper;
        private Label m_ReponseHelper;
        private TextBox getterHelper;
        private Button m_IndexerHelper;

        public InvocationHelper()
        {
            // This must run first, because it creates every label and the text box that the next
            // lines write into; moving it later gives a NullReferenceException.
            TestAttribute();
            // This overwrites the fixed caption that TestAttribute sets, so the placeholder title
            // and build text never show once the constructor returns.
            this.Text = string.Format("About {0}", DestroyAttribute());
            this.m_RequestHelper.Text = PublishAttribute();
            this._MappingHelper.Text = string.Format("Version {0}", CompareAttribute());
            this.roleHelper.Text = CollectAttribute();
            this.m_ReponseHelper.Text = CheckAttribute();
            this.getterHelper.Text = FillAttribute();
        }

        /// <summary>
        /// Returns the assembly title, or the file name of the assembly's CodeBase when there is no
        /// title attribute or its title is empty.
        /// </summary>
        public string DestroyAttribute()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (objArray.Length > 0)
            {
                AssemblyTitleAttribute assemblyTitleAttribute = (AssemblyTitleAttribute)objArray[0];
                if (assemblyTitleAttribute.Title != "")
                {
                    return assemblyTitleAttribute.Title;
                }
            }
            // CodeBase is a file URI, so only the last path segment is used. For example, a
            // CodeBase ending in "/DrasaNia.exe" gives "DrasaNia".
            return Path.GetFileNameWithoutExtension(Assembly.GetExecutingAssembly().CodeBase);
        }

        public string CompareAttribute()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public string FillAttribute()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyDescriptionAttribute)objArray[0]).Description;
        }

        public string PublishAttribute()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyProductAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyProductAttribute)objArray[0]).Product;
        }

        public string CollectAttribute()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyCopyrightAttribute)objArray[0]).Copyright;
        }

        public string CheckAttribute()
        {
            object[] objArray = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyCompanyAttribute), false);
            if (objArray.Length == 0)
            {
                return "";
            }
            return ((AssemblyCompanyAttribute)objArray[0]).Company;
        }

        /// <summary>
        /// Only the components container is disposed here. The controls that were added to Controls
        /// are disposed by base.Dispose.
        /// </summary>
        protected override void Dispose(bool isdef)
        {
            if (isdef && m_RepositoryHelper != null)
                m_RepositoryHelper.Dispose();
            base.Dispose(isdef);
        }

        /// <summary>
        /// Builds the controls and their layout. Layout is suspended while the properties are set
        /// and resumed once they are done, so the form is laid out only once.
        /// </summary>
        private void TestAttribute()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(InvocationHelper));
            this.m_RequestHelper = new System.Windows.Forms.Label();
            this._MappingHelper = new System.Windows.Forms.Label();
            this.roleHelper = new System.Windows.Forms.Label();
            this.m_ReponseHelper = new System.Windows.Forms.Label();
            this.getterHelper = new System.Windows.Forms.TextBox();
            this.m_IndexerHelper = new System.Windows.Forms.Button();
            this._PolicyHelper = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this._PolicyHelper)).BeginInit();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.m_RequestHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_RequestHelper.AutoSize = true;
            this.m_RequestHelper.Location = new System.Drawing.Point(15, 113);
            this.m_RequestHelper.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.m_RequestHelper.MaximumSize = new System.Drawing.Size(0, 17);
            this.m_RequestHelper.Name = "label2";
            this.m_RequestHelper.Size = new System.Drawing.Size(75, 13);
            this.m_RequestHelper.TabIndex = 19;
            this.m_RequestHelper.Text = "DrasaNia";
            this.m_RequestHelper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelVersion
            // 
            this._MappingHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this._MappingHelper.AutoSize = true;
            this._MappingHelper.Location = new System.Drawing.Point(15, 139);
            this._MappingHelper.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this._MappingHelper.MaximumSize = new System.Drawing.Size(0, 17);
            this._MappingHelper.Name = "labelVersion";
            this._MappingHelper.Size = new System.Drawing.Size(42, 13);
            this._MappingHelper.TabIndex = 0;
            this._MappingHelper.Text = "Version";
            this._MappingHelper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label3
            // 
            this.roleHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.roleHelper.AutoSize = true;
            this.roleHelper.Location = new System.Drawing.Point(15, 165);
            this.roleHelper.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.roleHelper.MaximumSize = new System.Drawing.Size(0, 17);
            this.roleHelper.Name = "label3";
            this.roleHelper.Size = new System.Drawing.Size(51, 13);
            this.roleHelper.TabIndex = 21;
            this.roleHelper.Text = "copyright";
            this.roleHelper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.m_ReponseHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.m_ReponseHelper.AutoSize = true;
            this.m_ReponseHelper.Location = new System.Drawing.Point(15, 191);
            this.m_ReponseHelper.Margin = new System.Windows.Forms.Padding(6, 0, 3, 0);
            this.m_ReponseHelper.MaximumSize = new System.Drawing.Size(0, 17);
            this.m_ReponseHelper.Name = "label4";
            this.m_ReponseHelper.Size = new System.Drawing.Size(82, 13);
            this.m_ReponseHelper.TabIndex = 22;
            this.m_ReponseHelper.Text = "responsible Dev";
            this.m_ReponseHelper.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBoxDescription
            // 
            this.getterHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.getterHelper.Location = new System.Drawing.Point(9, 220);
            this.getterHelper.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
            this.getterHelper.Multiline = true;
            this.getterHelper.Name = "textBoxDescription";
            this.getterHelper.ReadOnly = true;
            this.getterHelper.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.getterHelper.Size = new System.Drawing.Size(305, 85);
            this.getterHelper.TabIndex = 23;
            this.getterHelper.TabStop = false;
            this.getterHelper.Text = "Your app description..... SJDHFSLKJFHSJLDFHSLHDFLSDHFLDSKHFLSSDHFLK\\n\\nMore abou" +
    "t this program can be found at... yadayada\\ntest indent\\r\\n   test indent2";
            // 
            // okButton
            // 
            this.m_IndexerHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // With DialogResult.Cancel the button closes the dialog when the form is shown with
            // ShowDialog. Because the button is also the AcceptButton, Enter closes the dialog
            // too.
            this.m_IndexerHelper.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_IndexerHelper.Location = new System.Drawing.Point(239, 311);
            this.m_IndexerHelper.Name = "okButton";
            this.m_IndexerHelper.Size = new System.Drawing.Size(75, 23);
            this.m_IndexerHelper.TabIndex = 24;
            this.m_IndexerHelper.Text = "&OK";
            // 
            // pictureBoxHeader
            // 
            this._PolicyHelper.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._PolicyHelper.Dock = System.Windows.Forms.DockStyle.Top;
            this._PolicyHelper.Image = global::DrasaNia.Properties.Resources.AboutHeaderImage();
            this._PolicyHelper.InitialImage = null;
            this._PolicyHelper.Location = new System.Drawing.Point(9, 9);
            this._PolicyHelper.Name = "pictureBoxHeader";
            this._PolicyHelper.Size = new System.Drawing.Size(305, 95);
            this._PolicyHelper.TabIndex = 12;
            this._PolicyHelper.TabStop = false;
            // 
            // AboutBox1
            // 
            this.AcceptButton = this.m_IndexerHelper;
            // Font scaling is based on a 6x13 design font, so the positions and sizes below scale
            // when the system font differs.
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 339);
            this.Controls.Add(this.m_RequestHelper);
            this.Controls.Add(this._MappingHelper);
            this.Controls.Add(this._PolicyHelper);
            this.Controls.Add(this.roleHelper);
            this.Controls.Add(this.m_ReponseHelper);
            this.Controls.Add(this.m_IndexerHelper);
            this.Controls.Add(this.getterHelper);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            // The icon is loaded from the resources but hidden by ShowIcon = false, which keeps it
            // out of the caption while leaving it on the form.
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutBox1";
            this.Padding = new System.Windows.Forms.Padding(9);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DrasaNia (1.0.0 Build: 03.12.2015 11:52:47 Time Elapsed: 01.01:52:47)";
            ((System.ComponentModel.ISupportInitialize)(this._PolicyHelper)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
