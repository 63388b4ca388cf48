#pragma warning disable 1591

namespace Installer.UIL
{
    partial class ProductInstallation
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductInstallation));
            this.lblStatus = new System.Windows.Forms.Label();
            this.lblTotalProgress = new System.Windows.Forms.Label();
            this.pbrOverallExecute = new System.Windows.Forms.ProgressBar();
            this.pbrOverallAquire = new System.Windows.Forms.ProgressBar();
            this.pnlBody = new System.Windows.Forms.Panel();
            this.lblInstallation = new System.Windows.Forms.Label();
            this.webInstallation = new System.Windows.Forms.WebBrowser();
            this.tmrAdRotator = new System.Windows.Forms.Timer(this.components);
            this.pnlBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            resources.ApplyResources(this.lblStatus, "lblStatus");
            this.lblStatus.Name = "lblStatus";
            // 
            // lblTotalProgress
            // 
            resources.ApplyResources(this.lblTotalProgress, "lblTotalProgress");
            this.lblTotalProgress.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.lblTotalProgress.Name = "lblTotalProgress";
            // 
            // pbrOverallExecute
            // 
            resources.ApplyResources(this.pbrOverallExecute, "pbrOverallExecute");
            this.pbrOverallExecute.Name = "pbrOverallExecute";
            // 
            // pbrOverallAquire
            // 
            resources.ApplyResources(this.pbrOverallAquire, "pbrOverallAquire");
            this.pbrOverallAquire.Name = "pbrOverallAquire";
            // 
            // pnlBody
            // 
            this.pnlBody.BackColor = System.Drawing.Color.White;
            this.pnlBody.Controls.Add(this.lblInstallation);
            this.pnlBody.Controls.Add(this.pbrOverallAquire);
            this.pnlBody.Controls.Add(this.lblTotalProgress);
            this.pnlBody.Controls.Add(this.lblStatus);
            this.pnlBody.Controls.Add(this.pbrOverallExecute);
            resources.ApplyResources(this.pnlBody, "pnlBody");
            this.pnlBody.Name = "pnlBody";
            // 
            // lblInstallation
            // 
            resources.ApplyResources(this.lblInstallation, "lblInstallation");
            this.lblInstallation.Name = "lblInstallation";
            // 
            // webInstallation
            // 
            resources.ApplyResources(this.webInstallation, "webInstallation");
            this.webInstallation.Name = "webInstallation";
            this.webInstallation.ScrollBarsEnabled = false;
            this.webInstallation.Url = new System.Uri("", System.UriKind.Relative);
            this.webInstallation.WebBrowserShortcutsEnabled = false;
            this.webInstallation.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webInstallation_DocumentCompleted);
            // 
            // tmrAdRotator
            // 
            this.tmrAdRotator.Interval = 5000;
            // 
            // ProductInstallation
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.webInstallation);
            this.Controls.Add(this.pnlBody);
            this.Name = "ProductInstallation";
            this.pnlBody.ResumeLayout(false);
            this.pnlBody.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Label lblTotalProgress;
        private System.Windows.Forms.ProgressBar pbrOverallExecute;
        private System.Windows.Forms.ProgressBar pbrOverallAquire;
        private System.Windows.Forms.Panel pnlBody;
        private System.Windows.Forms.Timer tmrAdRotator;
        private System.Windows.Forms.WebBrowser webInstallation;
        private System.Windows.Forms.Label lblInstallation;
    }
}

#pragma warning restore 1591
