namespace Installer
{
	partial class AddLicense
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
		    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddLicense));
		    this.pnltop = new System.Windows.Forms.Panel();
		    this.btnClose = new System.Windows.Forms.Button();
		    this.lblHeader = new System.Windows.Forms.Label();
		    this.pnlbottom = new System.Windows.Forms.Panel();
		    this.btnCancel = new System.Windows.Forms.Button();
		    this.btnOK = new System.Windows.Forms.Button();
		    this.pnlmain = new System.Windows.Forms.Panel();
		    this.pnlmiddle = new System.Windows.Forms.Panel();
		    this.txbLicense = new System.Windows.Forms.TextBox();
		    this.txbWarningMsg = new System.Windows.Forms.Label();
		    this.txbSiteMsg = new System.Windows.Forms.TextBox();
		    this.lblSiteMsgRequired = new System.Windows.Forms.Label();
		    this.lblSiteMsg = new System.Windows.Forms.Label();
		    this.lblLicenseRequired = new System.Windows.Forms.Label();
		    this.lblLicense = new System.Windows.Forms.Label();
		    this.pnltop.SuspendLayout();
		    this.pnlbottom.SuspendLayout();
		    this.pnlmain.SuspendLayout();
		    this.pnlmiddle.SuspendLayout();
		    this.SuspendLayout();
		    // 
		    // pnltop
		    // 
		    resources.ApplyResources(this.pnltop, "pnltop");
		    this.pnltop.BackColor = System.Drawing.SystemColors.ButtonFace;
		    this.pnltop.Controls.Add(this.btnClose);
		    this.pnltop.Controls.Add(this.lblHeader);
		    this.pnltop.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.pnltop.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.pnltop.Name = "pnltop";
		    // 
		    // btnClose
		    // 
		    this.btnClose.BackgroundImage = global::Installer.Properties.Resources.close;
		    resources.ApplyResources(this.btnClose, "btnClose");
		    this.btnClose.FlatAppearance.BorderSize = 0;
		    this.btnClose.Name = "btnClose";
		    this.btnClose.UseVisualStyleBackColor = false;
		    this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
		    // 
		    // lblHeader
		    // 
		    resources.ApplyResources(this.lblHeader, "lblHeader");
		    this.lblHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
		    this.lblHeader.Name = "lblHeader";
		    // 
		    // pnlbottom
		    // 
		    resources.ApplyResources(this.pnlbottom, "pnlbottom");
		    this.pnlbottom.BackColor = System.Drawing.SystemColors.ButtonFace;
		    this.pnlbottom.Controls.Add(this.btnCancel);
		    this.pnlbottom.Controls.Add(this.btnOK);
		    this.pnlbottom.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.pnlbottom.ForeColor = System.Drawing.Color.Black;
		    this.pnlbottom.Name = "pnlbottom";
		    // 
		    // btnCancel
		    // 
		    this.btnCancel.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
		    resources.ApplyResources(this.btnCancel, "btnCancel");
		    this.btnCancel.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.btnCancel.Name = "btnCancel";
		    this.btnCancel.UseVisualStyleBackColor = true;
		    this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
		    // 
		    // btnOK
		    // 
		    this.btnOK.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.btnOK.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
		    resources.ApplyResources(this.btnOK, "btnOK");
		    this.btnOK.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.btnOK.Name = "btnOK";
		    this.btnOK.UseVisualStyleBackColor = true;
		    this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
		    // 
		    // pnlmain
		    // 
		    this.pnlmain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
		    this.pnlmain.Controls.Add(this.pnlmiddle);
		    this.pnlmain.Controls.Add(this.pnltop);
		    this.pnlmain.Controls.Add(this.pnlbottom);
		    resources.ApplyResources(this.pnlmain, "pnlmain");
		    this.pnlmain.Name = "pnlmain";
		    // 
		    // pnlmiddle
		    // 
		    resources.ApplyResources(this.pnlmiddle, "pnlmiddle");
		    this.pnlmiddle.Controls.Add(this.txbLicense);
		    this.pnlmiddle.Controls.Add(this.txbWarningMsg);
		    this.pnlmiddle.Controls.Add(this.txbSiteMsg);
		    this.pnlmiddle.Controls.Add(this.lblSiteMsgRequired);
		    this.pnlmiddle.Controls.Add(this.lblSiteMsg);
		    this.pnlmiddle.Controls.Add(this.lblLicenseRequired);
		    this.pnlmiddle.Controls.Add(this.lblLicense);
		    this.pnlmiddle.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.pnlmiddle.Name = "pnlmiddle";
		    // 
		    // txbLicense
		    // 
		    this.txbLicense.Cursor = System.Windows.Forms.Cursors.Arrow;
		    resources.ApplyResources(this.txbLicense, "txbLicense");
		    this.txbLicense.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.txbLicense.Name = "txbLicense";
		    // 
		    // txbWarningMsg
		    // 
		    resources.ApplyResources(this.txbWarningMsg, "txbWarningMsg");
		    this.txbWarningMsg.Name = "txbWarningMsg";
		    // 
		    // txbSiteMsg
		    // 
		    resources.ApplyResources(this.txbSiteMsg, "txbSiteMsg");
		    this.txbSiteMsg.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.txbSiteMsg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.txbSiteMsg.Name = "txbSiteMsg";
		    // 
		    // lblSiteMsgRequired
		    // 
		    this.lblSiteMsgRequired.BackColor = System.Drawing.Color.White;
		    resources.ApplyResources(this.lblSiteMsgRequired, "lblSiteMsgRequired");
		    this.lblSiteMsgRequired.ForeColor = System.Drawing.Color.DarkGray;
		    this.lblSiteMsgRequired.Name = "lblSiteMsgRequired";
		    // 
		    // lblSiteMsg
		    // 
		    resources.ApplyResources(this.lblSiteMsg, "lblSiteMsg");
		    this.lblSiteMsg.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.lblSiteMsg.Name = "lblSiteMsg";
		    // 
		    // lblLicenseRequired
		    // 
		    this.lblLicenseRequired.BackColor = System.Drawing.Color.White;
		    resources.ApplyResources(this.lblLicenseRequired, "lblLicenseRequired");
		    this.lblLicenseRequired.ForeColor = System.Drawing.Color.DarkGray;
		    this.lblLicenseRequired.Name = "lblLicenseRequired";
		    // 
		    // lblLicense
		    // 
		    resources.ApplyResources(this.lblLicense, "lblLicense");
		    this.lblLicense.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.lblLicense.Name = "lblLicense";
		    // 
		    // AddLicense
		    // 
		    this.AcceptButton = this.btnOK;
		    resources.ApplyResources(this, "$this");
		    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		    this.BackColor = System.Drawing.SystemColors.ButtonHighlight;
		    this.ControlBox = false;
		    this.Controls.Add(this.pnlmain);
		    this.Cursor = System.Windows.Forms.Cursors.Arrow;
		    this.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
		    this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
		    this.Name = "AddLicense";
		    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
		    this.pnltop.ResumeLayout(false);
		    this.pnltop.PerformLayout();
		    this.pnlbottom.ResumeLayout(false);
		    this.pnlmain.ResumeLayout(false);
		    this.pnlmiddle.ResumeLayout(false);
		    this.pnlmiddle.PerformLayout();
		    this.ResumeLayout(false);
		}

		private System.Windows.Forms.Panel pnltop;
		private System.Windows.Forms.Label lblHeader;
		private System.Windows.Forms.Panel pnlbottom;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Panel pnlmain;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Panel pnlmiddle;
		private System.Windows.Forms.TextBox txbLicense;
		private System.Windows.Forms.TextBox txbSiteMsg;
		private System.Windows.Forms.Label lblSiteMsgRequired;
		private System.Windows.Forms.Label lblSiteMsg;
		private System.Windows.Forms.Label lblLicenseRequired;
		private System.Windows.Forms.Label lblLicense;
		private System.Windows.Forms.Label txbWarningMsg;
	}
}
