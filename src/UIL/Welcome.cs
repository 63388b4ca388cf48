/*
 * Shows the installer's introduction page in an embedded browser and, for two product-name
 * prefixes, a help link that opens a web page in the default browser. The Business object supplies
 * the page location, architecture, culture and product name; the parameterless constructor only
 * builds the controls. A wait cursor set before navigation is reset when the document finishes
 * loading.
 */
namespace Installer.UIL
{
    using Installer.BLL;
    using Installer.Resources;
    using System;
    using System.Diagnostics;
    using System.Windows.Forms;

    public partial class Welcome : UserControl
    {
        #region private members

        Business businessObj;

        #endregion

        #region CTOR

        public Welcome()
        {
            this.InitializeComponent();
        }

        public Welcome(Business BusinessObj) : this() 
        {
            this.businessObj = BusinessObj;
            ActiveControl = this.wbWelcome;

            this.wbWelcome.DocumentCompleted += WbWelcome_DocumentCompleted;

            // Same naming scheme as the uninstall promo page, ending in _InstallerIntro.html; the
            // Uri constructor throws if the result is not an absolute URI.
            string urlPage = string.Format("{0}Installer_{1}_{2}_InstallerIntro.html", this.businessObj.AssemblyLocation, this.businessObj.InstallerDetails.Architecture.ToString(), businessObj.InstallerSettings.Culture);
            Uri url = new Uri(urlPage);
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            this.wbWelcome.Url = url;

            // Upper-casing makes the prefix test ignore case; a name matching neither prefix hides
            // the link.
            if (businessObj.InstallerDetails.Name.ToUpper().StartsWith("TOAD FOR ORACLE"))
            {
                llblHowto.Visible = true;
                llblHowto.Text = strings.rsHowtoInstallToadforOracle;
            }
            else if (businessObj.InstallerDetails.Name.ToUpper().StartsWith("TOAD FOR IBM DB2"))
            {
                llblHowto.Visible = true;
                llblHowto.Text = strings.rsHowtofindandinstallToadforDB2client;
            }
            else
            {
                llblHowto.Visible = false;
            }
        }

        #endregion

        #region Events

        private void WbWelcome_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            System.Windows.Forms.Cursor.Current = Cursors.Default;
        }

        private void llblHowto_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Only the second prefix is tested here; every other name gets the else page, which
            // serves the first prefix because the link is hidden for all other names.
            try
            {
                // Launch the link with default browser
                if (businessObj.InstallerDetails.Name.ToUpper().StartsWith("TOAD FOR IBM DB2"))
                {
                    Process.Start("https://support.vendor.example/toad-for-db2/kb/185655");
                }
                else
                {
                    Process.Start("https://support.vendor.example/toad-for-oracle");
                }
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Process.Start throws Win32Exception when no program can open the address, and
                // the user gets a message box instead of an unhandled exception.
                MessageBox.Show(strings.rsAppCannotbeActivated, strings.rsInstallerTitle, MessageBoxButtons.OK);
            }
        }

        #endregion
    }
}
