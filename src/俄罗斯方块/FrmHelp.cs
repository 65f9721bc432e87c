using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Prinenix;

namespace 俄罗斯方块
{
	public partial class frmHelp : System.Windows.Forms.Form
	{
		private Pen mPen;
		private GraphicsPath FormPath;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TabControl tabcData;
		private System.Windows.Forms.TabPage tp1;
        private System.Windows.Forms.TabPage tp2;

        public void SetWindowRegion()
        {
            mPen = new Pen(SystemColors.Menu, 2);
			
            //以下为窗体动态添加圆角效果  
            FormPath = GetRoundedRectPath(new Rectangle(0, 0, display_width, display_height), 15);
            this.Region = new Region(FormPath);
        }

        private GraphicsPath GetRoundedRectPath(Rectangle rect, int radius)
        {
            GraphicsPath roundedRect = new GraphicsPath();
            roundedRect.AddArc(rect.X, rect.Y, radius * 2, radius * 2, 180, 90);
            roundedRect.AddLine(rect.X + radius, rect.Y, rect.Right - radius * 2, rect.Y);
            roundedRect.AddArc(rect.X + rect.Width - radius * 2, rect.Y, radius * 2, radius * 2, 270, 90);
            roundedRect.AddLine(rect.Right, rect.Y + radius * 2, rect.Right, rect.Y + rect.Height - radius * 2);
            roundedRect.AddArc(rect.X + rect.Width - radius * 2,
                               rect.Y + rect.Height - radius * 2, radius * 2, radius * 2, 0, 90);
            roundedRect.AddLine(rect.Right - radius * 2, rect.Bottom, rect.X + radius * 2, rect.Bottom);
            roundedRect.AddArc(rect.X, rect.Bottom - radius * 2, radius * 2, radius * 2, 90, 90);
            roundedRect.AddLine(rect.X, rect.Bottom - radius * 2, rect.X, rect.Y + radius * 2);
            roundedRect.CloseFigure();
            return roundedRect;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams param = base.CreateParams;
                param.ClassStyle |= CS_DROPSHADOW;
                return param;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
            e.Graphics.DrawPath(mPen, FormPath);
            base.OnPaint(e);
        }
        public frmHelp()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();

            // Must come before any paint, since OnPaint uses mPen and FormPath.
            SetWindowRegion();

            // Only simplified Chinese reads the LB_ fields. Every other language flag gets the
            // fixed traditional Chinese titles below.
            if (PubClass.Soft_flag == PubClass.CH_SIMPLIFIED)
            {
                this.Text = LB_HelpNameOfFile;
                // Indexes 0 and 1 are tp1 and tp2, matching the order they are added in
                // InitializeComponent.
                this.tabcData.TabPages[0].Text = LB_HelpPlay;
                this.tabcData.TabPages[1].Text = LB_HelpExplain;
            }
            else
            {
                this.Text = "遊戲說明";
                this.tabcData.TabPages[0].Text = "遊戲說明";
                this.tabcData.TabPages[1].Text = "遊戲控制";
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Both tabs move focus back to btnClose. Any other index leaves focus where it is.
        /// </summary>
        private void tabcData_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (this.tabcData.SelectedIndex)
            {
                case 0:
                    this.btnClose.Focus();
                    break;
                case 1:
                    this.btnClose.Focus();
                    break;
            }
        }

        private void frmHelp_KeyUp(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                #region

                #region ESC

                case Keys.Escape:
                    // KeyPreview is set in InitializeComponent, so Escape reaches this handler
                    // even while a child control has focus.
                    this.Close();
                    break;

                #endregion

                #endregion

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmHelp));
            this.btnClose = new System.Windows.Forms.Button();
            this.tabcData = new System.Windows.Forms.TabControl();
            this.tp1 = new System.Windows.Forms.TabPage();
            this.tp2 = new System.Windows.Forms.TabPage();
            this.SuspendLayout();
            // 
            // btnClose
            // 
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // tabcData
            // 
            resources.ApplyResources(this.tabcData, "tabcData");
            this.tabcData.Controls.Add(this.tp1);
            this.tabcData.Controls.Add(this.tp2);
            this.tabcData.Name = "tabcData";
            this.tabcData.SelectedIndex = 0;
            this.tabcData.SelectedIndexChanged += new System.EventHandler(this.tabcData_SelectedIndexChanged);
            // 
            // tp1
            // 
            resources.ApplyResources(this.tp1, "tp1");
            this.tp1.Name = "tp1";
            this.tp1.UseVisualStyleBackColor = true;
            // 
            // tp2
            // 
            resources.ApplyResources(this.tp2, "tp2");
            this.tp2.Name = "tp2";
            this.tp2.UseVisualStyleBackColor = true;
            // 
            // frmHelp
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.Controls.Add(this.tabcData);
            this.Controls.Add(this.btnClose);
            this.KeyPreview = true;
            this.Name = "frmHelp";
            this.ShowInTaskbar = false;
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmHelp_KeyUp);
            this.ResumeLayout(false);

        }
	}
}
