/*
 * Shows installation progress: when given a business object, the constructor loads a promo page
 * into the embedded browser, and the public setters update the status label, the total-progress
 * label and two progress bars. Each setter may be called from a non-UI thread, so it checks
 * InvokeRequired and, if needed, re-calls itself through Invoke. Invoke blocks the caller until
 * the UI thread has run that call, which then sees InvokeRequired false and writes the control.
 * Only one bar is shown at a time: the progress setter that ran last shows its own bar and hides
 * the other.
 */
using System;
using System.Windows.Forms;
using Installer.Resources;
using Installer.BLL;

namespace Installer.UIL
{
    public partial class ProductInstallation : UserControl
    {
        Business businessObject;

        #region Constructors
        /// <summary>
        /// Chains to the parameterless constructor, so the designer controls exist before they are
        /// touched here; with a null business object the control stays as the designer left it.
        /// </summary>
        public ProductInstallation(Business BusinessObject):this()
        {
            businessObject = BusinessObject;
            if (businessObject != null)
            {
                webInstallation.Visible = true;
                webInstallation.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(webInstallation_DocumentCompleted);
                // The page name joins the location, the architecture's enum name and the culture
                // with no separator added. Location L, architecture A and culture C give
                // "LInstaller_A_C_Promo.html", so L must already end with a path separator.
                Uri url = new Uri(string.Format("{0}Installer_{1}_{2}_Promo.html", businessObject.AssemblyLocation, businessObject.InstallerDetails.Architecture.ToString(), businessObject.InstallerSettings.Culture));
                // This wait cursor is put back to the default in webInstallation_DocumentCompleted
                // once the page has loaded.
                Cursor.Current = Cursors.WaitCursor;
                webInstallation.Url = url;
                // The engine plans as soon as Business has made this page and calls the setters
                // from its own thread. With the handle made here, on the UI thread, InvokeRequired
                // sends them to it; Mono answers false for a control that has no handle yet.
                CreateHandle();
            }
        }
        #endregion

        public ProductInstallation()
        {
            InitializeComponent();
        }

        public void SetStatusText(string Text)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => SetStatusText(Text)));
            else
                lblStatus.Text = Text;
        }

        public void ShowRestorePointText()
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowRestorePointText()));
            else
                lblStatus.Text = strings.rsCreatingRestorePoint;
        }

        /// <summary>
        /// The product counts are passed along on the Invoke path but not displayed; only the
        /// package id reaches the status label.
        /// </summary>
        public void ShowExecutePackageComplete(string PackageId, int currentProduct, int selectedProducts)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowExecutePackageComplete(PackageId, currentProduct, selectedProducts)));
            else
                lblStatus.Text = string.Format(strings.rsProductInstallationDone, PackageId);
        }

        public void ShowExecutePackageBegin(string PackageId, int CurrentProduct, int SelectedProducts)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowExecutePackageBegin(PackageId,CurrentProduct,SelectedProducts)));
            else
            {
                lblStatus.Text = string.Format(strings.rsProductInstallationInstallingXofY, PackageId);
                lblTotalProgress.Text = string.Format(strings.rsProductInstallationTotalProgress, CurrentProduct, SelectedProducts);
            }
        }

        /// <summary>
        /// Download begin and complete write the same total-download text, so the total line shows
        /// "current of selected" at each step while the status line changes.
        /// </summary>
        public void ShowCacheAcquireComplete(string PayloadId, int CurrentProduct, int SelectedProducts)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowCacheAcquireComplete(PayloadId, CurrentProduct, SelectedProducts)));
            else
            {
                lblStatus.Text = string.Format(strings.rsProductInstallationDownloadComplete, PayloadId);
                lblTotalProgress.Text = string.Format(strings.rsProductInstallationTotalDownloadProgress, CurrentProduct, SelectedProducts);
            }
        }

        public void ShowCacheAcquireBegin(string PayloadId, int CurrentProduct, int SelectedProducts)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowCacheAcquireBegin(PayloadId, CurrentProduct, SelectedProducts)));
            else
            {
                lblStatus.Text = string.Format(strings.rsProductInstallationDownloadingXofY, PayloadId);
                lblTotalProgress.Text = string.Format(strings.rsProductInstallationTotalDownloadProgress, CurrentProduct, SelectedProducts);
            }
        }

        public void ShowApplyComplete()
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowApplyComplete()));
            else
                lblStatus.Text = strings.rsFinished;
        }

        /// <summary>
        /// On the UI thread this does nothing, so a call only costs a round trip through Invoke.
        /// </summary>
        public void SetProductName(string name)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => this.SetProductName(name)));
            else
            {
            }
        }

        public void SetInstallProgress(string progress)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => this.SetInstallProgress(progress)));
            else
                lblTotalProgress.Text = progress;
        }

        /// <summary>
        /// Only the first call of a download phase swaps the bars; later calls just move the value.
        /// ProgressBar.Value throws ArgumentOutOfRangeException when the percentage is outside the
        /// bar's Minimum..Maximum range.
        /// </summary>
        public void SetOverallAquireProgress(int OverallPercentage)
        {
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => SetOverallAquireProgress(OverallPercentage)));
            else
            {
                if (!pbrOverallAquire.Visible)
                {
                    pbrOverallAquire.Visible = true;
                    pbrOverallExecute.Visible = false;
                }
                pbrOverallAquire.Value = OverallPercentage;
            }
        }

        /// <summary>
        /// True if bundle has any install packages, else false
        /// </summary>
        public void ShowProduct(bool show)
        {
            // Hides or shows only the total-progress line; the status label and bars are left as
            // they are.
            if (this.InvokeRequired)
                this.Invoke((MethodInvoker)(() => ShowProduct(show)));
            else
                lblTotalProgress.Visible = show;
        }

        public void SetOverallExecuteProgress(int OverallPercentage)
        {
            if (pbrOverallExecute.InvokeRequired)
                this.Invoke((MethodInvoker)(() => this.SetOverallExecuteProgress(OverallPercentage)));
            else
            {
                // Works like SetOverallAquireProgress: the first execute update hides the download
                // bar, and the same range rule applies to Value.
                if (!pbrOverallExecute.Visible)
                {
                    pbrOverallExecute.Visible = true;
                    pbrOverallAquire.Visible = false;
                }
                pbrOverallExecute.Value = OverallPercentage;
            }
        }

        private void webInstallation_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Cursor.Current = Cursors.Default;
        }

    }
}
