/*
 * Builds a fixed-layout window. InitializeComponent creates a label, four picture boxes along the
 * top, five public quality boxes stacked below and a timer whose Tick handler is empty. The
 * constructor then gives three boxes placeholder bitmaps, and Dispose releases the component
 * container that owns the timer.
 */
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
        /// only created inside InitializeComponent and are null until then.
        /// </summary>
        public SystemHelper() // สร้าง ตัว control และกำหนดค่าต่าง
        {
            ConfigurationQueue.VerifyAdvisor();
            InitializeComponent();

            // Each of these three boxes starts with a 10 by 10 bitmap instead of a null Image. The
            // other picture boxes keep whatever InitializeComponent gives them.
            goldWorldViewPictureBox.Image = new System.Drawing.Bitmap(10, 10);
            goldTimePictureBox.Image = new System.Drawing.Bitmap(10, 10);
            quality5PictureBox.Image = new System.Drawing.Bitmap(10, 10);
            
        }

        /// <summary>
        /// This is the Tick handler of timer. It is wired in InitializeComponent and runs on the
        /// UI thread every 250 ms for as long as the form lives.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// ปล่อย resource ของ component ในฟอร์ม
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components owns the timer because the timer was created with it as its container,
            // so disposing it also stops and releases the timer. This only runs on the explicit
            // dispose path, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// การออกแบบ ฟอร์ม ของ โปรแกรม 
        /// </summary>

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemHelper));
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.worldViewLabel = new System.Windows.Forms.Label();
            this.market1PictureBox = new System.Windows.Forms.PictureBox();
            this.worldTimePictureBox = new System.Windows.Forms.PictureBox();
            this.goldTimePictureBox = new System.Windows.Forms.PictureBox();
            this.goldWorldViewPictureBox = new System.Windows.Forms.PictureBox();
            this.quality5PictureBox = new System.Windows.Forms.PictureBox();
            this.quality4PictureBox = new System.Windows.Forms.PictureBox();
            this.quality3PictureBox = new System.Windows.Forms.PictureBox();
            this.quality2PictureBox = new System.Windows.Forms.PictureBox();
            this.quality1PictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.market1PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.worldTimePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goldTimePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.goldWorldViewPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality5PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality4PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality3PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality2PictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality1PictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 250;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // worldViewLabel
            // 
            this.worldViewLabel.AutoSize = true;
            this.worldViewLabel.Location = new System.Drawing.Point(21, 635);
            this.worldViewLabel.Name = "worldView";
            this.worldViewLabel.Size = new System.Drawing.Size(35, 13);
            this.worldViewLabel.TabIndex = 3;
            this.worldViewLabel.Text = "worldView";
            // 
            // market1PictureBox
            // 
            this.market1PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.market1PictureBox.Location = new System.Drawing.Point(410, 107);
            this.market1PictureBox.Name = "market1";
            this.market1PictureBox.Size = new System.Drawing.Size(414, 88);
            this.market1PictureBox.TabIndex = 11;
            this.market1PictureBox.TabStop = false;
            // 
            // worldTimePictureBox
            // 
            this.worldTimePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.worldTimePictureBox.Location = new System.Drawing.Point(411, 13);
            this.worldTimePictureBox.Name = "worldTime";
            this.worldTimePictureBox.Size = new System.Drawing.Size(414, 88);
            this.worldTimePictureBox.TabIndex = 10;
            this.worldTimePictureBox.TabStop = false;
            // 
            // goldTimePictureBox
            // 
            this.goldTimePictureBox.Location = new System.Drawing.Point(12, 107);
            this.goldTimePictureBox.Name = "Gold_Time";
            this.goldTimePictureBox.Size = new System.Drawing.Size(392, 88);
            this.goldTimePictureBox.TabIndex = 5;
            this.goldTimePictureBox.TabStop = false;
            // 
            // goldWorldViewPictureBox
            // 
            this.goldWorldViewPictureBox.Location = new System.Drawing.Point(13, 13);
            this.goldWorldViewPictureBox.Name = "Gold_worldView";
            this.goldWorldViewPictureBox.Size = new System.Drawing.Size(392, 88);
            this.goldWorldViewPictureBox.TabIndex = 4;
            this.goldWorldViewPictureBox.TabStop = false;
            // 
            // quality5PictureBox
            // 
            this.quality5PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.quality5PictureBox.Location = new System.Drawing.Point(13, 497);
            this.quality5PictureBox.Name = "quality5";
            this.quality5PictureBox.Size = new System.Drawing.Size(811, 129);
            this.quality5PictureBox.TabIndex = 23;
            this.quality5PictureBox.TabStop = false;
            // 
            // quality4PictureBox
            // 
            this.quality4PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.quality4PictureBox.Location = new System.Drawing.Point(12, 423);
            this.quality4PictureBox.Name = "quality4";
            this.quality4PictureBox.Size = new System.Drawing.Size(811, 68);
            this.quality4PictureBox.TabIndex = 22;
            this.quality4PictureBox.TabStop = false;
            // 
            // quality3PictureBox
            // 
            this.quality3PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.quality3PictureBox.Location = new System.Drawing.Point(12, 349);
            this.quality3PictureBox.Name = "quality3";
            this.quality3PictureBox.Size = new System.Drawing.Size(811, 68);
            this.quality3PictureBox.TabIndex = 21;
            this.quality3PictureBox.TabStop = false;
            // 
            // quality2PictureBox
            // 
            this.quality2PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.quality2PictureBox.Location = new System.Drawing.Point(12, 275);
            this.quality2PictureBox.Name = "quality2";
            this.quality2PictureBox.Size = new System.Drawing.Size(811, 68);
            this.quality2PictureBox.TabIndex = 20;
            this.quality2PictureBox.TabStop = false;
            // 
            // quality1PictureBox
            // 
            this.quality1PictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.quality1PictureBox.Location = new System.Drawing.Point(12, 201);
            this.quality1PictureBox.Name = "quality1";
            this.quality1PictureBox.Size = new System.Drawing.Size(811, 68);
            this.quality1PictureBox.TabIndex = 19;
            this.quality1PictureBox.TabStop = false;
            // 
            // SystemHelper
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 873);
            this.Controls.Add(this.quality5PictureBox);
            this.Controls.Add(this.quality4PictureBox);
            this.Controls.Add(this.quality3PictureBox);
            this.Controls.Add(this.quality2PictureBox);
            this.Controls.Add(this.quality1PictureBox);
            this.Controls.Add(this.market1PictureBox);
            this.Controls.Add(this.worldTimePictureBox);
            this.Controls.Add(this.goldTimePictureBox);
            this.Controls.Add(this.goldWorldViewPictureBox);
            this.Controls.Add(this.worldViewLabel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "testHelper";
            this.Text = "testHelper";
            ((System.ComponentModel.ISupportInitialize)(this.market1PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.worldTimePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goldTimePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.goldWorldViewPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality5PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality4PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality3PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality2PictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.quality1PictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private IContainer components;
        private Timer timer;
        private Label worldViewLabel;
        /// <summary>
        /// goldWorldView and goldTime have no Anchor set, so they keep their 392-pixel width when
        /// the form is resized, while market1 and worldTime stretch to the right.
        /// </summary>
        private PictureBox goldWorldViewPictureBox;
        private PictureBox goldTimePictureBox;
        private PictureBox market1PictureBox;
        private PictureBox worldTimePictureBox;

        #region picture box control

        /// <summary>
        /// ตัว picture box control ทั้ง 5 ตัว
        /// </summary>
        public PictureBox quality5PictureBox;
        /// <summary>
        /// The five quality boxes are anchored to the top, left and right and stacked 74 pixels
        /// apart from y 201 to 497. quality1 to quality4 are 68 high and quality5 is 129.
        /// </summary>
        public PictureBox quality4PictureBox;
        public PictureBox quality3PictureBox;
        public PictureBox quality2PictureBox;
        public PictureBox quality1PictureBox;

        #endregion
    }
}
