namespace Installer.UIL
{
    partial class ProductSelection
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
            this.dgvProducts = new System.Windows.Forms.DataGridView();
            this.clSelect = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.clName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clVersion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clConflict = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblInfo = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvProducts
            // 
            this.dgvProducts.AllowUserToAddRows = false;
            this.dgvProducts.AllowUserToDeleteRows = false;
            this.dgvProducts.AllowUserToResizeRows = false;
            this.dgvProducts.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvProducts.BackgroundColor = System.Drawing.Color.White;
            this.dgvProducts.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clSelect,
            this.clName,
            this.clVersion,
            this.clStatus,
            this.clConflict});
            this.dgvProducts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProducts.MultiSelect = false;
            this.dgvProducts.Name = "dgvProducts";
            this.dgvProducts.RowHeadersVisible = false;
            this.dgvProducts.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvProducts.Size = new System.Drawing.Size(638, 330);
            this.dgvProducts.TabIndex = 0;
            this.dgvProducts.CurrentCellDirtyStateChanged += new System.EventHandler(this.dgvProducts_CurrentCellDirtyStateChanged);
            // 
            // clSelect
            // 
            this.clSelect.FillWeight = 12F;
            this.clSelect.HeaderText = Installer.Resources.strings.rsProductSelect;
            this.clSelect.Name = "clSelect";
            // 
            // clName
            // 
            this.clName.FillWeight = 40F;
            this.clName.HeaderText = Installer.Resources.strings.rsProductName;
            this.clName.Name = "clName";
            this.clName.ReadOnly = true;
            // 
            // clVersion
            // 
            this.clVersion.FillWeight = 16F;
            this.clVersion.HeaderText = Installer.Resources.strings.rsProductVersion;
            this.clVersion.Name = "clVersion";
            this.clVersion.ReadOnly = true;
            // 
            // clStatus
            // 
            this.clStatus.FillWeight = 16F;
            this.clStatus.HeaderText = Installer.Resources.strings.rsProductStatus;
            this.clStatus.Name = "clStatus";
            this.clStatus.ReadOnly = true;
            // 
            // clConflict
            // 
            this.clConflict.FillWeight = 30F;
            this.clConflict.HeaderText = Installer.Resources.strings.rsConflict;
            this.clConflict.Name = "clConflict";
            this.clConflict.ReadOnly = true;
            // 
            // lblInfo
            // 
            this.lblInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblInfo.Name = "lblInfo";
            this.lblInfo.Size = new System.Drawing.Size(638, 34);
            this.lblInfo.TabIndex = 1;
            // 
            // ProductSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.dgvProducts);
            this.Controls.Add(this.lblInfo);
            this.Name = "ProductSelection";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(654, 392);
            ((System.ComponentModel.ISupportInitialize)(this.dgvProducts)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvProducts;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clSelect;
        private System.Windows.Forms.DataGridViewTextBoxColumn clName;
        private System.Windows.Forms.DataGridViewTextBoxColumn clVersion;
        private System.Windows.Forms.DataGridViewTextBoxColumn clStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn clConflict;
        private System.Windows.Forms.Label lblInfo;
    }
}
