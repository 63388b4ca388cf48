namespace Installer.UIL
{
    partial class DestinationSelection
    {
        private System.ComponentModel.IContainer components = null;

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
            this.lblRootDirectory = new System.Windows.Forms.Label();
            this.txbRootDirectory = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblFreeSpace = new System.Windows.Forms.Label();
            this.lblRequiredSpace = new System.Windows.Forms.Label();
            this.lblMessage = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblRootDirectory
            // 
            this.lblRootDirectory.Location = new System.Drawing.Point(8, 20);
            this.lblRootDirectory.Name = "lblRootDirectory";
            this.lblRootDirectory.Size = new System.Drawing.Size(638, 20);
            this.lblRootDirectory.TabIndex = 0;
            this.lblRootDirectory.Text = Installer.Resources.strings.rsProductSelectionRootDir;
            // 
            // txbRootDirectory
            // 
            this.txbRootDirectory.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txbRootDirectory.Location = new System.Drawing.Point(8, 44);
            this.txbRootDirectory.Name = "txbRootDirectory";
            this.txbRootDirectory.Size = new System.Drawing.Size(540, 20);
            this.txbRootDirectory.TabIndex = 1;
            this.txbRootDirectory.TextChanged += new System.EventHandler(this.txbRootDirectory_TextChanged);
            // 
            // btnBrowse
            // 
            this.btnBrowse.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse.Location = new System.Drawing.Point(556, 42);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(90, 24);
            this.btnBrowse.TabIndex = 2;
            this.btnBrowse.Text = "...";
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblFreeSpace
            // 
            this.lblFreeSpace.Location = new System.Drawing.Point(8, 84);
            this.lblFreeSpace.Name = "lblFreeSpace";
            this.lblFreeSpace.Size = new System.Drawing.Size(638, 20);
            this.lblFreeSpace.TabIndex = 3;
            // 
            // lblRequiredSpace
            // 
            this.lblRequiredSpace.Location = new System.Drawing.Point(8, 108);
            this.lblRequiredSpace.Name = "lblRequiredSpace";
            this.lblRequiredSpace.Size = new System.Drawing.Size(638, 20);
            this.lblRequiredSpace.TabIndex = 4;
            // 
            // lblMessage
            // 
            this.lblMessage.ForeColor = System.Drawing.Color.Firebrick;
            this.lblMessage.Location = new System.Drawing.Point(8, 140);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(638, 80);
            this.lblMessage.TabIndex = 5;
            // 
            // DestinationSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.lblRequiredSpace);
            this.Controls.Add(this.lblFreeSpace);
            this.Controls.Add(this.btnBrowse);
            this.Controls.Add(this.txbRootDirectory);
            this.Controls.Add(this.lblRootDirectory);
            this.Name = "DestinationSelection";
            this.Size = new System.Drawing.Size(654, 392);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRootDirectory;
        private System.Windows.Forms.TextBox txbRootDirectory;
        private System.Windows.Forms.Button btnBrowse;
        private System.Windows.Forms.Label lblFreeSpace;
        private System.Windows.Forms.Label lblRequiredSpace;
        private System.Windows.Forms.Label lblMessage;
    }
}
