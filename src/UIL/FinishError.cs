using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Installer.BLL;
using System;

namespace Installer.UIL
{
    /// <summary>
    /// Handles the User Interface for the failed finish
    /// </summary> 
    public partial class FinishError : UserControl
    {
        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public FinishError()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Constructor of FinishError
        /// </summary>
        /// <param name="BusinessObj">Business Object</param>
        public FinishError(Business BusinessObj)
            : this()
        {
            // businessObject must be set before the two calls below, because both read it. The
            // this() call has already created the controls they fill.
            businessObject = BusinessObj;
            ActiveControl = lblSummary;
            PrepareErrorUI();
            CatchAllEventErrors();
        }

        #endregion

        /// <summary>
        /// Prepares UI for the Error
        /// </summary>
        private void PrepareErrorUI()
        {
            // Set properties for Summary
            lblSummary.Visible = true;
            txbSummary.Visible = true;

            // Set properties for Reason
            lblReason.Visible = true;
            txbReason.Visible = true;

            // Set properties for Solution
            lblSolution.Visible = true;
            txbSolution.Visible = true;

            //Error image
            businessObject.mainForm.SetErrorImage(Properties.Resources.status_error_50x50);

            //Set properties for moreinfo
            lkbMoreinfo.Visible = true;
            // On this page Next is enabled unconditionally, whatever errors were found.
            businessObject.mainForm.SetNextEnabled(true);
        }

        /// <summary>
        /// Catches all event errors (include non-error events).
        /// </summary>
        private void CatchAllEventErrors()
        {

            Error err = new Error(businessObject);
            // The error texts below are read only after CatchAllEventErrorsOnFinal has run on this
            // instance.
            err.CatchAllEventErrorsOnFinal();

            // Set message properties for text boxes
            txbSummary.Text += err.ErrorSummary;
            // The designer gives these boxes no text, so += starts from empty.
            txbReason.Text += err.ErrorReason;
            txbSolution.Text += err.ErrorSolution;
            //Get more information
            rtbMoreinfo.Text = err.MoreInformation;
            rtbMoreinfo.Text += "\n" + Resources.strings.rsErrorContactSupport;
            rtbMoreinfo.Text += "\nhttps://support.vendor.example/\n";
            rtbMoreinfo.Text += "\n" + Resources.strings.rsErrorInstallationLog;
            rtbMoreinfo.Text += "\n\"file://" + GetBundleLogName() + "\"";
            rtbMoreinfo.Text += "\n\n";

        }

        private string GetBundleLogName()
        {
            // Burn expands the WixBundleLog variable to the path of this bundle's log file.
            return businessObject.Engine.FormatString(@"[WixBundleLog]");
        }

        private void rtbMoreinfo_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                // The link text goes straight to the shell. Any failure, such as a log file that
                // no longer exists, is ignored silently.
                System.Diagnostics.Process.Start(e.LinkText);
            }
            catch
            {
            }
        }

        private void rtbSolution_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("IExplore.exe", e.LinkText);
            }
            catch
            {
            }
        }

        private void lkbMoreinfo_Click(object sender, EventArgs e)
        {
            // rtbMoreinfo starts hidden in the designer and only appears through this link.
            this.rtbMoreinfo.Visible = true;
            this.rtbMoreinfo.ReadOnly = false;
        }

    }

}
