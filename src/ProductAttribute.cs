using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace @void
{
    /// <summary>
    /// Tools window: one row per tool set with its name, three radii and three costs. An edited
    /// cell is written straight into the settings array, so Save keeps it. Choosing a row makes it
    /// the active tool set and puts its radii on the radar at once. The user's close only
    /// hides it.
    /// </summary>
    class ProductAttribute : Form
    {
        private IContainer components = null;
        private DataGridView toolSetGrid;
        /// <summary>
        /// Set while the rows are filled, so the current-cell moves made then are not taken as a
        /// choice.
        /// </summary>
        private bool fillingGrid;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ProductAttribute()
        {
            ConfigurationQueue.VerifyAdvisor();
            this.InitializeComponent();
        }

        /// <summary>
        /// The rows are filled when the window first loads, after the grid has made its handle:
        /// making it moves the current cell to the first row, which would otherwise count as
        /// choosing set 0. Only as many sets are listed as every array holds, so each row indexes
        /// all seven arrays, and the active set is made the current row.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductAttribute_Load(object sender, EventArgs e)
        {
            TokenPage settings = PredicateCandidate.preferences;
            this.fillingGrid = true;
            try
            {
                int count = Math.Min(settings.Player_ToolNames.Length, Math.Min(Math.Min(settings.Player_OreRadius.Length, settings.Player_EnmRadius.Length), Math.Min(settings.Player_TreRadius.Length, Math.Min(settings.Player_OreCost.Length, Math.Min(settings.Player_EnmCost.Length, settings.Player_TreCost.Length)))));
                for (int index = 0; index < count; index++)
                {
                    this.toolSetGrid.Rows.Add(settings.Player_ToolNames[index], settings.Player_OreRadius[index], settings.Player_EnmRadius[index], settings.Player_TreRadius[index], settings.Player_OreCost[index], settings.Player_EnmCost[index], settings.Player_TreCost[index]);
                }
                if (settings.Player_ActiveToolSet < count)
                {
                    this.toolSetGrid.CurrentCell = this.toolSetGrid.Rows[settings.Player_ActiveToolSet].Cells[0];
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(830, ex);
            }
            finally
            {
                this.fillingGrid = false;
            }
        }

        /// <summary>
        /// Choosing a row sets the active tool set and applies its radii to the radar the way
        /// TokenRecord.ChangeSubRange does on a sub-range change.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToolSetGrid_CurrentCellChanged(object sender, EventArgs e)
        {
            if (this.fillingGrid || this.toolSetGrid.CurrentCell == null)
                return;
            try
            {
                PredicateCandidate.preferences.Player_ActiveToolSet = this.toolSetGrid.CurrentCell.RowIndex;
                PredicateCandidate.bridgeCandidate.SetOreRadius(PredicateCandidate.preferences.Player_OreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
                PredicateCandidate.bridgeCandidate.SetEnemyRadius(PredicateCandidate.preferences.Player_EnmRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
                PredicateCandidate.bridgeCandidate.SetTreasureRadius(PredicateCandidate.preferences.Player_TreRadius[PredicateCandidate.preferences.Player_ActiveToolSet]);
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(831, ex);
            }
        }

        /// <summary>
        /// A number cell keeps its editor until its text parses, so no cell ever holds a value the
        /// array cannot take.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToolSetGrid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            double number;
            if (e.ColumnIndex > 0 && !double.TryParse(Convert.ToString(e.FormattedValue), out number))
                e.Cancel = true;
        }

        /// <summary>
        /// Writes the edited cell into the live settings array element, as TokenPage's array
        /// getters allow.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToolSetGrid_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (this.fillingGrid || e.RowIndex < 0)
                return;
            try
            {
                object value = this.toolSetGrid.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
                switch (e.ColumnIndex)
                {
                    case 0: PredicateCandidate.preferences.Player_ToolNames[e.RowIndex] = Convert.ToString(value); break;
                    case 1: PredicateCandidate.preferences.Player_OreRadius[e.RowIndex] = Convert.ToDouble(value); break;
                    case 2: PredicateCandidate.preferences.Player_EnmRadius[e.RowIndex] = Convert.ToDouble(value); break;
                    case 3: PredicateCandidate.preferences.Player_TreRadius[e.RowIndex] = Convert.ToDouble(value); break;
                    case 4: PredicateCandidate.preferences.Player_OreCost[e.RowIndex] = Convert.ToDouble(value); break;
                    case 5: PredicateCandidate.preferences.Player_EnmCost[e.RowIndex] = Convert.ToDouble(value); break;
                    case 6: PredicateCandidate.preferences.Player_TreCost[e.RowIndex] = Convert.ToDouble(value); break;
                }
            }
            catch (Exception ex)
            {
                PredicateCandidate.LogError(832, ex);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ProductAttribute_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancelling the user's close and hiding keeps the one instance the main window
            // toggles. Other closes (application exit, log-off, shutdown) go ahead.
            if (e.CloseReason != CloseReason.UserClosing)
                return;
            e.Cancel = true;
            this.Hide();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            this.toolSetGrid = new DataGridView();
            ((ISupportInitialize)(this.toolSetGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // toolSetGrid
            // 
            this.toolSetGrid.AllowUserToAddRows = false;
            this.toolSetGrid.AllowUserToDeleteRows = false;
            this.toolSetGrid.AllowUserToResizeRows = false;
            this.toolSetGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.toolSetGrid.Columns.Add("toolName", "Tool");
            this.toolSetGrid.Columns.Add("oreRadius", "Ore R");
            this.toolSetGrid.Columns.Add("enmRadius", "Enm R");
            this.toolSetGrid.Columns.Add("treRadius", "Tre R");
            this.toolSetGrid.Columns.Add("oreCost", "Ore $");
            this.toolSetGrid.Columns.Add("enmCost", "Enm $");
            this.toolSetGrid.Columns.Add("treCost", "Tre $");
            this.toolSetGrid.Columns[0].Width = 90;
            // Rows stay in set order, so a row index is always the tool set's index.
            this.toolSetGrid.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
            for (int column = 1; column < this.toolSetGrid.Columns.Count; column++)
            {
                this.toolSetGrid.Columns[column].ValueType = typeof(double);
                this.toolSetGrid.Columns[column].Width = 48;
                this.toolSetGrid.Columns[column].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            this.toolSetGrid.Dock = DockStyle.Fill;
            this.toolSetGrid.Location = new Point(0, 0);
            this.toolSetGrid.MultiSelect = false;
            this.toolSetGrid.Name = "toolSetGrid";
            this.toolSetGrid.RowHeadersVisible = false;
            this.toolSetGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.toolSetGrid.Size = new Size(380, 142);
            this.toolSetGrid.TabIndex = 0;
            this.toolSetGrid.CurrentCellChanged += new EventHandler(this.ToolSetGrid_CurrentCellChanged);
            this.toolSetGrid.CellValidating += new DataGridViewCellValidatingEventHandler(this.ToolSetGrid_CellValidating);
            this.toolSetGrid.CellValueChanged += new DataGridViewCellEventHandler(this.ToolSetGrid_CellValueChanged);
            // 
            // ProductAttribute
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(380, 142);
            this.Controls.Add(this.toolSetGrid);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductAttribute";
            this.Text = "Tools";
            this.FormClosing += new FormClosingEventHandler(this.ProductAttribute_FormClosing);
            this.Load += new EventHandler(this.ProductAttribute_Load);
            ((ISupportInitialize)(this.toolSetGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
