using Microsoft.VisualBasic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SQLite;
using Tesseract;
namespace @void
{
    /// <summary>
    /// Dialog that edits one stored mapping and tells the owner to refresh after a save or delete.
    /// </summary>
    class CollectionHelper : Form
    {
        private Mapping mapping;
        private FieldCandidate owner;
        private IContainer components = null;
        private Label labelName;
        private TextBox textBoxName;
        private Label labelChances;
        private Label labelEndState;
        private TextBox textBoxEndState;
        private Label labelChancesList;
        private Button buttonSave;
        private Button buttonCancel;
        private Button buttonDelete;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CollectionHelper(int mappingId, FieldCandidate owner)
        {
            ConfigurationQueue.VerifyAdvisor();
            this.InitializeComponent();
            try
            {
                this.owner = owner;
                // Loads the mapping by id; if this throws, the dialog still opens with empty
                // fields and mapping stays null, so Save and Delete then fail into their catch.
                this.mapping = PredicateCandidate.findsDatabase.LoadRun(mappingId);
                this.textBoxName.Text = this.mapping.sessionName;
                this.textBoxEndState.Text = this.mapping.endState.ToString(@"N");
                // Fractions are scaled to percent with three integer digits, e.g. 0.1234 shows as
                // 012.34.
                this.labelChancesList.Text = @"person_inline " + this.mapping.startTime.ToString() + @"
ress_comp " + this.mapping.endTime.ToString() + @"
consumer_needed " + this.mapping.m_Facade.ToString() + @"
consumer_wanted " + this.mapping.m_Annotation.ToString() + @"
payment_inline " + this.mapping._Interceptor.ToString() + @"
address_pending " + (this.mapping.dic * 100d).ToString(@"000.00") + @"
identifier_pending " + (this.mapping.m_Task * 100d).ToString(@"000.00") + @"
movie_pending " + (this.mapping.server * 100d).ToString(@"000.00") + @"
accessory_pending " + (this.mapping.prototype * 100d).ToString(@"000.00") + @"
decorator_comp " + this.mapping.config.ToString(@"### ### ### ###.00") + @"
p_comp " + this.mapping._Listener.ToString(@"### ### ### ###.00") + @"
p_comp " + this.mapping._Decorator.ToString(@"### ### ### ###.00") + @"
accessory_pending_equation " + Math.Round(this.mapping._Filter / 100d, 4).ToString(@"N") + @"
identifier_pending_equation " + Math.Round(this.mapping.endState, 4).ToString(@"N") + @"
movie_pending_equation " + Math.Round(this.mapping._Filter / 100d + this.mapping.endState, 4).ToString(@"N") + @"{0}{0}";
            } //end statements
            catch (Exception ex)
            {
                PredicateCandidate.LogError(900, ex);
            } //end catch
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ButtonSave_Click(object sender, EventArgs e)
        {
            try
            {
                this.mapping.sessionName = this.textBoxName.Text;
                // An empty end-state box saves while keeping the loaded value; otherwise TryParse
                // writes straight into the mapping and zeroes it when parsing fails.
                if (this.textBoxEndState.Text == @"" || double.TryParse(this.textBoxEndState.Text, out this.mapping.endState))
                {
                    // Write to storage first, then notify the owner so its refresh reads the saved
                    // data.
                    PredicateCandidate.findsDatabase.UpdateRun(this.mapping);
                    this.owner.RebuildSessionTree();
                    // Dispose closes and frees the dialog; it is not reused after a save.
                    this.Dispose();
                } //end if
                else
                {
                    // An unparsable end state keeps the dialog open for correction, though the
                    // name is already set on the mapping in memory.
                    MessageBox.Show(@"movie_needed" + @"{0}                    " + @"{0}                    ", @"account_needed");
                } //end statements
            } //end statements
            catch (Exception ex)
            {
                PredicateCandidate.LogError(901, ex);
            } //end catch
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Cancel discards the edits without writing anything to storage.
            this.Dispose();
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            try
            {
                // Delete also refreshes the owner before closing, mirroring Save.
                PredicateCandidate.findsDatabase.DeleteRun(this.mapping);
                this.owner.RebuildSessionTree();
                this.Dispose();
            } //end try
            catch (Exception ex)
            {
                PredicateCandidate.LogError(902, ex);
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CollectionHelper));
            this.labelName = new Label();
            this.textBoxName = new TextBox();
            this.labelChances = new Label();
            this.labelEndState = new Label();
            this.textBoxEndState = new TextBox();
            this.labelChancesList = new Label();
            this.buttonSave = new Button();
            this.buttonCancel = new Button();
            this.buttonDelete = new Button();
            this.SuspendLayout();
            // 
            // labelName
            // 
            this.labelName.AutoSize = true;
            this.labelName.Location = new Point(12, 9);
            this.labelName.Name = "adapterHelper";
            this.labelName.Size = new Size(35, 13);
            this.labelName.TabIndex = 4;
            this.labelName.Text = "Name";
            // 
            // textBoxName
            // 
            this.textBoxName.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBoxName.Location = new Point(53, 6);
            this.textBoxName.Name = "_InterpreterHelper";
            this.textBoxName.Size = new Size(164, 20);
            this.textBoxName.TabIndex = 3;
            // 
            // labelChances
            // 
            this.labelChances.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.labelChances.AutoSize = true;
            this.labelChances.Location = new Point(171, 251);
            this.labelChances.Name = "customerHelper";
            this.labelChances.Size = new Size(46, 13);
            this.labelChances.TabIndex = 7;
            this.labelChances.Text = "Chances";
            // 
            // labelEndState
            // 
            this.labelEndState.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.labelEndState.AutoSize = true;
            this.labelEndState.Location = new Point(12, 251);
            this.labelEndState.Name = "exceptionHelper";
            this.labelEndState.Size = new Size(65, 13);
            this.labelEndState.TabIndex = 6;
            this.labelEndState.Text = "End State:";
            // 
            // textBoxEndState
            // 
            this.textBoxEndState.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.textBoxEndState.Location = new Point(83, 248);
            this.textBoxEndState.Name = "m_TagHelper";
            this.textBoxEndState.Size = new Size(82, 20);
            this.textBoxEndState.TabIndex = 5;
            // 
            // labelChancesList
            // 
            this.labelChancesList.AutoSize = true;
            this.labelChancesList.Font = new Font("Consolas", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.labelChancesList.Location = new Point(12, 38);
            this.labelChancesList.Name = "ruleHelper";
            this.labelChancesList.Size = new Size(73, 13);
            this.labelChancesList.TabIndex = 8;
            this.labelChancesList.Text = "Chances List";
            // 
            // buttonSave
            // 
            this.buttonSave.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonSave.Location = new Point(95, 281);
            this.buttonSave.Name = "_WriterHelper";
            this.buttonSave.Size = new Size(58, 23);
            this.buttonSave.TabIndex = 9;
            this.buttonSave.Text = "Save";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new EventHandler(this.ButtonSave_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.buttonCancel.Location = new Point(159, 281);
            this.buttonCancel.Name = "workerHelper";
            this.buttonCancel.Size = new Size(58, 23);
            this.buttonCancel.TabIndex = 10;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.buttonDelete.Location = new Point(12, 281);
            this.buttonDelete.Name = "_AdvisorHelper";
            this.buttonDelete.Size = new Size(58, 23);
            this.buttonDelete.TabIndex = 11;
            this.buttonDelete.Text = "Delete";
            this.buttonDelete.UseVisualStyleBackColor = true;
            this.buttonDelete.Click += new EventHandler(this.ButtonDelete_Click);
            // 
            // CollectionHelper
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(229, 316);
            this.Controls.Add(this.buttonDelete);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonSave);
            this.Controls.Add(this.labelChancesList);
            this.Controls.Add(this.labelChances);
            this.Controls.Add(this.labelEndState);
            this.Controls.Add(this.textBoxEndState);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MappingManager";
            this.Text = "MappingManager";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
