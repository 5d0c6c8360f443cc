/*
 * A Windows Forms window with two tabs: the first shows a column of image menu entries that each
 * load a page into an embedded browser, and the second shows a date range that is posted to a
 * second browser. Each navigation posts a UTF-8 body built by QueueHelper.FlushAttribute from the
 * current user's id and name, joined by a tab. RoleAttribute holds one entry's caption, images and
 * target and picks the image for its selected and hover state. DicAttribute displays that image
 * and raises its click event with the target, and the form then deselects the other entries.
 * PrototypeAttribute holds two static polling loops that stop when a shared flag is set and then
 * mark themselves done.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Text;
using @void;

namespace DrasaNia
{
    internal class PropertyParser : Form
    {
        /// <summary>
        /// Next free position in menuPanel for AddMenuItem. menuTop grows by each picture's height
        /// plus the caption height and a 3-pixel gap, so entries stack downward in the order they
        /// are added.
        /// </summary>
        private int menuLeft = 3;
        private int menuTop = 3;
        private System.ComponentModel.IContainer components;
        private Panel menuPanel;
        private Panel contentPanel;
        private TabControl mainTabControl;
        private TabPage aboutTabPage;
        private TabPage toolsTabPage;
        private WebBrowser contentWebBrowser;
        private PictureBox aboutPictureBox;
        private Button resetButton;
        private Panel toolsPanel;
        private DateTimePicker toDatePicker;
        private Label toLabel;
        private Label fromLabel;
        private DateTimePicker fromDatePicker;
        private Panel settingsPanel;
        private Button displayButton;
        private WebBrowser optionsWebBrowser;

        public PropertyParser()
        {
            // InitializeComponent must run first because AddMenuItem, ResetContent and ShowOptions
            // use the menu panel, the browsers and the date pickers it creates.
            InitializeComponent();

            // Each entry is built from a caption, then the normal, selected and hover images, then
            // the string stored as its navigation target.
            RoleAttribute firstSpec = new RoleAttribute(
                        "First form",
                        DrasaNia.Properties.Resources.FirstFormMenuImage(), DrasaNia.Properties.Resources.FirstFormMenuSelectedImage(), DrasaNia.Properties.Resources.FirstFormMenuHoverImage(),
                        "Display the first form"
                        );
            AddMenuItem(firstSpec);

            RoleAttribute backend2Spec = new RoleAttribute(
                        "Backend configuration",
                        DrasaNia.Properties.Resources.BackendMenuImage(), DrasaNia.Properties.Resources.BackendMenuSelectedImage(), DrasaNia.Properties.Resources.BackendMenuHoverImage(),
                        "Display the backend configuration form"
                        );
            AddMenuItem(backend2Spec);

            // ResetContent loads the reset page and clears any selection, and ShowOptions fills
            // the second tab's browser using the pickers' initial values.
            ResetContent();
            ShowOptions();
        }

        /// <summary>
        /// Places a picture entry and then a caption label beneath it. Example: with menuTop at 3,
        /// a 50-pixel-high DicAttribute goes at 3, the label at 53, and the next entry starts at 53
        /// + 12 + 3 = 68.
        /// </summary>
        private void AddMenuItem(RoleAttribute spec)
        {
            DicAttribute pic = new DicAttribute(spec);
            // MenuItem_Click receives the clicked DicAttribute as sender and an AttributeQueue
            // carrying that entry's target.
            pic.AddItemClicked(MenuItem_Click);
            pic.Top = menuTop;
            pic.Left = menuLeft;
            menuTop += pic.Size.Height;
            menuPanel.Controls.Add(pic);

            Label descrLabel = new Label();
            descrLabel.Top = menuTop;
            descrLabel.Left = menuLeft;
            descrLabel.BackColor = Color.Transparent;
            descrLabel.Height = 12;
            menuTop += descrLabel.Height + 3;
            descrLabel.Text = spec.captionText;
            menuPanel.Controls.Add(descrLabel);
        }

        /// <summary>
        /// Posts the user id and name, tab-separated and passed through QueueHelper.FlushAttribute,
        /// to the clicked entry's target. It then deselects every other entry, so only the clicked
        /// one keeps its selected image.
        /// </summary>
        private void MenuItem_Click(object sender, EventArgs e)
        {
            string data = QueueHelper.FlushAttribute("<<PLACEHOLDER>>", PredicateCandidate.bridgeCandidate.GetUserId().ToString() + "\t" + PredicateCandidate.bridgeCandidate.GetUserName().ToString(), "");
            byte[] postData = Encoding.UTF8.GetBytes(data);

            // The cast works only when the handler is raised by DicAttribute.OnItemClicked; any
            // other EventArgs type would throw InvalidCastException.
            contentWebBrowser.Navigate(((DicAttribute.AttributeQueue)e).NavigateTarget, "", postData, "");
            foreach (Control c in menuPanel.Controls)
            {
                // This is an exact type comparison, so the caption labels and any subclass of
                // DicAttribute are skipped.
                if (c.GetType() == typeof(DicAttribute))
                {
                    DicAttribute pic = (DicAttribute)c;
                    if (pic != sender)
                        pic.Deselect();
                }
            }
        }

        /// <summary>
        /// Opens the about page through the shell's default handler. A failure, such as a missing
        /// file, is logged through PredicateCandidate.LogoutIterator and does not propagate.
        /// </summary>
        private void AboutPictureBox_Click(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(@"about_iframe.htm"));
            }
            catch (Exception psiEx)
            {
                PredicateCandidate.LogoutIterator(@"Call External Process", psiEx);
            }
        }

        /// <summary>
        /// This handler and the next swap the about picture between its hover and normal images as
        /// the pointer enters and leaves.
        /// </summary>
        private void AboutPictureBox_MouseEnter(object sender, EventArgs e)
        {
            aboutPictureBox.Image = DrasaNia.Properties.Resources.AboutPictureHoverImage();
        }

        private void AboutPictureBox_MouseLeave(object sender, EventArgs e)
        {
            aboutPictureBox.Image = DrasaNia.Properties.Resources.AboutPictureImage();
        }

        private void Form_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close and hiding the form keeps the instance alive, so it can
            // be shown again with its browser state. Other closes (application exit, log-off,
            // shutdown) go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            Hide();
        }

        private void ResetButton_Click(object sender, EventArgs e)
        {
            ResetContent();
        }

        /// <summary>
        /// Posts the same user data as MenuItem_Click, but to the fixed reset page. It then
        /// deselects all entries, including the one that was selected.
        /// </summary>
        private void ResetContent()
        {
            string data = QueueHelper.FlushAttribute("<<PLACEHOLDER>>", PredicateCandidate.bridgeCandidate.GetUserId().ToString() + "\t" + PredicateCandidate.bridgeCandidate.GetUserName().ToString(), "");
            byte[] postData = Encoding.UTF8.GetBytes(data);

            contentWebBrowser.Navigate("Reset/Reset.html", "", postData, "");
            foreach (Control c in menuPanel.Controls)
            {
                if (c.GetType() == typeof(DicAttribute))
                {
                    DicAttribute pic = (DicAttribute)c;
                    pic.Deselect();
                }
            }
        }

        /// <summary>
        /// Formats each picker value in sortable form ("s", for example 2010-05-21T00:00:00) and
        /// Base64-encodes it. The two results are joined with a tab after a fixed prefix, and the
        /// whole string is Base64-encoded again. That string is the third FlushAttribute argument,
        /// and the result is posted to the date page in the options browser.
        /// </summary>
        private void ShowOptions()
        {
            string dateRange = Convert.ToBase64String(Encoding.UTF8.GetBytes(
                "<<PLACEHOLDER>>" +
                Convert.ToBase64String(Encoding.UTF8.GetBytes(fromDatePicker.Value.ToString("s")))
            + "\t" +
                Convert.ToBase64String(Encoding.UTF8.GetBytes(toDatePicker.Value.ToString("s")))
            ));
            string data = QueueHelper.FlushAttribute("<<PLACEHOLDER>>", PredicateCandidate.bridgeCandidate.GetUserId().ToString() + "\t" + PredicateCandidate.bridgeCandidate.GetUserName().ToString(), dateRange);
            byte[] postData = Encoding.UTF8.GetBytes(data);

            optionsWebBrowser.Navigate("DT/DT.html", "", postData, "");
        }

        private void DisplayButton_Click(object sender, EventArgs e)
        {
            ShowOptions();
        }

        /// <summary>
        /// When the content browser finishes loading one particular page, this refreshes the date
        /// page and calls PredicateCandidate.m_AlgoCandidate.SelectReg. The Url is compared as a
        /// whole string, so only an exact match triggers this, and DocumentCompleted can fire once
        /// per frame.
        /// </summary>
        private void ContentWebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (contentWebBrowser.Url.ToString()== "THE_URLmy_little_secret.html")
            {
                ShowOptions();
                PredicateCandidate.m_AlgoCandidate.SelectReg();
            }
        }
        protected override void Dispose(bool disposing)
        {
            // Releases the designer container only on an explicit Dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Builds the control tree. The first tab holds the menu panel, the content panel with its
        /// browser, the reset button and the about picture. The second tab holds the date pickers,
        /// the display button and the options browser. Layout stays suspended while properties are
        /// set and resumes at the end.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyParser));
            this.aboutPictureBox = new System.Windows.Forms.PictureBox();
            this.menuPanel = new System.Windows.Forms.Panel();
            this.contentPanel = new System.Windows.Forms.Panel();
            this.contentWebBrowser = new System.Windows.Forms.WebBrowser();
            this.mainTabControl = new System.Windows.Forms.TabControl();
            this.aboutTabPage = new System.Windows.Forms.TabPage();
            this.resetButton = new System.Windows.Forms.Button();
            this.toolsTabPage = new System.Windows.Forms.TabPage();
            this.displayButton = new System.Windows.Forms.Button();
            this.toolsPanel = new System.Windows.Forms.Panel();
            this.toDatePicker = new System.Windows.Forms.DateTimePicker();
            this.toLabel = new System.Windows.Forms.Label();
            this.fromLabel = new System.Windows.Forms.Label();
            this.fromDatePicker = new System.Windows.Forms.DateTimePicker();
            this.settingsPanel = new System.Windows.Forms.Panel();
            this.optionsWebBrowser = new System.Windows.Forms.WebBrowser();
            ((System.ComponentModel.ISupportInitialize)(this.aboutPictureBox)).BeginInit();
            this.contentPanel.SuspendLayout();
            this.mainTabControl.SuspendLayout();
            this.aboutTabPage.SuspendLayout();
            this.toolsTabPage.SuspendLayout();
            this.toolsPanel.SuspendLayout();
            this.settingsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // AboutPictureBox
            // 
            this.aboutPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.aboutPictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.aboutPictureBox.Image = DrasaNia.Properties.Resources.AboutPictureImage();
            this.aboutPictureBox.Location = new System.Drawing.Point(84, 577);
            this.aboutPictureBox.Name = "AboutPictureBox";
            this.aboutPictureBox.Size = new System.Drawing.Size(66, 22);
            this.aboutPictureBox.TabIndex = 1;
            this.aboutPictureBox.TabStop = false;
            this.aboutPictureBox.Click += new System.EventHandler(this.AboutPictureBox_Click);
            this.aboutPictureBox.MouseEnter += new System.EventHandler(this.AboutPictureBox_MouseEnter);
            this.aboutPictureBox.MouseLeave += new System.EventHandler(this.AboutPictureBox_MouseLeave);
            // 
            // MenuPanel
            // 
            this.menuPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.menuPanel.AutoScroll = true;
            this.menuPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.menuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.menuPanel.Location = new System.Drawing.Point(0, 0);
            this.menuPanel.Name = "MenuPanel";
            this.menuPanel.Size = new System.Drawing.Size(158, 571);
            this.menuPanel.TabIndex = 1;
            // 
            // ContentPanel
            // 
            this.contentPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.contentPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.contentPanel.Controls.Add(this.contentWebBrowser);
            this.contentPanel.Location = new System.Drawing.Point(164, 0);
            this.contentPanel.Name = "ContentPanel";
            this.contentPanel.Size = new System.Drawing.Size(632, 605);
            this.contentPanel.TabIndex = 2;
            // 
            // contentWebBrowser
            // 
            this.contentWebBrowser.AllowWebBrowserDrop = false;
            this.contentWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.contentWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.contentWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.contentWebBrowser.Name = "contentWebBrowser";
            this.contentWebBrowser.Size = new System.Drawing.Size(630, 603);
            this.contentWebBrowser.TabIndex = 0;
            this.contentWebBrowser.Url = new System.Uri("", System.UriKind.Relative);
            this.contentWebBrowser.WebBrowserShortcutsEnabled = false;
            this.contentWebBrowser.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.ContentWebBrowser_DocumentCompleted);
            // 
            // MainPanel
            // 
            this.mainTabControl.Controls.Add(this.aboutTabPage);
            this.mainTabControl.Controls.Add(this.toolsTabPage);
            this.mainTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainTabControl.Location = new System.Drawing.Point(0, 0);
            this.mainTabControl.Name = "MainPanel";
            this.mainTabControl.SelectedIndex = 0;
            this.mainTabControl.Size = new System.Drawing.Size(804, 631);
            this.mainTabControl.TabIndex = 3;
            // 
            // AboutTabPage
            // 
            this.aboutTabPage.Controls.Add(this.aboutPictureBox);
            this.aboutTabPage.Controls.Add(this.resetButton);
            this.aboutTabPage.Controls.Add(this.contentPanel);
            this.aboutTabPage.Controls.Add(this.menuPanel);
            this.aboutTabPage.Location = new System.Drawing.Point(4, 22);
            this.aboutTabPage.Name = "AboutTabPage";
            this.aboutTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.aboutTabPage.Size = new System.Drawing.Size(796, 605);
            this.aboutTabPage.TabIndex = 0;
            this.aboutTabPage.Text = "First form";
            this.aboutTabPage.UseVisualStyleBackColor = true;
            // 
            // btnReset
            // 
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.resetButton.Location = new System.Drawing.Point(8, 577);
            this.resetButton.Name = "btnReset";
            this.resetButton.Size = new System.Drawing.Size(66, 22);
            this.resetButton.TabIndex = 3;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            // 
            // ToolsTabPage
            // 
            this.toolsTabPage.Controls.Add(this.displayButton);
            this.toolsTabPage.Controls.Add(this.toolsPanel);
            this.toolsTabPage.Controls.Add(this.settingsPanel);
            this.toolsTabPage.Location = new System.Drawing.Point(4, 22);
            this.toolsTabPage.Name = "ToolsTabPage";
            this.toolsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.toolsTabPage.Size = new System.Drawing.Size(796, 605);
            this.toolsTabPage.TabIndex = 1;
            this.toolsTabPage.Text = "Backend configuration";
            this.toolsTabPage.UseVisualStyleBackColor = true;
            // 
            // btnInclude
            // 
            this.displayButton.Location = new System.Drawing.Point(6, 70);
            this.displayButton.Name = "btnInclude";
            this.displayButton.Size = new System.Drawing.Size(75, 23);
            this.displayButton.TabIndex = 2;
            this.displayButton.Text = "Display";
            this.displayButton.UseVisualStyleBackColor = true;
            this.displayButton.Click += new System.EventHandler(this.DisplayButton_Click);
            // 
            // ToolsPanel
            // 
            this.toolsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolsPanel.Controls.Add(this.toDatePicker);
            this.toolsPanel.Controls.Add(this.toLabel);
            this.toolsPanel.Controls.Add(this.fromLabel);
            this.toolsPanel.Controls.Add(this.fromDatePicker);
            this.toolsPanel.Location = new System.Drawing.Point(0, 0);
            this.toolsPanel.Name = "ToolsPanel";
            this.toolsPanel.Size = new System.Drawing.Size(158, 64);
            this.toolsPanel.TabIndex = 1;
            // 
            // DateFormatComboBox
            // 
            this.toDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.toDatePicker.Location = new System.Drawing.Point(41, 31);
            this.toDatePicker.Name = "DateFormatComboBox";
            this.toDatePicker.Size = new System.Drawing.Size(113, 20);
            this.toDatePicker.TabIndex = 3;
            this.toDatePicker.Value = new System.DateTime(2100, 1, 1, 12, 0, 0, 0);
            // 
            // DateFormatLabel
            // 
            this.toLabel.AutoSize = true;
            this.toLabel.Location = new System.Drawing.Point(5, 37);
            this.toLabel.Name = "DateFormatLabel";
            this.toLabel.Size = new System.Drawing.Size(20, 13);
            this.toLabel.TabIndex = 2;
            this.toLabel.Text = "To:";
            // 
            // DateAccuracyLabel
            // 
            this.fromLabel.AutoSize = true;
            this.fromLabel.Location = new System.Drawing.Point(5, 11);
            this.fromLabel.Name = "DateAccuracyLabel";
            this.fromLabel.Size = new System.Drawing.Size(30, 13);
            this.fromLabel.TabIndex = 1;
            this.fromLabel.Text = "From:";
            // 
            // DateAccuracyComboBox
            // 
            this.fromDatePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.fromDatePicker.Location = new System.Drawing.Point(41, 5);
            this.fromDatePicker.Name = "DateAccuracyComboBox";
            this.fromDatePicker.Size = new System.Drawing.Size(113, 20);
            this.fromDatePicker.TabIndex = 0;
            this.fromDatePicker.Value = new System.DateTime(2010, 5, 21, 0, 0, 0, 0);
            // 
            // SettingsPanel
            // 
            this.settingsPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.settingsPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.settingsPanel.Controls.Add(this.optionsWebBrowser);
            this.settingsPanel.Location = new System.Drawing.Point(164, 0);
            this.settingsPanel.Name = "SettingsPanel";
            this.settingsPanel.Size = new System.Drawing.Size(632, 605);
            this.settingsPanel.TabIndex = 0;
            // 
            // optionsWebBrowser
            // 
            this.optionsWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsWebBrowser.Location = new System.Drawing.Point(0, 0);
            this.optionsWebBrowser.MinimumSize = new System.Drawing.Size(20, 20);
            this.optionsWebBrowser.Name = "optionsWebBrowser";
            this.optionsWebBrowser.Size = new System.Drawing.Size(630, 603);
            this.optionsWebBrowser.TabIndex = 0;
            // 
            // PropertyParser
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(804, 631);
            this.Controls.Add(this.mainTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "_Surface";
            this.Text = "_Surface";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.aboutPictureBox)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.mainTabControl.ResumeLayout(false);
            this.aboutTabPage.ResumeLayout(false);
            this.toolsTabPage.ResumeLayout(false);
            this.toolsPanel.ResumeLayout(false);
            this.toolsPanel.PerformLayout();
            this.settingsPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

    /// <summary>
    /// Holds one menu entry's caption, its three images and the target it navigates to.
    /// currentImage is the image for the current state.
    /// </summary>
    internal class RoleAttribute
    {
        internal string captionText;
        private Image normalImage;
        private Image selectedImage;
        private Image hoverImage;
        internal Image currentImage;
        internal string navigateTarget;
        /// <summary>
        /// isSelected and isHovered drive UpdateImage. They change only through SetSelected and
        /// SetHovered, so currentImage always matches them.
        /// </summary>
        private bool isSelected;
        private bool isHovered;

        /// <summary>
        /// The setters recompute currentImage at once. Callers must then copy currentImage to the
        /// control that displays it, as DicAttribute does.
        /// </summary>
        internal void SetSelected(bool value)
        {
            isSelected = value;
            UpdateImage();
        }

        internal bool IsSelected()
        {
            return isSelected;
        }

        internal void SetHovered(bool value)
        {
            isHovered = value;
            UpdateImage();
        }

        internal bool IsHovered()
        {
            return isHovered;
        }

        /// <summary>
        /// Selection outranks hover: a selected entry keeps its selected image while hovered. After
        /// deselection, an entry the pointer is still over shows its hover image.
        /// </summary>
        private void UpdateImage()
        {
            if (isSelected)
                currentImage = selectedImage;
            else if (isHovered)
                currentImage = hoverImage;
            else
                currentImage = normalImage;
        }

        /// <summary>
        /// Starts unselected and unhovered, showing the normal image. No argument is checked; each
        /// value is stored as given.
        /// </summary>
        internal RoleAttribute(string text, Image normal, Image selected, Image hover, string target)
        {
            captionText = text;
            normalImage = normal;
            selectedImage = selected;
            hoverImage = hover;
            currentImage = normal;
            navigateTarget = target;
        }


    }

    /// <summary>
    /// A 150 by 50 picture box bound to one RoleAttribute. Its mouse handlers update the entry's
    /// state and copy its currentImage into Image.
    /// </summary>
    internal class DicAttribute : PictureBox
    {
        private EventHandler itemClicked;
        private RoleAttribute menuItem;
        /// <summary>
        /// Adds the handler with a compare-and-swap retry. Combine builds a new delegate from a
        /// snapshot, and CompareExchange installs it only if itemClicked still equals that
        /// snapshot. Otherwise the loop retries with the value another thread stored, so no
        /// concurrent addition is lost.
        /// </summary>
        internal void AddItemClicked(EventHandler clickHandler)
        {
            EventHandler handler, handler2;
            handler = itemClicked;
            do
            {
                handler2 = handler;
                EventHandler value = (EventHandler)System.Delegate.Combine(handler2, clickHandler);
                handler = System.Threading.Interlocked.CompareExchange(ref itemClicked, value, handler2);
            } while (handler != handler2);
        }

        /// <summary>
        /// Mirror of AddItemClicked, using Delegate.Remove in the same retry loop.
        /// </summary>
        internal void RemoveItemClicked(EventHandler clickHandler)
        {
            EventHandler handler, handler2;
            handler = itemClicked;
            do
            {
                handler2 = handler;
                EventHandler value = (EventHandler)System.Delegate.Remove(handler2, clickHandler);
                handler = System.Threading.Interlocked.CompareExchange(ref itemClicked, value, handler2);
            } while (handler != handler2);
        }

        protected virtual void OnItemClicked(AttributeQueue e)
        {
            // The null-conditional invoke raises nothing when no handler has been added.
            itemClicked?.Invoke(this, e);
        }

        internal DicAttribute(RoleAttribute item)
        {
            Height = 50;
            Width = 150;
            menuItem = item;
            Image = item.currentImage;
            MouseEnter += Item_MouseEnter;
            MouseLeave += Item_MouseLeave;
            Click += Item_Click;
        }

        /// <summary>
        /// The entry is marked selected before the handlers run, so the form's deselect pass, which
        /// skips the sender, leaves it selected. The image is refreshed after the handlers return.
        /// </summary>
        private void Item_Click(object sender, EventArgs e)
        {
            menuItem.SetSelected(true);
            OnItemClicked(new AttributeQueue(menuItem.navigateTarget));
            Image = menuItem.currentImage;
        }

        private void Item_MouseLeave(object sender, EventArgs e)
        {
            menuItem.SetHovered(false);
            Image = menuItem.currentImage;
        }

        private void Item_MouseEnter(object sender, EventArgs e)
        {
            menuItem.SetHovered(true);
            Image = menuItem.currentImage;
        }

        /// <summary>
        /// Clears the selection. If the pointer is still over the entry, it shows the hover image.
        /// </summary>
        internal void Deselect()
        {
            menuItem.SetSelected(false);
            Image = menuItem.currentImage;
        }
        /// <summary>
        /// Event data carrying the target string that the form hands to its content browser.
        /// </summary>
        internal class AttributeQueue : EventArgs
        {
            internal string NavigateTarget;
            internal AttributeQueue(string target)
            {
                NavigateTarget = target;
            }
        }
    }

    /// <summary>
    /// Two background loops sharing one stop flag, stopLoops. Each loop sets its own done
    /// flag on exit.
    /// </summary>
    class PrototypeAttribute
    {
        /// <summary>
        /// No code here clears the done flags, so each stays true once its loop has exited.
        /// </summary>
        internal static bool stopLoops;
        internal static bool unplayedCheckDone;
        internal static bool coverFetchDone;
        internal static void CheckUnplayedLoop()
        {
            // Each loop traces event id 0 when it starts and id 90 when it stops.
            ClientCandidate.programTrace.TraceEvent(System.Diagnostics.TraceEventType.Start, 0, System.DateTime.Now.ToString() + " - Starting CheckUnplayed");
            // Runs until stopLoops is set by another thread. The work is done only while
            // m_DatabaseReady is true, but the wait still happens every pass.
            while (!stopLoops)
            {
                if (PredicateCandidate.findsDatabase.m_DatabaseReady)
                {
                    PredicateCandidate.findsDatabase.SyncClaimIds();
                    PredicateCandidate.findsDatabase.CalculateReg();
                }
                // Sleeps in 50 ms slices, 60 * 20 = 1200 of them, so one pass waits about 60
                // seconds while the flag is checked every 50 ms. Once stopLoops is set, the
                // remaining iterations skip the sleep and the loop exits almost at once.
                for (int i = 0; i < (60 * 20); i++)
                {
                    if (!stopLoops)
                    {
                        System.Threading.Thread.Sleep(1000 / 20);
                    }
                }
            }
            ClientCandidate.programTrace.TraceEvent(System.Diagnostics.TraceEventType.Stop, 90, System.DateTime.Now.ToString() + " - Finishing CheckUnplayed");
            // Set after the stop trace, so any code waiting for true knows the loop has fully
            // finished.
            unplayedCheckDone = true;
        }

        internal static void FetchCoversLoop()
        {
            ClientCandidate.storeTrace.TraceEvent(System.Diagnostics.TraceEventType.Start, 0, System.DateTime.Now.ToString() + " - Starting FetchCovers");
            while (!stopLoops)
            {
                // As in CheckUnplayedLoop, the work is skipped while the database is not ready,
                // but the five-minute wait still runs.
                if (PredicateCandidate.findsDatabase.m_DatabaseReady)
                {
                    PredicateCandidate.findsDatabase.RegisterReg();
                    PredicateCandidate.findsDatabase.RunReg();
                }
                // Same 50 ms slicing as CheckUnplayedLoop, but 60 * 5 * 20 = 6000 slices, so about
                // 5 minutes between passes.
                for (int i = 0; i < (60 * 5 * 20); i++)
                {
                    if (!stopLoops)
                    {
                        System.Threading.Thread.Sleep(1000 / 20);
                    }
                }
            }
            ClientCandidate.storeTrace.TraceEvent(System.Diagnostics.TraceEventType.Stop, 90, System.DateTime.Now.ToString() + " - Finishing FetchCovers");
            // Set only after the loop ends, as the completion signal for FetchCoversLoop.
            coverFetchDone = true;
        }
    }

}
