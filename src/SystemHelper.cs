using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace @void
{
    /// <summary>
    /// โค้ดและการออกแบบฟอร์มแยกจากกัน
    /// เพื่อให้แสดงท้ายสุด 
    /// </summary>
    class SystemHelper : Form
    {
        /// <summary>
        /// The two calls below must run before the Image assignments, because the picture boxes are
        /// only created inside PopQueue and are null until then.
        /// </summary>
        public SystemHelper() // สร้าง ตัว control และกำหนดค่าต่าง
        {
            ConfigurationQueue.VerifyAdvisor();
            PopQueue();

            // Each of these three boxes starts with a 10 by 10 bitmap instead of a null Image. The
            // other picture boxes keep whatever PopQueue gives them.
            _DescriptorHelper.Image = new System.Drawing.Bitmap(10, 10);
            _InfoHelper.Image = new System.Drawing.Bitmap(10, 10);
            predicateHelper.Image = new System.Drawing.Bitmap(10, 10);
            
        }

        /// <summary>
        /// This is the Tick handler of m_DefinitionHelper. It is wired in PopQueue and runs on the
        /// UI thread every 250 ms for as long as the form lives.
        /// </summary>
        private void MapQueue(object config, EventArgs b)
        {

        }

        /// <summary>
        /// ปล่อย resource ของ component ในฟอร์ม
        /// </summary>
        /// <param name="removeasset"></param>
        protected override void Dispose(bool removeasset)
        {
            // utilsHelper owns the timer because the timer was created with it as its container,
            // so disposing it also stops and releases the timer. This only runs on the explicit
            // dispose path, not from a finalizer.
            if (removeasset && utilsHelper != null)
            {
                utilsHelper.Dispose();
            }
            // The base call must stay last so the form's own controls are released after the
            // components they may depend on.
            base.Dispose(removeasset);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// การออกแบบ ฟอร์ม ของ โปรแกรม 
        /// </summary>

        private void PopQueue()
        {
            // The container must exist before the timer, whose constructor adds the timer to it.
            this.utilsHelper = new System.ComponentModel.Container();
            // The resource manager reads the form's resource file. Only the icon at the end of
            // this method is taken from it.
            System.ComponentModel.ComponentResourceManager config = new System.ComponentModel.ComponentResourceManager(typeof(SystemHelper));
            // The timer is created enabled with the designer values below, so it starts ticking as
            // soon as the form is created.
            this.m_DefinitionHelper = new System.Windows.Forms.Timer(this.utilsHelper);
            this.exporterHelper = new System.Windows.Forms.Label();
            this.paramsHelper = new System.Windows.Forms.PictureBox();
            this.m_DispatcherHelper = new System.Windows.Forms.PictureBox();
            this._InfoHelper = new System.Windows.Forms.PictureBox();
            this._DescriptorHelper = new System.Windows.Forms.PictureBox();
            this.predicateHelper = new System.Windows.Forms.PictureBox();
            this._BridgeHelper = new System.Windows.Forms.PictureBox();
            this._ReaderHelper = new System.Windows.Forms.PictureBox();
            this._MapperHelper = new System.Windows.Forms.PictureBox();
            this.m_ImporterHelper = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.paramsHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DispatcherHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._InfoHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._DescriptorHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.predicateHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._BridgeHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ReaderHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._MapperHelper)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ImporterHelper)).BeginInit();
            // Layout is suspended while the controls are placed and then resumed at the end. The
            // BeginInit and EndInit pairs around this block must stay matched.
            this.SuspendLayout();
            // 
            // m_DefinitionHelper
            // 
            this.m_DefinitionHelper.Enabled = true;
            // An interval of 250 ms gives four ticks per second.
            this.m_DefinitionHelper.Interval = 250;
            this.m_DefinitionHelper.Tick += new System.EventHandler(this.MapQueue);
            // 
            // exporterHelper
            // 
            this.exporterHelper.AutoSize = true;
            this.exporterHelper.Location = new System.Drawing.Point(21, 635);
            // The control Name differs from the field name. Any lookup by name through Controls
            // has to use this string, not the field name.
            this.exporterHelper.Name = "worldView";
            this.exporterHelper.Size = new System.Drawing.Size(35, 13);
            this.exporterHelper.TabIndex = 3;
            this.exporterHelper.Text = "worldView";
            // 
            // paramsHelper
            // 
            this.paramsHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // The right-hand column starts at x 410 or 411 and is 414 wide. 411 plus 414 is 825,
            // which leaves a 12 px margin in the 837-wide client area.
            this.paramsHelper.Location = new System.Drawing.Point(410, 107);
            this.paramsHelper.Name = "market1";
            this.paramsHelper.Size = new System.Drawing.Size(414, 88);
            this.paramsHelper.TabIndex = 11;
            this.paramsHelper.TabStop = false;
            // 
            // m_DispatcherHelper
            // 
            this.m_DispatcherHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // Top plus Left plus Right anchoring makes this box widen with the form while its top
            // edge stays in place.
            this.m_DispatcherHelper.Location = new System.Drawing.Point(411, 13);
            this.m_DispatcherHelper.Name = "worldTime";
            this.m_DispatcherHelper.Size = new System.Drawing.Size(414, 88);
            this.m_DispatcherHelper.TabIndex = 10;
            this.m_DispatcherHelper.TabStop = false;
            // 
            // _InfoHelper
            // 
            this._InfoHelper.Location = new System.Drawing.Point(12, 107);
            // This box and the one below keep the default anchors, so they stay 392 wide when the
            // form is resized.
            this._InfoHelper.Name = "Gold_Time";
            this._InfoHelper.Size = new System.Drawing.Size(392, 88);
            this._InfoHelper.TabIndex = 5;
            this._InfoHelper.TabStop = false;
            // 
            // _DescriptorHelper
            // 
            this._DescriptorHelper.Location = new System.Drawing.Point(13, 13);
            this._DescriptorHelper.Name = "Gold_worldView";
            this._DescriptorHelper.Size = new System.Drawing.Size(392, 88);
            this._DescriptorHelper.TabIndex = 4;
            this._DescriptorHelper.TabStop = false;
            // 
            // predicateHelper
            // 
            this.predicateHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.predicateHelper.Location = new System.Drawing.Point(13, 497);
            this.predicateHelper.Name = "quality5";
            this.predicateHelper.Size = new System.Drawing.Size(811, 129);
            this.predicateHelper.TabIndex = 23;
            this.predicateHelper.TabStop = false;
            // 
            // _BridgeHelper
            // 
            this._BridgeHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // The quality rows are 68 high and sit 74 apart, at y 201, 275, 349 and 423, which
            // leaves a 6 px gap between them. The last box, at y 497, is 129 high and ends at y
            // 626.
            this._BridgeHelper.Location = new System.Drawing.Point(12, 423);
            this._BridgeHelper.Name = "quality4";
            this._BridgeHelper.Size = new System.Drawing.Size(811, 68);
            this._BridgeHelper.TabIndex = 22;
            this._BridgeHelper.TabStop = false;
            // 
            // _ReaderHelper
            // 
            this._ReaderHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._ReaderHelper.Location = new System.Drawing.Point(12, 349);
            this._ReaderHelper.Name = "quality3";
            this._ReaderHelper.Size = new System.Drawing.Size(811, 68);
            this._ReaderHelper.TabIndex = 21;
            this._ReaderHelper.TabStop = false;
            // 
            // _MapperHelper
            // 
            this._MapperHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this._MapperHelper.Location = new System.Drawing.Point(12, 275);
            this._MapperHelper.Name = "quality2";
            this._MapperHelper.Size = new System.Drawing.Size(811, 68);
            this._MapperHelper.TabIndex = 20;
            this._MapperHelper.TabStop = false;
            // 
            // m_ImporterHelper
            // 
            this.m_ImporterHelper.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            // The quality1 box comes first at y 201, just under the two 88-high header rows that
            // start at y 13 and y 107.
            this.m_ImporterHelper.Location = new System.Drawing.Point(12, 201);
            this.m_ImporterHelper.Name = "quality1";
            this.m_ImporterHelper.Size = new System.Drawing.Size(811, 68);
            this.m_ImporterHelper.TabIndex = 19;
            this.m_ImporterHelper.TabStop = false;
            // 
            // SystemHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // The height of 873 leaves room under the label at y 635. The label is the lowest
            // control on the form.
            this.ClientSize = new System.Drawing.Size(837, 873);
            // Controls added earlier sit higher in the z-order, so these boxes draw on top of the
            // ones added after them wherever they overlap.
            this.Controls.Add(this.predicateHelper);
            this.Controls.Add(this._BridgeHelper);
            this.Controls.Add(this._ReaderHelper);
            this.Controls.Add(this._MapperHelper);
            this.Controls.Add(this.m_ImporterHelper);
            this.Controls.Add(this.paramsHelper);
            this.Controls.Add(this.m_DispatcherHelper);
            this.Controls.Add(this._InfoHelper);
            this.Controls.Add(this._DescriptorHelper);
            this.Controls.Add(this.exporterHelper);
            // The resource file must contain an entry named "$this.Icon", or this cast fails when
            // the form is built.
            this.Icon = ((System.Drawing.Icon)(config.GetObject("$this.Icon")));
            this.Name = "testHelper";
            this.Text = "testHelper";
            ((System.ComponentModel.ISupportInitialize)(this.paramsHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_DispatcherHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._InfoHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._DescriptorHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.predicateHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._BridgeHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ReaderHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._MapperHelper)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_ImporterHelper)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer utilsHelper;
        private Timer m_DefinitionHelper;
        private Label exporterHelper;
        private PictureBox _DescriptorHelper;
        private PictureBox _InfoHelper;
        private PictureBox paramsHelper;
        private PictureBox m_DispatcherHelper;

        #region picture box control

        /// <summary>
        /// ตัว picture box control ทั้ง 5 ตัว
        /// </summary>
        public PictureBox predicateHelper;
        public PictureBox _BridgeHelper;
        public PictureBox _ReaderHelper;
        public PictureBox _MapperHelper;
        public PictureBox m_ImporterHelper;

        #endregion
    }
}
