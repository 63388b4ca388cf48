namespace Installer.UIL
{
    partial class MainForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.pnlLeftMain = new System.Windows.Forms.Panel();
            this.pnlNavigator = new System.Windows.Forms.Panel();
            this.pbLicensing = new System.Windows.Forms.PictureBox();
            this.lblLicensing = new System.Windows.Forms.Label();
            this.pbFinish = new System.Windows.Forms.PictureBox();
            this.pbInstallation = new System.Windows.Forms.PictureBox();
            this.pbPrerequisite = new System.Windows.Forms.PictureBox();
            this.pbDestination = new System.Windows.Forms.PictureBox();
            this.pbProductselection = new System.Windows.Forms.PictureBox();
            this.pbLicenseagreement = new System.Windows.Forms.PictureBox();
            this.pbWelcome = new System.Windows.Forms.PictureBox();
            this.lblInstallation = new System.Windows.Forms.Label();
            this.lblFinish = new System.Windows.Forms.Label();
            this.lblPrerequisite = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.lblProductselection = new System.Windows.Forms.Label();
            this.lblLicenseAgreement = new System.Windows.Forms.Label();
            this.lblWelcome = new System.Windows.Forms.Label();
            this.pbQuestLogon = new System.Windows.Forms.PictureBox();
            this.pnlcopyright = new System.Windows.Forms.Panel();
            this.lblcopyright = new System.Windows.Forms.Label();
            this.pnlRightMain = new System.Windows.Forms.Panel();
            this.pnlNavigation = new System.Windows.Forms.Panel();
            this.btnNext = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnBack = new System.Windows.Forms.Button();
            this.pnlTop = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.btnMinimize = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblHeader = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.pnlRight = new System.Windows.Forms.Panel();
            this.pnlLeft = new System.Windows.Forms.Panel();
            this.pnlBottom = new System.Windows.Forms.Panel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlLeftMain.SuspendLayout();
            this.pnlNavigator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicensing)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrerequisite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDestination)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductselection)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseagreement)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelcome)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestLogon)).BeginInit();
            this.pnlcopyright.SuspendLayout();
            this.pnlNavigation.SuspendLayout();
            this.pnlTop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlLeftMain
            // 
            this.pnlLeftMain.BackColor = System.Drawing.Color.White;
            this.pnlLeftMain.Controls.Add(this.pnlNavigator);
            this.pnlLeftMain.Controls.Add(this.pbQuestLogon);
            resources.ApplyResources(this.pnlLeftMain, "pnlLeftMain");
            this.pnlLeftMain.Name = "pnlLeftMain";
            // 
            // pnlNavigator
            // 
            this.pnlNavigator.Controls.Add(this.pbLicensing);
            this.pnlNavigator.Controls.Add(this.lblLicensing);
            this.pnlNavigator.Controls.Add(this.pbFinish);
            this.pnlNavigator.Controls.Add(this.pbInstallation);
            this.pnlNavigator.Controls.Add(this.pbPrerequisite);
            this.pnlNavigator.Controls.Add(this.pbDestination);
            this.pnlNavigator.Controls.Add(this.pbProductselection);
            this.pnlNavigator.Controls.Add(this.pbLicenseagreement);
            this.pnlNavigator.Controls.Add(this.pbWelcome);
            this.pnlNavigator.Controls.Add(this.lblInstallation);
            this.pnlNavigator.Controls.Add(this.lblFinish);
            this.pnlNavigator.Controls.Add(this.lblPrerequisite);
            this.pnlNavigator.Controls.Add(this.lblDestination);
            this.pnlNavigator.Controls.Add(this.lblProductselection);
            this.pnlNavigator.Controls.Add(this.lblLicenseAgreement);
            this.pnlNavigator.Controls.Add(this.lblWelcome);
            resources.ApplyResources(this.pnlNavigator, "pnlNavigator");
            this.pnlNavigator.Name = "pnlNavigator";
            // 
            // pbLicensing
            // 
            this.pbLicensing.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbLicensing, "pbLicensing");
            this.pbLicensing.Name = "pbLicensing";
            this.pbLicensing.TabStop = false;
            // 
            // lblLicensing
            // 
            resources.ApplyResources(this.lblLicensing, "lblLicensing");
            this.lblLicensing.Name = "lblLicensing";
            // 
            // pbFinish
            // 
            this.pbFinish.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbFinish, "pbFinish");
            this.pbFinish.Name = "pbFinish";
            this.pbFinish.TabStop = false;
            // 
            // pbInstallation
            // 
            this.pbInstallation.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbInstallation, "pbInstallation");
            this.pbInstallation.Name = "pbInstallation";
            this.pbInstallation.TabStop = false;
            // 
            // pbPrerequisite
            // 
            this.pbPrerequisite.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbPrerequisite, "pbPrerequisite");
            this.pbPrerequisite.Name = "pbPrerequisite";
            this.pbPrerequisite.TabStop = false;
            // 
            // pbDestination
            // 
            this.pbDestination.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbDestination, "pbDestination");
            this.pbDestination.Name = "pbDestination";
            this.pbDestination.TabStop = false;
            // 
            // pbProductselection
            // 
            this.pbProductselection.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbProductselection, "pbProductselection");
            this.pbProductselection.Name = "pbProductselection";
            this.pbProductselection.TabStop = false;
            // 
            // pbLicenseagreement
            // 
            this.pbLicenseagreement.Image = global::Installer.Properties.Resources.event_empty;
            resources.ApplyResources(this.pbLicenseagreement, "pbLicenseagreement");
            this.pbLicenseagreement.Name = "pbLicenseagreement";
            this.pbLicenseagreement.TabStop = false;
            // 
            // pbWelcome
            // 
            this.pbWelcome.Image = global::Installer.Properties.Resources.event_in_progress;
            resources.ApplyResources(this.pbWelcome, "pbWelcome");
            this.pbWelcome.Name = "pbWelcome";
            this.pbWelcome.TabStop = false;
            // 
            // lblInstallation
            // 
            resources.ApplyResources(this.lblInstallation, "lblInstallation");
            this.lblInstallation.Name = "lblInstallation";
            // 
            // lblFinish
            // 
            resources.ApplyResources(this.lblFinish, "lblFinish");
            this.lblFinish.Name = "lblFinish";
            // 
            // lblPrerequisite
            // 
            resources.ApplyResources(this.lblPrerequisite, "lblPrerequisite");
            this.lblPrerequisite.Name = "lblPrerequisite";
            // 
            // lblDestination
            // 
            resources.ApplyResources(this.lblDestination, "lblDestination");
            this.lblDestination.Name = "lblDestination";
            // 
            // lblProductselection
            // 
            resources.ApplyResources(this.lblProductselection, "lblProductselection");
            this.lblProductselection.Name = "lblProductselection";
            // 
            // lblLicenseAgreement
            // 
            resources.ApplyResources(this.lblLicenseAgreement, "lblLicenseAgreement");
            this.lblLicenseAgreement.Name = "lblLicenseAgreement";
            // 
            // lblWelcome
            // 
            resources.ApplyResources(this.lblWelcome, "lblWelcome");
            this.lblWelcome.Name = "lblWelcome";
            // 
            // pbQuestLogon
            // 
            this.pbQuestLogon.Image = global::Installer.Properties.Resources.Quest_Installer_Icon_192;
            resources.ApplyResources(this.pbQuestLogon, "pbQuestLogon");
            this.pbQuestLogon.Name = "pbQuestLogon";
            this.pbQuestLogon.TabStop = false;
            // 
            // pnlcopyright
            // 
            this.pnlcopyright.BackColor = System.Drawing.Color.White;
            this.pnlcopyright.Controls.Add(this.lblcopyright);
            resources.ApplyResources(this.pnlcopyright, "pnlcopyright");
            this.pnlcopyright.Name = "pnlcopyright";
            // 
            // lblcopyright
            // 
            resources.ApplyResources(this.lblcopyright, "lblcopyright");
            this.lblcopyright.BackColor = System.Drawing.Color.White;
            this.lblcopyright.ForeColor = System.Drawing.Color.DarkGray;
            this.lblcopyright.Name = "lblcopyright";
            // 
            // pnlRightMain
            // 
            this.pnlRightMain.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlRightMain, "pnlRightMain");
            this.pnlRightMain.Name = "pnlRightMain";
            // 
            // pnlNavigation
            // 
            this.pnlNavigation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlNavigation.Controls.Add(this.btnNext);
            this.pnlNavigation.Controls.Add(this.btnCancel);
            this.pnlNavigation.Controls.Add(this.btnBack);
            this.pnlNavigation.ForeColor = System.Drawing.Color.White;
            resources.ApplyResources(this.pnlNavigation, "pnlNavigation");
            this.pnlNavigation.Name = "pnlNavigation";
            // 
            // btnNext
            // 
            this.btnNext.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(this.btnNext, "btnNext");
            this.btnNext.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(151)))), ((int)(((byte)(167)))));
            this.btnNext.FlatAppearance.BorderSize = 2;
            this.btnNext.ForeColor = System.Drawing.Color.Black;
            this.btnNext.Name = "btnNext";
            this.btnNext.UseVisualStyleBackColor = false;
            this.btnNext.Click += new System.EventHandler(this.btnNext_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = System.Drawing.Color.White;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.UseVisualStyleBackColor = false;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnBack
            // 
            this.btnBack.BackColor = System.Drawing.Color.White;
            this.btnBack.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.btnBack, "btnBack");
            this.btnBack.ForeColor = System.Drawing.Color.Black;
            this.btnBack.Name = "btnBack";
            this.btnBack.UseVisualStyleBackColor = false;
            this.btnBack.Click += new System.EventHandler(this.btnBack_Click);
            // 
            // pnlTop
            // 
            this.pnlTop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pnlTop.Controls.Add(this.btnClose);
            this.pnlTop.Controls.Add(this.btnMinimize);
            this.pnlTop.Controls.Add(this.panel1);
            this.pnlTop.Controls.Add(this.lblHeader);
            this.pnlTop.Controls.Add(this.lblTitle);
            this.pnlTop.Controls.Add(this.pictureBox1);
            resources.ApplyResources(this.pnlTop, "pnlTop");
            this.pnlTop.ForeColor = System.Drawing.Color.White;
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseDown);
            this.pnlTop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseMove);
            this.pnlTop.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pnlTop_MouseUp);
            // 
            // btnClose
            // 
            this.btnClose.BackgroundImage = global::Installer.Properties.Resources.close;
            resources.ApplyResources(this.btnClose, "btnClose");
            this.btnClose.FlatAppearance.BorderSize = 0;
            this.btnClose.Name = "btnClose";
            this.btnClose.UseVisualStyleBackColor = false;
            this.btnClose.EnabledChanged += new System.EventHandler(this.btnClose_EnabledChanged);
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnMinimize
            // 
            this.btnMinimize.BackgroundImage = global::Installer.Properties.Resources.minimize;
            resources.ApplyResources(this.btnMinimize, "btnMinimize");
            this.btnMinimize.FlatAppearance.BorderSize = 0;
            this.btnMinimize.Name = "btnMinimize";
            this.btnMinimize.UseVisualStyleBackColor = false;
            this.btnMinimize.Click += new System.EventHandler(this.btnMinimize_Click);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // lblHeader
            // 
            resources.ApplyResources(this.lblHeader, "lblHeader");
            this.lblHeader.ForeColor = System.Drawing.Color.Black;
            this.lblHeader.Name = "lblHeader";
            // 
            // lblTitle
            // 
            resources.ApplyResources(this.lblTitle, "lblTitle");
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(51)))), ((int)(((byte)(51)))));
            this.lblTitle.Name = "lblTitle";
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.pictureBox1.Image = global::Installer.Properties.Resources.quest_logo_tdt_installer;
            resources.ApplyResources(this.pictureBox1, "pictureBox1");
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.TabStop = false;
            // 
            // pnlRight
            // 
            this.pnlRight.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(184)))));
            resources.ApplyResources(this.pnlRight, "pnlRight");
            this.pnlRight.Name = "pnlRight";
            // 
            // pnlLeft
            // 
            this.pnlLeft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(125)))), ((int)(((byte)(184)))));
            resources.ApplyResources(this.pnlLeft, "pnlLeft");
            this.pnlLeft.Name = "pnlLeft";
            // 
            // pnlBottom
            // 
            this.pnlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(133)))), ((int)(((byte)(194)))));
            resources.ApplyResources(this.pnlBottom, "pnlBottom");
            this.pnlBottom.Name = "pnlBottom";
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // MainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGray;
            this.Controls.Add(this.pnlLeftMain);
            this.Controls.Add(this.pnlcopyright);
            this.Controls.Add(this.pnlRightMain);
            this.Controls.Add(this.pnlNavigation);
            this.Controls.Add(this.pnlTop);
            this.Controls.Add(this.pnlRight);
            this.Controls.Add(this.pnlLeft);
            this.Controls.Add(this.pnlBottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "MainForm";
            this.Shown += new System.EventHandler(this.MainForm_Shown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.MainForm_KeyPress);
            this.pnlLeftMain.ResumeLayout(false);
            this.pnlNavigator.ResumeLayout(false);
            this.pnlNavigator.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicensing)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbFinish)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbInstallation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbPrerequisite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbDestination)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbProductselection)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLicenseagreement)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbWelcome)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestLogon)).EndInit();
            this.pnlcopyright.ResumeLayout(false);
            this.pnlcopyright.PerformLayout();
            this.pnlNavigation.ResumeLayout(false);
            this.pnlTop.ResumeLayout(false);
            this.pnlTop.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.Panel pnlBottom;
        
        private System.Windows.Forms.Panel pnlRightMain;
        private System.Windows.Forms.Label lblHeader;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Button btnMinimize;
        private System.Windows.Forms.Panel pnlLeft;
        private System.Windows.Forms.Panel pnlRight;
        private System.Windows.Forms.Panel pnlNavigation;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnBack;    
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblcopyright;
        private System.Windows.Forms.Panel pnlcopyright;
        private System.Windows.Forms.Panel pnlLeftMain;
        private System.Windows.Forms.PictureBox pbQuestLogon;
        private System.Windows.Forms.Panel pnlNavigator;
        private System.Windows.Forms.PictureBox pbWelcome;
        private System.Windows.Forms.Label lblInstallation;
        private System.Windows.Forms.Label lblFinish;
        private System.Windows.Forms.Label lblPrerequisite;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.Label lblProductselection;
        private System.Windows.Forms.Label lblLicenseAgreement;
        private System.Windows.Forms.Label lblWelcome;
        private System.Windows.Forms.PictureBox pbLicenseagreement;
        private System.Windows.Forms.PictureBox pbFinish;
        private System.Windows.Forms.PictureBox pbInstallation;
        private System.Windows.Forms.PictureBox pbPrerequisite;
        private System.Windows.Forms.PictureBox pbDestination;
        private System.Windows.Forms.PictureBox pbProductselection; 
        private System.Windows.Forms.PictureBox pbLicensing;
        private System.Windows.Forms.Label lblLicensing;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
