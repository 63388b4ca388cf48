using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Installer.UIL
{
    partial class ProductUninstallation
    {
        private IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.pbrOverallExecute = new System.Windows.Forms.ProgressBar();
            this.tmrAdRotator = new System.Windows.Forms.Timer(this.components);
            this.lblUninstallation = new System.Windows.Forms.Label();
            this.pnlMiddle = new System.Windows.Forms.Panel();
            this.webUninstallation = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.BackColor = System.Drawing.Color.White;
            this.lblStatus.Font = new System.Drawing.Font("Open Sans", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(6, 69);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(454, 15);
            this.lblStatus.TabIndex = 9;
            this.lblStatus.Text = "Initializing...";
            // 
            // lblTotalProgress
            // 
            this.lblTotalProgress.AutoSize = true;
            this.lblTotalProgress.Font = new System.Drawing.Font("Open Sans", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTotalProgress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTotalProgress.Location = new System.Drawing.Point(470, 67);
            this.lblTotalProgress.Name = "lblTotalProgress";
            this.lblTotalProgress.Size = new System.Drawing.Size(182, 17);
            this.lblTotalProgress.TabIndex = 8;
            this.lblTotalProgress.Text = "";
            // 
            // pbrOverallExecute
            // 
            this.pbrOverallExecute.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pbrOverallExecute.BackColor = System.Drawing.Color.White;
            this.pbrOverallExecute.ForeColor = System.Drawing.Color.Green;
            this.pbrOverallExecute.Location = new System.Drawing.Point(7, 41);
            this.pbrOverallExecute.Name = "pbrOverallExecute";
            this.pbrOverallExecute.Size = new System.Drawing.Size(638, 12);
            this.pbrOverallExecute.TabIndex = 5;
            // 
            // tmrAdRotator
            // 
            this.tmrAdRotator.Interval = 5000;
            // 
            // lblUninstallation
            // 
            this.lblUninstallation.AutoSize = true;
            this.lblUninstallation.BackColor = System.Drawing.Color.White;
            this.lblUninstallation.Font = new System.Drawing.Font("Open Sans", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUninstallation.Location = new System.Drawing.Point(3, 4);
            this.lblUninstallation.Name = "lblUninstallation";
            this.lblUninstallation.Size = new System.Drawing.Size(147, 28);
            this.lblUninstallation.TabIndex = 4;
            this.lblUninstallation.Text = "Uninstallation";
            // 
            // pnlMiddle
            // 
            this.pnlMiddle.BackColor = System.Drawing.Color.DarkGray;
            this.pnlMiddle.Location = new System.Drawing.Point(-2, 97);
            this.pnlMiddle.Name = "pnlMiddle";
            this.pnlMiddle.Size = new System.Drawing.Size(656, 1);
            this.pnlMiddle.TabIndex = 5;
            // 
            // webUninstallation
            // 
            this.webUninstallation.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.webUninstallation.Location = new System.Drawing.Point(0, 104);
            this.webUninstallation.MinimumSize = new System.Drawing.Size(20, 20);
            this.webUninstallation.Name = "webUninstallation";
            this.webUninstallation.ScrollBarsEnabled = false;
            this.webUninstallation.Size = new System.Drawing.Size(654, 288);
            this.webUninstallation.TabIndex = 10;
            // 
            // ProductUninstallation
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.webUninstallation);
            this.Controls.Add(this.lblTotalProgress);
            this.Controls.Add(this.lblStatus);
            this.Controls.Add(this.pbrOverallExecute);
            this.Controls.Add(this.pnlMiddle);
            this.Controls.Add(this.lblUninstallation);
            this.Name = "ProductUninstallation";
            this.Size = new System.Drawing.Size(654, 392);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Label lblStatus;
        private Label lblTotalProgress;
        private ProgressBar pbrOverallExecute;
        private Timer tmrAdRotator;
        private Label lblUninstallation;
        private Panel pnlMiddle;
        private WebBrowser webUninstallation;
    }
}
