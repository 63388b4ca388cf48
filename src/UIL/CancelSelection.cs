using System;
using System.Linq;
using System.Windows.Forms;
using Installer.Resources;

namespace Installer.UIL
{
    /// <summary>
    /// Asks whether to cancel the installation. Yes closes the wizard's main window, which ends
    /// Run and quits the engine; No returns to the wizard unchanged.
    /// </summary>
    public partial class CancelSelection : ShadowedForm
    {
        public CancelSelection()
        {
            InitializeComponent();
            this.Text = strings.rsProductSelectionCancelTitle;
            lblTitle.Text = strings.rsProductSelectionCancelTitle;
            lblText.Text = strings.rsProductSelectionCancelText;
            btnYes.Text = strings.rsYes;
            btnNo.Text = strings.rsNo;
        }

        private void btnYes_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            this.Close();
            MainForm mainForm = Application.OpenForms.OfType<MainForm>().FirstOrDefault();
            if (mainForm != null)
            {
                mainForm.Close();
            }
        }

        private void btnNo_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.No;
            this.Close();
        }
    }
}
