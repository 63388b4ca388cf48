namespace Installer.UIL
{
    partial class PrerequisiteChecks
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
            this.components = new System.ComponentModel.Container();
            this.lvwChecks = new System.Windows.Forms.ListView();
            this.chProduct = new System.Windows.Forms.ColumnHeader();
            this.chCheck = new System.Windows.Forms.ColumnHeader();
            this.chResult = new System.Windows.Forms.ColumnHeader();
            this.imlResults = new System.Windows.Forms.ImageList(this.components);
            this.lblResult = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvwChecks
            // 
            this.lvwChecks.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.chProduct,
            this.chCheck,
            this.chResult});
            this.lvwChecks.FullRowSelect = true;
            this.lvwChecks.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvwChecks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvwChecks.Name = "lvwChecks";
            this.lvwChecks.Size = new System.Drawing.Size(638, 320);
            this.lvwChecks.SmallImageList = this.imlResults;
            this.lvwChecks.TabIndex = 0;
            this.lvwChecks.UseCompatibleStateImageBehavior = false;
            this.lvwChecks.View = System.Windows.Forms.View.Details;
            // 
            // chProduct
            // 
            this.chProduct.Text = Installer.Resources.strings.rsProductName;
            this.chProduct.Width = 200;
            // 
            // chCheck
            // 
            this.chCheck.Text = Installer.Resources.strings.rsPrecheckReason;
            this.chCheck.Width = 330;
            // 
            // chResult
            // 
            this.chResult.Text = Installer.Resources.strings.rsProductStatus;
            this.chResult.Width = 100;
            // 
            // imlResults
            // 
            this.imlResults.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imlResults.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // lblResult
            // 
            this.lblResult.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(638, 44);
            this.lblResult.TabIndex = 1;
            // 
            // PrerequisiteChecks
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lvwChecks);
            this.Controls.Add(this.lblResult);
            this.Name = "PrerequisiteChecks";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(654, 392);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lvwChecks;
        private System.Windows.Forms.ColumnHeader chProduct;
        private System.Windows.Forms.ColumnHeader chCheck;
        private System.Windows.Forms.ColumnHeader chResult;
        private System.Windows.Forms.ImageList imlResults;
        private System.Windows.Forms.Label lblResult;
    }
}
