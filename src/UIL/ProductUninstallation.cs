/*
 * Shows uninstall progress beside a promotional HTML page. The constructor loads that page and
 * forces the control's handle, and the engine then pushes status through the public setters. Each
 * setter that checks InvokeRequired re-enters itself through Invoke, so label and progress bar
 * changes run on the UI thread while the calling thread waits. Status lines come from localized
 * format strings filled with the package id, counts or name.
 */
namespace Installer.UIL
{
    using Installer.BLL;
    using Installer.Resources;
    using System;
    using System.Windows.Forms;

    public partial class ProductUninstallation : UserControl
    {
        private Business businessObject;

        public ProductUninstallation(Business BusinessObject)
        {
            this.InitializeComponent();
            // Clears the designer's placeholder text so nothing shows until the first status
            // arrives.
            lblStatus.Text = "";
            this.businessObject = BusinessObject;

            // AssemblyLocation is joined straight to the file name, so it must end with a
            // separator and form an absolute URI, or new Uri throws UriFormatException; with
            // architecture printing as X64 and culture en-US the file is
            // Installer_X64_en-US_PromoUninstall.html.
            string urlPage = string.Format("{0}Installer_{1}_{2}_PromoUninstall.html", this.businessObject.AssemblyLocation, this.businessObject.InstallerDetails.Architecture.ToString(), this.businessObject.InstallerSettings.Culture);
            Uri url = new Uri(urlPage);
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.webUninstallation.Url = url;
            // The engine plans as soon as Business has made this page and calls the setters
            // from its own thread. With the handle made here, on the UI thread, InvokeRequired
            // sends them to it; Mono answers false for a control that has no handle yet.
            CreateHandle();
        }

        public void SetStatusText(string Text)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetStatusText(Text))); return; }
        }

        public void ShowExecutePackageComplete(string PackageId, int currentProduct, int selectedProducts)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => ShowExecutePackageComplete(PackageId, currentProduct, selectedProducts))); return; }
            lblStatus.Text = string.Format(strings.rsProductUninstallationDone, PackageId);
        }

        public void ShowExecutePackageBegin(string PackageId, int CurrentProduct, int SelectedProducts)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => ShowExecutePackageBegin(PackageId, CurrentProduct, SelectedProducts))); return; }
            lblStatus.Text = string.Format(strings.rsProductUninstallationInstallingXofY, PackageId);
            // The counter shows the position in the selection, for example 2 and 3 when
            // CurrentProduct is 2 of SelectedProducts 3, laid out by the resource format.
            lblTotalProgress.Text = string.Format(strings.rsProductRemovalTotalProgress, CurrentProduct, SelectedProducts);
        }

        public void ShowApplyComplete()
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => ShowApplyComplete())); return; }
            lblStatus.Text = strings.rsFinished;
        }

        public void ShowRestorePointText()
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => ShowRestorePointText())); return; }
            lblStatus.Text = strings.rsCreatingRestorePoint;
        }

        public void SetProductName(string name)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetProductName(name))); return; }
            lblStatus.Text = string.Format(strings.rsProduct, name);
        }

        public void SetUninstallProgress(string progress)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetUninstallProgress(progress))); return; }
            lblTotalProgress.Text = progress;
        }

        public void SetStepText(string Text)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetStepText(Text))); return; }
            lblStatus.Text = Text;
        }

        public void SetPayloadExecuteProgress(int ProgressPercentage)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetPayloadExecuteProgress(ProgressPercentage))); return; }
        }

        public void SetOverallExecuteProgress(int OverallPercentage)
        {
            if (this.InvokeRequired) { this.Invoke(new MethodInvoker(() => SetOverallExecuteProgress(OverallPercentage))); return; }
            // ProgressBar throws ArgumentOutOfRangeException for a value outside Minimum to
            // Maximum, which the designer leaves at the defaults 0 and 100.
            pbrOverallExecute.Value = OverallPercentage;
        }

        public void SetOverallExecuteProgressFastTo100()
        {
            // Fills the bar by overshooting: Maximum 100 becomes 101, Value is set to 101, and
            // lowering Maximum back to 100 clamps Value to 100, so the bar's last change is a
            // decrease to full.
            pbrOverallExecute.Maximum = pbrOverallExecute.Maximum + 1;
            pbrOverallExecute.Value = pbrOverallExecute.Maximum;
            pbrOverallExecute.Maximum = pbrOverallExecute.Maximum - 1;
        }
    }
}
