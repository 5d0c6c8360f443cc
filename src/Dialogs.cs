/*
 * A login dialog and two tool-strip controls. SerializerThread checks a user name and password
 * through QueueHelper.CalculateAttribute. When the auto-login box is checked, it keeps the user
 * name and an encrypted password in PredicateCandidate.preferences, and on the next run it fills
 * the fields and tries to log in as soon as the form loads. AuthenticationThread and CreatorThread
 * change how the mouse-activate message is answered, so that one click can both activate the
 * window and reach the strip.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace @void
{
    internal class AuthenticationThread : ToolStrip
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetClickThrough()
        {
            return this.clickThrough;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetClickThrough(bool value)
        {
            this.clickThrough = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // The base handler runs first and sets the reply. Message 33 is the mouse-activate
            // message, where reply 2 activates the window and drops the click. With click-through
            // on, the reply becomes 1, so the window activates and the click still reaches the
            // strip.
            if (this.clickThrough && m.Msg == 33L && m.Result == (IntPtr)2)
            {
                m.Result = (IntPtr)1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public AuthenticationThread()
        {
            ConfigurationQueue.VerifyAdvisor();
            // Click-through starts on, so a new strip passes the first click along until
            // SetClickThrough(false) is called.
            this.clickThrough = true;
        }

        private bool clickThrough;
    }

    internal class CreatorThread : MenuStrip
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool GetClickThrough()
        {
            return this.clickThrough;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetClickThrough(bool value)
        {
            this.clickThrough = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            if (this.clickThrough && m.Msg == 33L && m.Result == (IntPtr)2)
            {
                m.Result = (IntPtr)1;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CreatorThread()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.clickThrough = true;
        }

        private bool clickThrough;
    }

    internal sealed class ConnectionThread
    {
        /// <summary>
        /// The only constructor is private, so the class cannot be created from outside. Its one
        /// action is the VerifyAdvisor call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ConnectionThread()
        {
            ConfigurationQueue.VerifyAdvisor();
        }
    }

    internal class SerializerThread : Form
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal SerializerThread()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.InitializeComponent();
            // CheckedChanged is already wired at this point. Changing the box here writes the same
            // value back to preferences.
            this.autoLoginCheckBox.Checked = PredicateCandidate.preferences.Login_AutoLog;
            try
            {
                // Each link label's single link is replaced by one that covers the whole text and
                // carries a target string as LinkData, which LinkLabel_LinkClicked opens. If a
                // label has no link, indexing Links[0] throws. The rest of this block, including
                // the auto-fill, is then skipped and error 400 is logged.
                this.userNameLinkLabel.Links.Remove(this.userNameLinkLabel.Links[0]);
                this.userNameLinkLabel.Links.Add(new LinkLabel.Link(0, this.userNameLinkLabel.Text.Length, ReponseQueue.StartFilter(76164)));
                this.infoLinkLabel.Links.Remove(this.infoLinkLabel.Links[0]);
                this.infoLinkLabel.Links.Add(new LinkLabel.Link(0, this.infoLinkLabel.Text.Length, ReponseQueue.StartFilter(76254)));
                this.passwordLinkLabel.Links.Remove(this.passwordLinkLabel.Links[0]);
                this.passwordLinkLabel.Links.Add(new LinkLabel.Link(0, this.passwordLinkLabel.Text.Length, ReponseQueue.StartFilter(76322)));
                if (this.autoLoginCheckBox.Checked)
                {
                    this.userNameTextBox.Text = PredicateCandidate.preferences.Login_UserName;
                    // The decryption key is a hash of the user name plus a fixed suffix, and
                    // TryLogin derives the same key when it saves. Both sides must change
                    // together, or saved passwords stop decrypting.
                    this.passwordTextBox.Text = QueueHelper.DecryptPassword(PredicateCandidate.preferences.Login_Password, QueueHelper.HashText(PredicateCandidate.preferences.Login_UserName + ReponseQueue.StartFilter(76420)), PredicateCandidate.preferences.Login_UserName);
                }
                else
                {
                    // InitializeComponent starts the form minimized. Without auto-login it is
                    // restored so the user can type. With auto-login it stays minimized while Load
                    // tries to log in.
                    base.WindowState = FormWindowState.Normal;
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(400, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Hands the LinkData string to the shell; any failure is logged as 401.
                Process.Start(new ProcessStartInfo(e.Link.LinkData.ToString()));
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(401, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginButton_Click(object sender, EventArgs e)
        {
            this.TryLogin();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void LoginForm_Load(object sender, EventArgs e)
        {
            // Runs once when the form first loads, using the fields filled in by the constructor.
            // If the check fails, the form simply stays open.
            if (this.autoLoginCheckBox.Checked)
            {
                this.TryLogin();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void TryLogin()
        {
            string userName = this.userNameTextBox.Text;
            string password = this.passwordTextBox.Text;
            try
            {
                // A false result does nothing at all: no message is shown and the dialog stays
                // open.
                if (QueueHelper.CalculateAttribute(userName, password))
                {
                    base.DialogResult = DialogResult.OK;
                    // Both stored values are cleared first, so logging in with auto-login
                    // unchecked removes any saved login.
                    PredicateCandidate.preferences.Login_UserName = "";
                    PredicateCandidate.preferences.Login_Password = "";
                    if (this.autoLoginCheckBox.Checked)
                    {
                        PredicateCandidate.preferences.Login_UserName = userName;
                        PredicateCandidate.preferences.Login_Password = QueueHelper.EncryptPassword(password, QueueHelper.HashText(userName + ReponseQueue.StartFilter(76420)), userName);
                    }
                    // DialogResult is set before Close, so the ShowDialog caller receives OK.
                    base.Close();
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(402, ex);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void AutoLoginCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The preference changes on every toggle, even if no login follows.
            PredicateCandidate.preferences.Login_AutoLog = this.autoLoginCheckBox.Checked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and places the controls and hooks their events, starts the window minimized and
        /// attaches the Load handler last.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(SerializerThread));
            this.userNameLabel = new Label();
            this.passwordLabel = new Label();
            this.userNameTextBox = new TextBox();
            this.passwordTextBox = new TextBox();
            this.userNameLinkLabel = new LinkLabel();
            this.loginButton = new Button();
            this.autoLoginCheckBox = new CheckBox();
            this.infoLabel = new Label();
            this.infoLinkLabel = new LinkLabel();
            this.passwordLinkLabel = new LinkLabel();
            base.SuspendLayout();
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new global::System.Drawing.Point(12, 15);
            this.userNameLabel.Name = ReponseQueue.StartFilter(63006);
            this.userNameLabel.Size = new global::System.Drawing.Size(34, 13);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = ReponseQueue.StartFilter(76448);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new global::System.Drawing.Point(12, 54);
            this.passwordLabel.Name = ReponseQueue.StartFilter(64726);
            this.passwordLabel.Size = new global::System.Drawing.Size(52, 13);
            this.passwordLabel.TabIndex = 1;
            this.passwordLabel.Text = ReponseQueue.StartFilter(76464);
            this.userNameTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.userNameTextBox.Location = new global::System.Drawing.Point(70, 12);
            this.userNameTextBox.Name = ReponseQueue.StartFilter(76484);
            this.userNameTextBox.Size = new global::System.Drawing.Size(135, 20);
            this.userNameTextBox.TabIndex = 1;
            this.passwordTextBox.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.passwordTextBox.Location = new global::System.Drawing.Point(70, 51);
            this.passwordTextBox.Name = ReponseQueue.StartFilter(76512);
            this.passwordTextBox.Size = new global::System.Drawing.Size(135, 20);
            this.passwordTextBox.TabIndex = 2;
            this.passwordTextBox.UseSystemPasswordChar = true;
            this.userNameLinkLabel.AutoSize = true;
            this.userNameLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.userNameLinkLabel.Location = new global::System.Drawing.Point(75, 35);
            this.userNameLinkLabel.Name = ReponseQueue.StartFilter(76546);
            this.userNameLinkLabel.Size = new global::System.Drawing.Size(120, 13);
            this.userNameLinkLabel.TabIndex = 6;
            this.userNameLinkLabel.TabStop = true;
            this.userNameLinkLabel.Text = ReponseQueue.StartFilter(76570);
            this.userNameLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            this.loginButton.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
            this.loginButton.Location = new global::System.Drawing.Point(12, 133);
            this.loginButton.Name = ReponseQueue.StartFilter(76616);
            this.loginButton.Size = new global::System.Drawing.Size(193, 23);
            this.loginButton.TabIndex = 4;
            this.loginButton.Text = ReponseQueue.StartFilter(76642);
            this.loginButton.UseVisualStyleBackColor = true;
            this.loginButton.Click += new global::System.EventHandler(this.LoginButton_Click);
            this.autoLoginCheckBox.AutoSize = true;
            this.autoLoginCheckBox.Location = new global::System.Drawing.Point(12, 103);
            this.autoLoginCheckBox.Name = ReponseQueue.StartFilter(76656);
            this.autoLoginCheckBox.Size = new global::System.Drawing.Size(160, 17);
            this.autoLoginCheckBox.TabIndex = 3;
            this.autoLoginCheckBox.Text = ReponseQueue.StartFilter(76690);
            this.autoLoginCheckBox.UseVisualStyleBackColor = true;
            this.autoLoginCheckBox.CheckedChanged += new global::System.EventHandler(this.AutoLoginCheckBox_CheckedChanged);
            this.infoLabel.AutoSize = true;
            this.infoLabel.Location = new global::System.Drawing.Point(12, 159);
            this.infoLabel.Name = ReponseQueue.StartFilter(64690);
            this.infoLabel.Size = new global::System.Drawing.Size(164, 13);
            this.infoLabel.TabIndex = 7;
            this.infoLabel.Text = ReponseQueue.StartFilter(76746);
            this.infoLinkLabel.AutoSize = true;
            this.infoLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.infoLinkLabel.Location = new global::System.Drawing.Point(177, 159);
            this.infoLinkLabel.Name = ReponseQueue.StartFilter(76814);
            this.infoLinkLabel.Size = new global::System.Drawing.Size(28, 13);
            this.infoLinkLabel.TabIndex = 5;
            this.infoLinkLabel.TabStop = true;
            this.infoLinkLabel.Text = ReponseQueue.StartFilter(76838);
            this.infoLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            this.passwordLinkLabel.AutoSize = true;
            this.passwordLinkLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.passwordLinkLabel.Location = new global::System.Drawing.Point(75, 74);
            this.passwordLinkLabel.Name = ReponseQueue.StartFilter(76848);
            this.passwordLinkLabel.Size = new global::System.Drawing.Size(116, 13);
            this.passwordLinkLabel.TabIndex = 8;
            this.passwordLinkLabel.TabStop = true;
            this.passwordLinkLabel.Text = ReponseQueue.StartFilter(76872);
            this.passwordLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            base.AcceptButton = this.loginButton;
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new global::System.Drawing.Size(218, 186);
            base.Controls.Add(this.passwordLinkLabel);
            base.Controls.Add(this.infoLinkLabel);
            base.Controls.Add(this.infoLabel);
            base.Controls.Add(this.loginButton);
            base.Controls.Add(this.autoLoginCheckBox);
            base.Controls.Add(this.userNameLinkLabel);
            base.Controls.Add(this.passwordTextBox);
            base.Controls.Add(this.userNameTextBox);
            base.Controls.Add(this.passwordLabel);
            base.Controls.Add(this.userNameLabel);
            base.Icon = (global::System.Drawing.Icon)componentResourceManager.GetObject(ReponseQueue.StartFilter(56850));
            this.Name = ReponseQueue.StartFilter(76918);
            this.Text = ReponseQueue.StartFilter(76918);
            base.WindowState = FormWindowState.Minimized;
            base.Load += new global::System.EventHandler(this.LoginForm_Load);
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        private IContainer components;

        private Label userNameLabel;

        private Label passwordLabel;

        private TextBox userNameTextBox;

        private TextBox passwordTextBox;

        private LinkLabel userNameLinkLabel;

        private CheckBox autoLoginCheckBox;

        private Button loginButton;

        private Label infoLabel;

        private LinkLabel infoLinkLabel;

        private LinkLabel passwordLinkLabel;
    }
}
