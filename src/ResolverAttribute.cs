using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace @void
{
    internal class ResolverAttribute : Form
    {
        private IContainer components;
        private Label lblInstructions;
        private Button btnOK;
        internal ComboBox serverComboBox;
        private Label lblSchema;
        private Label lblDSN;
        internal ComboBox dsnComboBox;
        private Label lblPlatform;

        public ResolverAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
            InitializeComponent();
            // Starts at 1, so the entry at index 0 of serverNames is never offered; each item keeps
            // its original index as its value.
            for (int i = 1; i < PredicateCandidate.findsDatabase.serverNames.Length; i++)
            {
                var item = new ConfigurationAttribute();
                item.SetDisplayText(PredicateCandidate.findsDatabase.serverNames[i]);
                item.SetItemValue(i);
                serverComboBox.Items.Add(item);
            }
            // Sorting after filling reorders the list, so SelectedIndex no longer matches the
            // serverNames index; read the stored value instead.
            serverComboBox.Sorted = true;
        }

        /// <summary>
        /// OK is only ever enabled here, never disabled again, and only once both lists have a
        /// selection.
        /// </summary>
        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if ((serverComboBox.SelectedIndex >= 0) && (dsnComboBox.SelectedIndex >= 0))
                btnOK.Enabled = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResolverAttribute));
            lblInstructions = new System.Windows.Forms.Label();
            btnOK = new System.Windows.Forms.Button();
            serverComboBox = new System.Windows.Forms.ComboBox();
            lblSchema = new System.Windows.Forms.Label();
            lblDSN = new System.Windows.Forms.Label();
            dsnComboBox = new System.Windows.Forms.ComboBox();
            lblPlatform = new System.Windows.Forms.Label();
            this.SuspendLayout();
            lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lblInstructions.Location = new System.Drawing.Point(13, 13);
            lblInstructions.Name = ReponseQueue.StartFilter(63006);
            lblInstructions.Size = new System.Drawing.Size(388, 33);
            lblInstructions.TabIndex = 0;
            lblInstructions.Text = ReponseQueue.StartFilter(98672);
            btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(326, 139);
            btnOK.Name = ReponseQueue.StartFilter(98914);
            btnOK.Size = new System.Drawing.Size(75, 23);
            btnOK.TabIndex = 1;
            btnOK.Text = ReponseQueue.StartFilter(64908);
            btnOK.UseVisualStyleBackColor = true;
            serverComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            serverComboBox.Font = new System.Drawing.Font(ReponseQueue.StartFilter(64804), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            serverComboBox.FormattingEnabled = true;
            serverComboBox.Location = new System.Drawing.Point(102, 49);
            serverComboBox.Name = ReponseQueue.StartFilter(96216);
            serverComboBox.Size = new System.Drawing.Size(299, 21);
            serverComboBox.TabIndex = 3;
            serverComboBox.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
            lblSchema.AutoSize = true;
            lblSchema.Location = new System.Drawing.Point(12, 52);
            lblSchema.Name = ReponseQueue.StartFilter(64726);
            lblSchema.Size = new System.Drawing.Size(84, 13);
            lblSchema.TabIndex = 4;
            lblSchema.Text = ReponseQueue.StartFilter(92628);
            lblDSN.AutoSize = true;
            lblDSN.Location = new System.Drawing.Point(12, 79);
            lblDSN.Name = ReponseQueue.StartFilter(64690);
            lblDSN.Size = new System.Drawing.Size(55, 13);
            lblDSN.TabIndex = 5;
            lblDSN.Text = ReponseQueue.StartFilter(98938);
            dsnComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            dsnComboBox.Font = new System.Drawing.Font(ReponseQueue.StartFilter(64804), 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dsnComboBox.FormattingEnabled = true;
            dsnComboBox.Items.AddRange(new object[] {
            ReponseQueue.StartFilter(98962),
            ReponseQueue.StartFilter(99052),
            ReponseQueue.StartFilter(99126),
            ReponseQueue.StartFilter(99194),
            ReponseQueue.StartFilter(99262),
            ReponseQueue.StartFilter(99330),
            ReponseQueue.StartFilter(99402),
            ReponseQueue.StartFilter(99470),
            ReponseQueue.StartFilter(99540),
            ReponseQueue.StartFilter(99624),
            ReponseQueue.StartFilter(99708),
            ReponseQueue.StartFilter(99792),
            ReponseQueue.StartFilter(99878),
            ReponseQueue.StartFilter(99964),
            ReponseQueue.StartFilter(100050),
            ReponseQueue.StartFilter(100126),
            ReponseQueue.StartFilter(100202),
            ReponseQueue.StartFilter(100288),
            ReponseQueue.StartFilter(100366),
            ReponseQueue.StartFilter(100452),
            ReponseQueue.StartFilter(100540),
            ReponseQueue.StartFilter(100630),
            ReponseQueue.StartFilter(100722),
            ReponseQueue.StartFilter(100802),
            ReponseQueue.StartFilter(100884),
            ReponseQueue.StartFilter(100970),
            ReponseQueue.StartFilter(101056)});
            dsnComboBox.Location = new System.Drawing.Point(102, 76);
            dsnComboBox.Name = ReponseQueue.StartFilter(101136);
            dsnComboBox.Size = new System.Drawing.Size(299, 21);
            dsnComboBox.TabIndex = 6;
            dsnComboBox.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
            lblPlatform.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            lblPlatform.Location = new System.Drawing.Point(13, 100);
            lblPlatform.Name = ReponseQueue.StartFilter(78942);
            lblPlatform.Size = new System.Drawing.Size(388, 34);
            lblPlatform.TabIndex = 7;
            lblPlatform.Text = ReponseQueue.StartFilter(101158);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(413, 174);
            this.Controls.Add(lblPlatform);
            this.Controls.Add(dsnComboBox);
            this.Controls.Add(lblDSN);
            this.Controls.Add(lblSchema);
            this.Controls.Add(serverComboBox);
            this.Controls.Add(btnOK);
            this.Controls.Add(lblInstructions);
            Icon = ((System.Drawing.Icon)(resources.GetObject(ReponseQueue.StartFilter(56850))));
            this.Name = ReponseQueue.StartFilter(8846);
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = ReponseQueue.StartFilter(8846);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
