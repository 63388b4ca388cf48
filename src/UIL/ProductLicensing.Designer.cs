#pragma warning disable 1591

namespace Installer.UIL
{
    partial class ProductLicensing
    {
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProductLicensing));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvKeys = new System.Windows.Forms.DataGridView();
            this.Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clLicense = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clSiteMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Version = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.clExpiration = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lblLicenseFormat = new System.Windows.Forms.Label();
            this.Adding = new System.Windows.Forms.Button();
            this.lblAddLicense = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeys)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvKeys
            // 
            this.dgvKeys.AllowUserToAddRows = false;
            this.dgvKeys.AllowUserToDeleteRows = false;
            this.dgvKeys.AllowUserToResizeColumns = false;
            this.dgvKeys.AllowUserToResizeRows = false;
            this.dgvKeys.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvKeys.BackgroundColor = System.Drawing.Color.White;
            this.dgvKeys.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvKeys.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.None;
            this.dgvKeys.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.None;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKeys.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKeys.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKeys.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Type,
            this.clLicense,
            this.clSiteMessage,
            this.Version,
            this.clExpiration});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(204,229,241);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKeys.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKeys.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvKeys.EnableHeadersVisualStyles = false;
            this.dgvKeys.GridColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.dgvKeys, "dgvKeys");
            this.dgvKeys.MultiSelect = false;
            this.dgvKeys.Name = "dgvKeys";
            this.dgvKeys.RowHeadersVisible = false;
            this.dgvKeys.RowTemplate.DefaultCellStyle.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dgvKeys.RowTemplate.DefaultCellStyle.ForeColor = System.Drawing.Color.FromArgb(102,102,102);
            this.dgvKeys.RowTemplate.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.FromArgb(204,229,241);
            this.dgvKeys.RowTemplate.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(102,102,102);
            this.dgvKeys.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            // 
            // Type
            // 
            this.Type.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.Type.FillWeight = 80F;
            resources.ApplyResources(this.Type, "Type");
            this.Type.Name = "Type";
            this.Type.ReadOnly = true;
            this.Type.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clLicense
            // 
            this.clLicense.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clLicense.DataPropertyName = "LicenseKey";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clLicense.DefaultCellStyle = dataGridViewCellStyle3;
            this.clLicense.FillWeight = 215F;
            resources.ApplyResources(this.clLicense, "clLicense");
            this.clLicense.Name = "clLicense";
            this.clLicense.ReadOnly = true;
            this.clLicense.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clSiteMessage
            // 
            this.clSiteMessage.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clSiteMessage.DataPropertyName = "SiteMessage";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            this.clSiteMessage.DefaultCellStyle = dataGridViewCellStyle4;
            this.clSiteMessage.FillWeight = 165F;
            resources.ApplyResources(this.clSiteMessage, "clSiteMessage");
            this.clSiteMessage.Name = "clSiteMessage";
            this.clSiteMessage.ReadOnly = true;
            this.clSiteMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Version
            // 
            this.Version.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Version.DefaultCellStyle = dataGridViewCellStyle5;
            this.Version.FillWeight = 60F;
            resources.ApplyResources(this.Version, "Version");
            this.Version.Name = "Version";
            this.Version.ReadOnly = true;
            this.Version.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // clExpiration
            // 
            this.clExpiration.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.clExpiration.DataPropertyName = "Expiration";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.Color.FromArgb(51,51,51);
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.clExpiration.DefaultCellStyle = dataGridViewCellStyle6;
            resources.ApplyResources(this.clExpiration, "clExpiration");
            this.clExpiration.Name = "clExpiration";
            this.clExpiration.ReadOnly = true;
            this.clExpiration.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // lblLicenseFormat
            // 
            resources.ApplyResources(this.lblLicenseFormat, "lblLicenseFormat");
            this.lblLicenseFormat.Name = "lblLicenseFormat";
            // 
            // Adding
            // 
            this.Adding.FlatAppearance.BorderColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(this.Adding, "Adding");
            this.Adding.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Adding.Name = "Adding";
            this.Adding.UseVisualStyleBackColor = true;
            this.Adding.Click += new System.EventHandler(this.Adding_Click);
            // 
            // lblAddLicense
            // 
            resources.ApplyResources(this.lblAddLicense, "lblAddLicense");
            this.lblAddLicense.Name = "lblAddLicense";
            this.lblAddLicense.UseCompatibleTextRendering = true;
            // 
            // ProductLicensing
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.lblAddLicense);
            this.Controls.Add(this.Adding);
            this.Controls.Add(this.lblLicenseFormat);
            this.Controls.Add(this.dgvKeys);
            this.Name = "ProductLicensing";
            ((System.ComponentModel.ISupportInitialize)(this.dgvKeys)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
        public System.Windows.Forms.DataGridView dgvKeys;
        private System.Windows.Forms.Label lblLicenseFormat;
        private System.Windows.Forms.DataGridViewTextBoxColumn Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn clLicense;
        private System.Windows.Forms.DataGridViewTextBoxColumn clSiteMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Version;
        private System.Windows.Forms.DataGridViewTextBoxColumn clExpiration;
        private System.Windows.Forms.Button Adding;
        private System.Windows.Forms.Label lblAddLicense;
    }
}

#pragma warning restore 1591
