using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Resources;
using System.Diagnostics;
using OpenTK.Graphics.OpenGL;
using OpenTK;
using OpenTK.Graphics;
using System.Media;
using Prinenix;
using Prinenix.Timer;
using Prinenix.GraphicPublic;

namespace 俄罗斯方块
{
	public partial class FrmAbout : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label lblApplicationName;
		private System.Windows.Forms.Label lblDescription;
		private System.Windows.Forms.Label lblWeibo;
		private System.Windows.Forms.Label lblUpdateKey;
		private System.Windows.Forms.Label lblEmail;
		private System.Windows.Forms.Label lblWebsiteValue;
		private System.Windows.Forms.Label lblPubDatevalue;
		private System.Windows.Forms.Label lblVersionValue;
		private System.Windows.Forms.Label lblContactKey;
		private System.Windows.Forms.Label lblWebsiteKey;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label lblPubDateKey;
		private System.Windows.Forms.Label lblVersionKey;
		private Pen mPen;
		private GraphicsPath FormPath;
		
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmAbout));
			this.lblApplicationName = new System.Windows.Forms.Label();
			this.lblDescription = new System.Windows.Forms.Label();
			this.lblWeibo = new System.Windows.Forms.Label();
			this.lblUpdateKey = new System.Windows.Forms.Label();
			this.lblEmail = new System.Windows.Forms.Label();
			this.lblWebsiteValue = new System.Windows.Forms.Label();
			this.lblPubDatevalue = new System.Windows.Forms.Label();
			this.lblVersionValue = new System.Windows.Forms.Label();
			this.lblContactKey = new System.Windows.Forms.Label();
			this.lblWebsiteKey = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.lblPubDateKey = new System.Windows.Forms.Label();
			this.lblVersionKey = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblApplicationName
			// 
			resources.ApplyResources(this.lblApplicationName, "lblApplicationName");
			this.lblApplicationName.Name = "lblApplicationName";
			this.lblApplicationName.Click += new System.EventHandler(this.frmAbout_Click);
			// 
			// lblDescription
			// 
			resources.ApplyResources(this.lblDescription, "lblDescription");
			this.lblDescription.Name = "lblDescription";
			// 
			// lblWeibo
			// 
			resources.ApplyResources(this.lblWeibo, "lblWeibo");
			this.lblWeibo.ForeColor = System.Drawing.Color.Blue;
			this.lblWeibo.Name = "lblWeibo";
			this.lblWeibo.Click += new System.EventHandler(this.lblWeibo_Click);
			// 
			// lblUpdateKey
			// 
			resources.ApplyResources(this.lblUpdateKey, "lblUpdateKey");
			this.lblUpdateKey.ForeColor = System.Drawing.Color.Blue;
			this.lblUpdateKey.Name = "lblUpdateKey";
			this.lblUpdateKey.Click += new System.EventHandler(this.lblUpdateKey_Click);
			// 
			// lblEmail
			// 
			resources.ApplyResources(this.lblEmail, "lblEmail");
			this.lblEmail.ForeColor = System.Drawing.Color.Blue;
			this.lblEmail.Name = "lblEmail";
			this.lblEmail.Click += new System.EventHandler(this.lblEmail_Click);
			// 
			// lblWebsiteValue
			// 
			resources.ApplyResources(this.lblWebsiteValue, "lblWebsiteValue");
			this.lblWebsiteValue.ForeColor = System.Drawing.Color.Blue;
			this.lblWebsiteValue.Name = "lblWebsiteValue";
			this.lblWebsiteValue.Click += new System.EventHandler(this.lblWebsiteValue_Click);
			// 
			// lblPubDatevalue
			// 
			resources.ApplyResources(this.lblPubDatevalue, "lblPubDatevalue");
			this.lblPubDatevalue.Name = "lblPubDatevalue";
			// 
			// lblVersionValue
			// 
			resources.ApplyResources(this.lblVersionValue, "lblVersionValue");
			this.lblVersionValue.Name = "lblVersionValue";
			// 
			// lblContactKey
			// 
			resources.ApplyResources(this.lblContactKey, "lblContactKey");
			this.lblContactKey.Name = "lblContactKey";
			// 
			// lblWebsiteKey
			// 
			resources.ApplyResources(this.lblWebsiteKey, "lblWebsiteKey");
			this.lblWebsiteKey.Name = "lblWebsiteKey";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblPubDateKey
			// 
			resources.ApplyResources(this.lblPubDateKey, "lblPubDateKey");
			this.lblPubDateKey.Name = "lblPubDateKey";
			// 
			// lblVersionKey
			// 
			resources.ApplyResources(this.lblVersionKey, "lblVersionKey");
			this.lblVersionKey.Name = "lblVersionKey";
			// 
			// FrmAbout
			// 
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.SystemColors.ButtonFace;
			this.Controls.Add(this.lblApplicationName);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.lblWeibo);
			this.Controls.Add(this.lblUpdateKey);
			this.Controls.Add(this.lblEmail);
			this.Controls.Add(this.lblWebsiteValue);
			this.Controls.Add(this.lblPubDatevalue);
			this.Controls.Add(this.lblVersionValue);
			this.Controls.Add(this.lblContactKey);
			this.Controls.Add(this.lblWebsiteKey);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lblPubDateKey);
			this.Controls.Add(this.lblVersionKey);
			this.Name = "FrmAbout";
			this.ShowInTaskbar = false;
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.frmAbout_KeyUp);
			this.ResumeLayout(false);
		}
		
		public void SetWindowRegion()
		{
			mPen = new Pen(SystemColors.Menu, 2);
			// Clips the window to a rounded rectangle with a 15-pixel corner radius. OnPaint
			// relies on mPen and FormPath being set here.
			FormPath = GetRoundedRectPath(new Rectangle(0, 0, display_width, display_height), 15);
			this.Region = new Region(FormPath);
		}
		
		/// <summary>
		/// Places a quarter arc of diameter 2 × radius in each corner, starting top-left and going
		/// clockwise. GraphicsPath joins the end of each segment to the start of the next, so the
		/// figure stays closed.
		/// </summary>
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
				// The class style takes effect when the window handle is created, adding a drop
				// shadow to the borderless rounded window.
				param.ClassStyle |= CS_DROPSHADOW;
				return param;
			}
		}
		
		protected override void OnPaint(PaintEventArgs e)
		{
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			// Region clipping has jagged edges, so a smoothed 2-pixel outline is drawn along the
			// same path.
			e.Graphics.DrawPath(mPen, FormPath);
			base.OnPaint(e);
		}
		
		private void RunProgram(string cmd)
		{
			try
			{
				// Each cmd is passed straight to Process.Start. Any failure shows the command text
				// between the two error labels.
				Process.Start(cmd);
			}
			catch
			{
				MessageBox.Show(LB_LOADERROR1 + "\n" + cmd + "\n" + LB_LOADERROR2, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		
		public FrmAbout()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			
			// Runs after InitializeComponent so these texts replace the ones ApplyResources set.
			ChangeMultilanguage();
			// Must run before the first paint, since OnPaint draws with mPen and FormPath.
			SetWindowRegion();
		}

		private void ChangeMultilanguage()
		{
			this.lblVersionKey.Text = LBAbout_Version;
			this.lblPubDateKey.Text = LBAbout_PublishDate;
			this.label3.Text = LBAbout_About_1;
			this.lblWeibo.Text = LBAbout_About_2;
			this.lblWebsiteKey.Text = LBAbout_Website;
			this.lblContactKey.Text = LBAbout_Contact;
		}
		
		private void lblUpdateKey_Click(object sender, EventArgs e)
		{
			// The update page receives the current language flag as a query parameter.
			RunProgram(MyDeclare.WebsiteForUpdate + "?OpenDirect=1&Language=" + PubClass.Soft_flag);
		}
		
		private void lblWebsiteValue_Click(object sender, EventArgs e)
		{
			RunProgram(MyDeclare.Website);
		}
		
		private void lblEmail_Click(object sender, EventArgs e)
		{
			RunProgram(MyDeclare.Email);
		}
		
		private void lblWeibo_Click(object sender, EventArgs e)
		{
			RunProgram(MyDeclare.WebsiteForWeibo);
		}

		private void frmAbout_KeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				#region

				#region ESC

				case Keys.Escape:
					// Hides the form rather than closing it, so the same instance can be shown
					// again.
					Hide();
					break;

				#endregion

				#endregion
			}
		}

		private void frmAbout_Click(object sender, EventArgs e)
		{
			// Clicking the application name opens the download site.
			RunProgram(MyDeclare.WebsiteForDownload);
		}
	}
}
