/*
 * Builds the license page. The constructor asks the business object for valid licenses and, when
 * none exist and the installer name matches one of three products, saves a built-in trial key. It
 * then fills the grid from KeyList and enables the Next button only when at least one key is
 * present. The Add button opens a modal AddLicense dialog and reloads the grid when the dialog
 * closes with OK.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Installer.Resources;
using Installer.BLL;

namespace Installer.UIL
{
    public partial class ProductLicensing : UserControl
    {
        Business businessObject;
        /// <summary>
        /// Set after each load to the key count plus one: 3 keys fill rows 0 to 2 and give 4.
        /// </summary>
        int NewRowIndex = 0;

        #region Constructors
        public ProductLicensing(Business BusinessObject):this()
        {
            businessObject = BusinessObject;
            // Gives focus to the format label rather than to the grid or the button.
            this.ActiveControl = lblLicenseFormat;

            // The main form keeps the wait cursor through the lookup, the optional trial-key save
            // and the grid fill, and it is reset below.
            businessObject.mainForm.Cursor = Cursors.WaitCursor;
            businessObject.GetValidLicenses();
            // Names are upper-cased so the substring test ignores case. The branches are tried in
            // order and the first match wins, and a trial key is added only when no valid license
            // was found.
            if (businessObject.InstallerDetails.Name.ToUpper().Contains("TOAD FOR IBM DB2"))
            {
                if (businessObject.KeyList.Count == 0)
                    SetupEmbeddedLicense(strings.rsTDB2ProductName, strings.rsTDB2LicenseKey, strings.rsTrialSiteMessage, strings.rsTDB2ProductVersion);
            }
            else if (businessObject.InstallerDetails.Name.ToUpper().Contains("TOAD FOR SAP"))
            {
                if (businessObject.KeyList.Count == 0)
                    SetupEmbeddedLicense(strings.rsTSAPProductName, strings.rsTSAPLicenseKey, strings.rsTrialSiteMessage, strings.rsTSAPProductVersion);
            }
            else if (businessObject.InstallerDetails.Name.ToUpper().Contains("TOAD FOR SQL SERVER"))
            {
                if (businessObject.KeyList.Count == 0)
                    SetupEmbeddedLicense(strings.rsTSQLServerProductName, strings.rsTSQLServerLicenseKey, strings.rsTrialSiteMessage, strings.rsTSQLServerProductVersion);
            }
            dgvKeys_loadkeylist();
            businessObject.mainForm.Cursor = Cursors.Default;
            // The setter is private, and this is its only assignment in the shown code.
            LicenseSaved = false;
        }
        #endregion

        #region Properties
        public bool LicenseSaved { get; private set; }
        #endregion

        public ProductLicensing()
        {
            InitializeComponent();
        }

        #region Private Helper Methods

        private void dgvKeys_loadkeylist()
        {
            // Clearing first lets Adding_Click reload the grid without duplicating rows.
            dgvKeys.Rows.Clear();

            if (businessObject.KeyList.Count>0)
            {
                foreach (Quest.Licensing.QuestKeyData item in businessObject.KeyList)
                {
                    // Values follow the designer's column order: type, key, site message, version,
                    // expiration.
                    int rowIndex = dgvKeys.Rows.Add(item.KeyType.ToString(), // Product Name
                    item.LicenseNumber, // Key
                    item.SiteMessage, // Site message
                    item.LicenseVersion, // Version
                    ExpirationDateToString(item.Expiration)); // Expiration date
                    // Each row keeps its key object in Tag, so code that reaches the public
                    // dgvKeys can get the key from a selected row.
                    dgvKeys.Rows[rowIndex].Tag = item;
                }
                NewRowIndex = businessObject.KeyList.Count + 1;
                lblAddLicense.Text = strings.rsValidLicenseMsg;
            }
            else
            {
                lblAddLicense.Text = strings.rsNoValidLicenseMsg;
            }

            // Runs on every load, including after the dialog, so Next stays disabled while the
            // list is empty.
            businessObject.mainForm.SetNextEnabled(businessObject.KeyList.Count > 0);
        }

        /// <summary>
        /// Set up the embedded license for Evaluation product.
        /// </summary>
        private void SetupEmbeddedLicense(string ProductName, string Key, string siteMessage, string ProductVersion)
        {
            Quest.Licensing.QuestKeyData newLicense = null;
            businessObject.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, "SetupEmbeddedLicense");
            businessObject.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, string.Format("the Product Name: {0}; the site message : {1}", ProductName, siteMessage));
            // Any exception from the check or the save is logged and swallowed, so the constructor
            // still goes on to fill the grid.
            try
            {
                using (Quest.Licensing.QuestKeyFactory keyFactory = new Quest.Licensing.QuestKeyFactory())
                {
                    if (businessObject.CheckLicense(keyFactory, Key, siteMessage, out newLicense))
                    {
                        // The key is saved only after CheckLicense returns true; a failed check or
                        // a false save result adds no further log line.
                        bool result = businessObject.SaveLicense(keyFactory, Key, siteMessage);
                        if (result)
                        {
                            businessObject.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("the License key : {0}/{1} was saved: {2}.", ProductName, siteMessage, result.ToString()));
                        }
                    }
                }
            }
            catch (Exception ex) { businessObject.Engine.Log(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.LogLevel.Standard, String.Format("Catched save license exception: {0}", ex.Message)); }
        }

        private void Adding_Click(object sender, EventArgs e)
        {
            AddLicense frmLicenseAdd = new AddLicense(businessObject);
            frmLicenseAdd.ShowDialog();
            // Cancelling the dialog leaves the grid and the Next button unchanged.
            if (frmLicenseAdd.DialogResult == DialogResult.OK)
            {
                dgvKeys_loadkeylist();
            }
        }

        private string ExpirationDateToString(DateTime timestamp)
        {
            // new DateTime(1,1,1) equals DateTime.MinValue and is shown as "-"; any other date
            // uses the current culture's short date format.
            if (timestamp == new DateTime(1,1,1)) return "-"; else return timestamp.ToShortDateString();
        }
        #endregion

    }

}
