/*
 * Shows a license agreement page and allows the main form's Next button only while the accept
 * checkbox is checked. The constructor that takes a Business object first chains to the
 * parameterless one, so the designer controls exist before it picks an RTF file by culture and
 * loads it from the assembly location. Agreed reads and writes that same checkbox, so setting it
 * to a new value also updates Next through CheckedChanged. Links clicked in the agreement text
 * open with Process.Start, and any failure is ignored.
 */
using System.ComponentModel;
using System.Windows.Forms;
using System;
using Installer.BLL;


namespace Installer.UIL
{
    /// <summary>
    /// User Control for License Agreement
    /// </summary> 
    public partial class LicenseAgreement : UserControl
    {

        private Business businessObj;

        /// <summary>
        ///  Controller Constructor
        /// </summary>
        /// <param name="BusinessObject"></param>
        public LicenseAgreement(Business BusinessObject)
            : this()
        {
            businessObj = BusinessObject;

            businessObj.InstallerDetails.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(InstallerDetails_PropertyChanged);
            string assemblyPath = businessObj.AssemblyLocation;

            ActiveControl = chbAccept;

            // Only EN and ZH load a file; any other culture leaves the box as the designer
            // resources set it.
            switch (businessObj.InstallerSettings.Culture)
            {
                case Business.Cultures.EN:
                    // The path is joined with no separator, so AssemblyLocation must already end
                    // with one, e.g. "C:\App\" gives "C:\App\US_STA.rtf".
                    rtbAgreement.LoadFile(string.Format(@"{0}US_STA.rtf", assemblyPath));
                    break;
                case Business.Cultures.ZH:
                    rtbAgreement.LoadFile(string.Format(@"{0}China_STA.rtf", assemblyPath));
                    // A zoom of 0.7f draws this text at 70% of normal size.
                    rtbAgreement.ZoomFactor = 0.7f;
                    break;
            }
        }

        void InstallerDetails_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {


        }

        /// <summary>
        /// Constructor
        /// </summary>
        public LicenseAgreement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Gets or sets whether license agreement has agreed
        /// </summary>
        public bool Agreed
        {
            get
            {
                return this.chbAccept.Checked;
            }

            set
            {
                this.chbAccept.Checked = value;
            }
        }

        /// <summary>
        /// Opens the link to the specified URL.
        /// </summary>
        private void llblHowTo_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {

            try
            {
                if (businessObj.InstallerDetails.Name.ToUpper().StartsWith("TOAD FOR IBM DB2"))
                {
                    System.Diagnostics.Process.Start("https://support.vendor.example/toad-for-db2/kb/185655");
                }
                else
                    System.Diagnostics.Process.Start("https://support.vendor.example/toad-for-oracle");
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // Process.Start throws Win32Exception when no program can open the URL, and only
                // that exception is caught here.
                MessageBox.Show(Resources.strings.rsAppCannotbeActivated, Resources.strings.rsInstallerTitle,
                    MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Links the clicked by the user. i.e. License Agreement, Privacy Policy.
        /// </summary>
        private void rtbAgreement_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start(e.LinkText);
            }
            catch
            {
            }
        }

        private void chbIaccept_CheckedChanged(object sender, EventArgs e)
        {
            // Next follows the checkbox both ways, so unchecking after accepting turns it off
            // again.
            businessObj.mainForm.SetNextEnabled(chbAccept.Checked);
            
        }

    }
}
