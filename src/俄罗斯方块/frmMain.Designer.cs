namespace 俄罗斯方块
{
    partial class frmMain
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.picSmall = new System.Windows.Forms.PictureBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.操作CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.开始ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.暂停ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.退出ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.等级LToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.帮助HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.操作说明ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.检查更新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.关于ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.picLevel = new System.Windows.Forms.PictureBox();
            this.lblLevelName = new System.Windows.Forms.Label();
            this.lblScore = new System.Windows.Forms.Label();
            this.级魔法学徒ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.级魔导士ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.级魔导师ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.级魔神ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.级魔界至尊ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picPause = new System.Windows.Forms.PictureBox();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
            this.panBorder = new System.Windows.Forms.Panel();
            this.glcMainArea = new 俄罗斯方块.Business.ModifiedGLControl();
            this.picBig = new System.Windows.Forms.PictureBox();
            this.设置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.inputDeviceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pcKeyboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.panel1.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.panBorder.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作CToolStripMenuItem,
            this.等级LToolStripMenuItem,
            this.设置ToolStripMenuItem,
            this.帮助HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(460, 25);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.MenuActivate += new System.EventHandler(this.menuStrip1_MenuActivate);
            // 
            // 操作CToolStripMenuItem
            // 
            this.操作CToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.开始ToolStripMenuItem,
            this.暂停ToolStripMenuItem,
            this.toolStripMenuItem2,
            this.退出ToolStripMenuItem});
            this.操作CToolStripMenuItem.Name = "操作CToolStripMenuItem";
            this.操作CToolStripMenuItem.Text = "操作(&C)";
            // 
            // 开始ToolStripMenuItem
            // 
            this.开始ToolStripMenuItem.Name = "开始ToolStripMenuItem";
            this.开始ToolStripMenuItem.Text = "开始";
            this.开始ToolStripMenuItem.Click += new System.EventHandler(this.开始ToolStripMenuItem_Click);
            // 
            // 暂停ToolStripMenuItem
            // 
            this.暂停ToolStripMenuItem.Name = "暂停ToolStripMenuItem";
            this.暂停ToolStripMenuItem.Text = "暂停";
            this.暂停ToolStripMenuItem.Click += new System.EventHandler(this.暂停ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // 退出ToolStripMenuItem
            // 
            this.退出ToolStripMenuItem.Name = "退出ToolStripMenuItem";
            this.退出ToolStripMenuItem.Text = "退出";
            this.退出ToolStripMenuItem.Click += new System.EventHandler(this.退出ToolStripMenuItem_Click);
            // 
            // 等级LToolStripMenuItem
            // 
            this.等级LToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.级魔法学徒ToolStripMenuItem,
            this.级魔导士ToolStripMenuItem,
            this.级魔导师ToolStripMenuItem,
            this.级魔神ToolStripMenuItem,
            this.级魔界至尊ToolStripMenuItem});
            this.等级LToolStripMenuItem.Name = "等级LToolStripMenuItem";
            this.等级LToolStripMenuItem.Text = "等级(&L)";
            this.等级LToolStripMenuItem.DropDownOpening += new System.EventHandler(this.等级LToolStripMenuItem_DropDownOpening);
            // 
            // 级魔法学徒ToolStripMenuItem
            // 
            this.级魔法学徒ToolStripMenuItem.Name = "级魔法学徒ToolStripMenuItem";
            this.级魔法学徒ToolStripMenuItem.Text = "1级 魔法学徒";
            this.级魔法学徒ToolStripMenuItem.Click += new System.EventHandler(this.级魔法学徒ToolStripMenuItem_Click);
            // 
            // 级魔导士ToolStripMenuItem
            // 
            this.级魔导士ToolStripMenuItem.Name = "级魔导士ToolStripMenuItem";
            this.级魔导士ToolStripMenuItem.Text = "2级 魔导士";
            this.级魔导士ToolStripMenuItem.Click += new System.EventHandler(this.级魔导士ToolStripMenuItem_Click);
            // 
            // 级魔导师ToolStripMenuItem
            // 
            this.级魔导师ToolStripMenuItem.Name = "级魔导师ToolStripMenuItem";
            this.级魔导师ToolStripMenuItem.Text = "3级 魔导师";
            this.级魔导师ToolStripMenuItem.Click += new System.EventHandler(this.级魔导师ToolStripMenuItem_Click);
            // 
            // 级魔神ToolStripMenuItem
            // 
            this.级魔神ToolStripMenuItem.Name = "级魔神ToolStripMenuItem";
            this.级魔神ToolStripMenuItem.Text = "4级 魔神";
            this.级魔神ToolStripMenuItem.Click += new System.EventHandler(this.级魔神ToolStripMenuItem_Click);
            // 
            // 级魔界至尊ToolStripMenuItem
            // 
            this.级魔界至尊ToolStripMenuItem.Name = "级魔界至尊ToolStripMenuItem";
            this.级魔界至尊ToolStripMenuItem.Text = "5级 魔界至尊";
            this.级魔界至尊ToolStripMenuItem.Click += new System.EventHandler(this.级魔界至尊ToolStripMenuItem_Click);
            // 
            // 设置ToolStripMenuItem
            // 
            this.设置ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inputDeviceToolStripMenuItem,
            this.toolStripSeparator2,
            this.pcKeyboardToolStripMenuItem});
            this.设置ToolStripMenuItem.Name = "设置ToolStripMenuItem";
            this.设置ToolStripMenuItem.Text = "设置";
            // 
            // inputDeviceToolStripMenuItem
            // 
            this.inputDeviceToolStripMenuItem.Name = "inputDeviceToolStripMenuItem";
            this.inputDeviceToolStripMenuItem.Text = "输入设备";
            this.inputDeviceToolStripMenuItem.DropDownOpening += new System.EventHandler(this.inputDeviceToolStripMenuItem_DropDownOpening);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // pcKeyboardToolStripMenuItem
            // 
            this.pcKeyboardToolStripMenuItem.Checked = true;
            this.pcKeyboardToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.pcKeyboardToolStripMenuItem.Name = "pcKeyboardToolStripMenuItem";
            this.pcKeyboardToolStripMenuItem.Text = "PC键盘";
            // 
            // 帮助HToolStripMenuItem
            // 
            this.帮助HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.操作说明ToolStripMenuItem,
            this.检查更新ToolStripMenuItem,
            this.toolStripMenuItem1,
            this.关于ToolStripMenuItem});
            this.帮助HToolStripMenuItem.Name = "帮助HToolStripMenuItem";
            this.帮助HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // 操作说明ToolStripMenuItem
            // 
            this.操作说明ToolStripMenuItem.Name = "操作说明ToolStripMenuItem";
            this.操作说明ToolStripMenuItem.Text = "操作说明";
            this.操作说明ToolStripMenuItem.Click += new System.EventHandler(this.操作说明ToolStripMenuItem_Click);
            // 
            // 检查更新ToolStripMenuItem
            // 
            this.检查更新ToolStripMenuItem.Name = "检查更新ToolStripMenuItem";
            this.检查更新ToolStripMenuItem.Text = "检查更新";
            this.检查更新ToolStripMenuItem.Click += new System.EventHandler(this.检查更新ToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // 关于ToolStripMenuItem
            // 
            this.关于ToolStripMenuItem.Name = "关于ToolStripMenuItem";
            this.关于ToolStripMenuItem.Text = "关于";
            this.关于ToolStripMenuItem.Click += new System.EventHandler(this.关于ToolStripMenuItem_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripStatusLabel2});
            this.statusStrip1.Location = new System.Drawing.Point(0, 498);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(460, 22);
            this.statusStrip1.TabIndex = 1;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Text = "";
            // 
            // toolStripStatusLabel2
            // 
            this.toolStripStatusLabel2.Name = "toolStripStatusLabel2";
            this.toolStripStatusLabel2.Text = "";
            // 
            // panBorder
            // 
            this.panBorder.Controls.Add(this.glcMainArea);
            this.panBorder.Location = new System.Drawing.Point(12, 37);
            this.panBorder.Name = "panBorder";
            this.panBorder.Padding = new System.Windows.Forms.Padding(3);
            this.panBorder.Size = new System.Drawing.Size(256, 456);
            this.panBorder.TabIndex = 2;
            this.panBorder.Paint += new System.Windows.Forms.PaintEventHandler(this.panBorder_Paint);
            // 
            // glcMainArea
            // 
            this.glcMainArea.BackColor = System.Drawing.Color.Black;
            this.glcMainArea.Dock = System.Windows.Forms.DockStyle.Fill;
            this.glcMainArea.Name = "glcMainArea";
            this.glcMainArea.TabIndex = 0;
            this.glcMainArea.VSync = false;
            this.glcMainArea.Paint += new System.Windows.Forms.PaintEventHandler(this.glcMainArea_Paint);
            // 
            // picBig
            // 
            this.picBig.Location = new System.Drawing.Point(12, 37);
            this.picBig.Name = "picBig";
            this.picBig.Size = new System.Drawing.Size(256, 456);
            this.picBig.TabIndex = 3;
            this.picBig.TabStop = false;
            this.picBig.Visible = false;
            this.picBig.Paint += new System.Windows.Forms.PaintEventHandler(this.picBig_Paint);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.picPause);
            this.panel1.Controls.Add(this.lblLevelName);
            this.panel1.Controls.Add(this.picLevel);
            this.panel1.Controls.Add(this.lblScore);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.picSmall);
            this.panel1.Location = new System.Drawing.Point(278, 37);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(170, 456);
            this.panel1.TabIndex = 4;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 10);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "下一个";
            // 
            // picSmall
            // 
            this.picSmall.Location = new System.Drawing.Point(20, 30);
            this.picSmall.Name = "picSmall";
            this.picSmall.Size = new System.Drawing.Size(120, 120);
            this.picSmall.TabIndex = 1;
            this.picSmall.TabStop = false;
            this.picSmall.Paint += new System.Windows.Forms.PaintEventHandler(this.picSmall_Paint);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(20, 170);
            this.label2.Name = "label2";
            this.label2.TabIndex = 2;
            this.label2.Text = "分数";
            // 
            // lblScore
            // 
            this.lblScore.AutoSize = true;
            this.lblScore.Location = new System.Drawing.Point(20, 190);
            this.lblScore.Name = "lblScore";
            this.lblScore.TabIndex = 3;
            this.lblScore.Text = "0";
            // 
            // picLevel
            // 
            this.picLevel.Location = new System.Drawing.Point(20, 230);
            this.picLevel.Name = "picLevel";
            this.picLevel.Size = new System.Drawing.Size(120, 120);
            this.picLevel.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picLevel.TabIndex = 4;
            this.picLevel.TabStop = false;
            // 
            // lblLevelName
            // 
            this.lblLevelName.AutoSize = true;
            this.lblLevelName.Location = new System.Drawing.Point(20, 360);
            this.lblLevelName.Name = "lblLevelName";
            this.lblLevelName.TabIndex = 5;
            // 
            // picPause
            // 
            this.picPause.Location = new System.Drawing.Point(20, 400);
            this.picPause.Name = "picPause";
            this.picPause.Size = new System.Drawing.Size(120, 40);
            this.picPause.TabIndex = 6;
            this.picPause.TabStop = false;
            this.picPause.Visible = false;
            // 
            // timer
            // 
            this.timer.Interval = 100;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // frmMain
            // 
            this.ClientSize = new System.Drawing.Size(460, 520);
            this.Controls.Add(this.picBig);
            this.Controls.Add(this.panBorder);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MainMenuStrip = this.menuStrip1;
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "俄罗斯方块";
            this.Deactivate += new System.EventHandler(this.frmMain_Deactivate);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmMain_KeyDown);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panBorder.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.PictureBox picSmall;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 操作CToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 开始ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 暂停ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem 退出ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 等级LToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 帮助HToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 操作说明ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 检查更新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem 关于ToolStripMenuItem;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.PictureBox picLevel;
        private System.Windows.Forms.Label lblLevelName;
        private System.Windows.Forms.Label lblScore;
        private System.Windows.Forms.ToolStripMenuItem 级魔法学徒ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 级魔导士ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 级魔导师ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 级魔神ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 级魔界至尊ToolStripMenuItem;
        private System.Windows.Forms.PictureBox picPause;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.Panel panBorder;
        private 俄罗斯方块.Business.ModifiedGLControl glcMainArea;
        private System.Windows.Forms.PictureBox picBig;
        private System.Windows.Forms.ToolStripMenuItem 设置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem inputDeviceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pcKeyboardToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    }
}
