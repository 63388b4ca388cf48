namespace Installer.UIL
{
    partial class FinishError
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
            this.lblSummary = new System.Windows.Forms.Label();
            this.txbSummary = new System.Windows.Forms.TextBox();
            this.lblReason = new System.Windows.Forms.Label();
            this.lblSolution = new System.Windows.Forms.Label();
            this.txbReason = new System.Windows.Forms.TextBox();
            this.txbSolution = new System.Windows.Forms.TextBox();
            this.lkbMoreinfo = new System.Windows.Forms.LinkLabel();
            this.rtbMoreinfo = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // lblSummary
            // 
            this.lblSummary.AutoSize = true;
            this.lblSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSummary.Location = new System.Drawing.Point(70, 10);
            this.lblSummary.Name = "lblSummary";
            this.lblSummary.Size = new System.Drawing.Size(258, 25);
            this.lblSummary.TabIndex = 0;
            this.lblSummary.Text = "Oops... Something Wrong";
            // 
            // txbSummary
            // 
            this.txbSummary.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txbSummary.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbSummary.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbSummary.Location = new System.Drawing.Point(74, 40);
            this.txbSummary.Multiline = true;
            this.txbSummary.Name = "txbSummary";
            this.txbSummary.Size = new System.Drawing.Size(560, 33);
            this.txbSummary.TabIndex = 1;
            // 
            // lblReason
            // 
            this.lblReason.AutoSize = true;
            this.lblReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReason.Location = new System.Drawing.Point(71, 76);
            this.lblReason.Name = "lblReason";
            this.lblReason.Size = new System.Drawing.Size(168, 20);
            this.lblReason.TabIndex = 2;
            this.lblReason.Text = "How this will affect you";
            // 
            // lblSolution
            // 
            this.lblSolution.AutoSize = true;
            this.lblSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSolution.Location = new System.Drawing.Point(71, 162);
            this.lblSolution.Name = "lblSolution";
            this.lblSolution.Size = new System.Drawing.Size(185, 20);
            this.lblSolution.TabIndex = 3;
            this.lblSolution.Text = "What you can do about it";
            // 
            // txbReason
            // 
            this.txbReason.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txbReason.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbReason.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbReason.Location = new System.Drawing.Point(74, 101);
            this.txbReason.Multiline = true;
            this.txbReason.Name = "txbReason";
            this.txbReason.Size = new System.Drawing.Size(560, 60);
            this.txbReason.TabIndex = 5;
            // 
            // txbSolution
            // 
            this.txbSolution.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(238)))), ((int)(((byte)(238)))));
            this.txbSolution.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txbSolution.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txbSolution.Location = new System.Drawing.Point(74, 185);
            this.txbSolution.Multiline = true;
            this.txbSolution.Name = "txbSolution";
            this.txbSolution.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txbSolution.Size = new System.Drawing.Size(560, 102);
            this.txbSolution.TabIndex = 6;
            // 
            // lkbMoreinfo
            // 
            this.lkbMoreinfo.AutoSize = true;
            this.lkbMoreinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lkbMoreinfo.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lkbMoreinfo.Location = new System.Drawing.Point(70, 294);
            this.lkbMoreinfo.Name = "lkbMoreinfo";
            this.lkbMoreinfo.Size = new System.Drawing.Size(185, 20);
            this.lkbMoreinfo.TabIndex = 7;
            this.lkbMoreinfo.TabStop = true;
            this.lkbMoreinfo.Text = "More information here";
            this.lkbMoreinfo.Click += new System.EventHandler(this.lkbMoreinfo_Click);
            // 
            // rtbMoreinfo
            // 
            this.rtbMoreinfo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtbMoreinfo.Location = new System.Drawing.Point(74, 317);
            this.rtbMoreinfo.Name = "rtbMoreinfo";
            this.rtbMoreinfo.Size = new System.Drawing.Size(560, 72);
            this.rtbMoreinfo.TabIndex = 8;
            this.rtbMoreinfo.Text = "";
            this.rtbMoreinfo.Visible = false;
            this.rtbMoreinfo.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.rtbMoreinfo_LinkClicked);
            // 
            // FinishError
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.rtbMoreinfo);
            this.Controls.Add(this.lkbMoreinfo);
            this.Controls.Add(this.txbSolution);
            this.Controls.Add(this.txbReason);
            this.Controls.Add(this.lblSolution);
            this.Controls.Add(this.lblReason);
            this.Controls.Add(this.txbSummary);
            this.Controls.Add(this.lblSummary);
            this.Name = "FinishError";
            this.Size = new System.Drawing.Size(654, 392);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Installer.BLL.Business businessObject;
        private System.Windows.Forms.Label lblSummary;
        private System.Windows.Forms.TextBox txbSummary;
        private System.Windows.Forms.Label lblReason;
        private System.Windows.Forms.Label lblSolution;
        private System.Windows.Forms.TextBox txbReason;
        private System.Windows.Forms.TextBox txbSolution;
        private System.Windows.Forms.LinkLabel lkbMoreinfo;
        private System.Windows.Forms.RichTextBox rtbMoreinfo;

    }
}
