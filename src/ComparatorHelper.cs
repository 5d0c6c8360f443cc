using Microsoft.VisualBasic;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SQLite;
using Tesseract;
namespace @void
{
    /// <summary>
    /// Window listing log entries from the shared pool; the user's close hides it, so the instance
    /// and its list survive.
    /// </summary>
    class ComparatorHelper : Form
    {
        private delegate void ListUpdateCallback(object sender, EventArgs e);
        private IContainer components = null;
        private ListBox listBoxEntries;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ComparatorHelper()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.InitializeComponent();
            // Registered after InitializeComponent so the callback never runs before
            // listBoxEntries exists.
            PredicateCandidate.poolCandidate.AddLogAddedHandler(new EventHandler(this.RefreshEntries));
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RefreshEntries(object sender, EventArgs e)
        {
            // The pool may raise its event from a worker thread; BeginInvoke reposts the same call
            // onto the UI thread without blocking the caller.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new ListUpdateCallback(this.RefreshEntries), new object[]
                {
                    sender,
                    e
                });
            } //end if
            else
            {
                try
                {
                    // Every refresh walks the whole pool, and Contains skips entries already
                    // listed, so repeated events add no duplicates. The error sink adds under the
                    // same lock.
                    lock (PredicateCandidate.poolCandidate.m_LogEntries)
                    foreach (RecordPage.FieldAttribute entry in PredicateCandidate.poolCandidate.m_LogEntries)
                    {
                        if (!this.listBoxEntries.Items.Contains(entry))
                        {
                            this.listBoxEntries.Items.Add(entry);
                            // Caps the list at 500 by dropping the oldest item each time the 501st
                            // is added.
                            if (this.listBoxEntries.Items.Count > 500)
                            {
                                this.listBoxEntries.Items.RemoveAt(0);
                            } //end if
                        } //end if
                    } //end foreach
                } //end statements
                catch (Exception ex)
                {
                    // A failed refresh is only written to the console; the list keeps whatever was
                    // added before the failure.
                    Console.Write(ex.ToString());
                } //end statements
            } //end else
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ComparatorHelper_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close and hiding keeps the form reusable; a real close would
            // dispose it and later invokes on it would fail. Other closes (application exit,
            // log-off, shutdown) go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ListBoxEntries_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // SelectedIndex is -1 when nothing is selected, for example after the list is
                // cleared.
                if (this.listBoxEntries.SelectedIndex != -1)
                {
                    RecordPage.FieldAttribute entry = (RecordPage.FieldAttribute)this.listBoxEntries.SelectedItem;
                    if (entry != null)
                    {
                        MessageBox.Show(entry.entryDetail, entry.ToString());
                    } //end if
                } //end if
            }
            catch (Exception ex)
            {
                Console.Write(ex.ToString());
            } //end catch
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            } //end if
            base.Dispose(disposing);
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ComparatorHelper));
            this.listBoxEntries = new ListBox();
            this.SuspendLayout();
            // 
            // listBoxEntries
            // 
            this.listBoxEntries.Dock = DockStyle.Fill;
            this.listBoxEntries.FormattingEnabled = true;
            this.listBoxEntries.Location = new Point(0, 0);
            this.listBoxEntries.Name = "_ServiceHelper";
            this.listBoxEntries.Size = new Size(284, 264);
            this.listBoxEntries.TabIndex = 0;
            this.listBoxEntries.SelectedIndexChanged += new EventHandler(this.ListBoxEntries_SelectedIndexChanged);
            // 
            // ComparatorHelper
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(284, 265);
            this.Controls.Add(this.listBoxEntries);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ObjectManager";
            this.Text = "ObjectManager";
            this.FormClosing += new FormClosingEventHandler(this.ComparatorHelper_FormClosing);
            this.ResumeLayout(false);
        }
    }
}
