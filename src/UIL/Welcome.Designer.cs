using System.ComponentModel;

namespace Installer.UIL
{
    partial class Welcome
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
            this.llblHowto = new System.Windows.Forms.LinkLabel();
            this.wbWelcome = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // llblHowto
            // 
            this.llblHowto.ActiveLinkColor = System.Drawing.Color.MediumBlue;
            this.llblHowto.AutoSize = true;
            this.llblHowto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.llblHowto.LinkColor = System.Drawing.Color.Blue;
            this.llblHowto.Location = new System.Drawing.Point(8, 365);
            this.llblHowto.Name = "llblHowto";
            this.llblHowto.Size = new System.Drawing.Size(167, 15);
            this.llblHowto.TabIndex = 2;
            this.llblHowto.TabStop = true;
            this.llblHowto.Text = "How to install Toad for Oracle";
            this.llblHowto.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llblHowto_LinkClicked);
            // 
            // wbWelcome
            // 
            this.wbWelcome.Location = new System.Drawing.Point(8, 10);
            this.wbWelcome.MinimumSize = new System.Drawing.Size(20, 20);
            this.wbWelcome.Name = "wbWelcome";
            this.wbWelcome.ScrollBarsEnabled = false;
            this.wbWelcome.Size = new System.Drawing.Size(613, 345);
            this.wbWelcome.TabIndex = 3;
            // 
            // Welcome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.wbWelcome);
            this.Controls.Add(this.llblHowto);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Welcome";
            this.Size = new System.Drawing.Size(654, 390);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.LinkLabel llblHowto;
        private System.Windows.Forms.WebBrowser wbWelcome;
    }
}
