/*
 * A borderless Windows Forms dialog that collects a license key and a site message, checks them
 * through the Business object and saves them when the check passes. The OK button, which is also
 * the form's accept button, runs AddNewLicenseKey, which validates first and saves only on
 * success. ValidateLicenseEntry stores the trimmed inputs in the license and sitemessage fields,
 * and SaveLicense later reads those fields, so validation must come before saving. Failures put a
 * message in txbWarningMsg and clear both inputs. Use the constructor that takes a Business
 * object, because the parameterless one leaves businessObject null and every check relies on it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Installer.BLL;
using Installer.Resources;
using Quest.Licensing;
using System.Text.RegularExpressions;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Installer
{
	public partial class AddLicense : Form
	{
		/// <summary>
		/// Filled by ValidateLicenseEntry with the trimmed text box values; SaveLicense reads
		/// these, not the text boxes, so they hold whatever the last validation stored.
		/// </summary>
		string license = string.Empty;
		string sitemessage = string.Empty;
		private Business businessObject;
		
        public AddLicense()
		{
			InitializeComponent();
            Color color;
            // A pure white caption text color is swapped for black; any other ActiveCaptionText
            // color is applied as it is to the buttons, inputs and labels.
            if (IsWhiteColor(SystemColors.ActiveCaptionText))
                color = Color.Black;
            else
                color = SystemColors.ActiveCaptionText;
            this.btnCancel.ForeColor = color;
            this.btnOK.ForeColor = color;
            this.txbLicense.ForeColor = color;
            this.txbSiteMsg.ForeColor = color;
            this.lblSiteMsg.ForeColor = color;
            this.lblLicense.ForeColor = color; 
		}
        public AddLicense(Business BusinessObject)
            : this()
        {
            businessObject = BusinessObject;
        }

        /// <summary>
        /// Compares only the red, green and blue channels, so a white with any alpha value also
        /// counts as white.
        /// </summary>
        private bool IsWhiteColor(Color activeCaptionText)
        {
            if (activeCaptionText.R == 255
                && activeCaptionText.G == 255
                && activeCaptionText.B == 255)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// With more than one suite flavor, any key passes. With a single Commercial flavor, a
        /// trial key is rejected; with a single Trial flavor, a non-trial key is rejected. An empty
        /// list passes. Each rejection shows its message and clears both inputs.
        /// </summary>
        private bool KeySuiteFlavorsMatch(bool trialkey)
        {
            List<string> list = businessObject.GetSuiteFlavor();
            if (list.Count > 1)
            {
                return true;
            }
            if ((list.Contains(Business.SuiteFlavor.Commercial.ToString())) & trialkey)
            {
                ShowValidationError(true, strings.reTrialKeyMismatch);
                return false;
            }
            if ((list.Contains(Business.SuiteFlavor.Trial.ToString())) && !trialkey)
            {
                ShowValidationError(true, strings.rsCommercialKeyMismatch);
                return false;
            }

            return true;
        }

		private void btnOK_Click(object sender, EventArgs e)
		{
			AddNewLicenseKey();
		}
		
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.Close();
        }

        /// <summary>
        /// Adds a new license key.
        /// </summary>
        private void AddNewLicenseKey()
        {
            if (ValidateLicenseEntry())
            {
                SaveLicense();
                this.Close();
                this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Any exception is caught here and only recolors the warning label and clears the inputs.
        /// It does not reach AddNewLicenseKey, which goes on to close the dialog with OK.
        /// </summary>
        private void SaveLicense()
        {
            try
            {
                QuestKeyFactory factory = new QuestKeyFactory();
                businessObject.SaveLicense(factory,license,sitemessage);
            }
            catch (Exception)
            {
                txbWarningMsg.ForeColor = Color.FromArgb(0, 56, 118);
                txbLicense.Text = String.Empty;
                txbSiteMsg.Text = String.Empty;
            }
        }

        /// <summary>
        /// Validates license and site message field
        /// Validates If legacy key
        /// </summary>
        /// <returns>false, if license or sitemsg is empty or exception ,
        /// true, if license and sitemessage is valid.
        /// </returns>
        private bool ValidateLicenseEntry()
        {
            // Both values are trimmed and stored before any check runs, so the fields are updated
            // even when validation fails.
            object temp1 = txbLicense.Text.Trim();
            if (temp1 != null)
                license = temp1.ToString().Trim();

            object temp2 = txbSiteMsg.Text.Trim();
            if (temp2 != null)
                sitemessage = temp2.ToString().Trim();

            // Both entries are required; if either is empty, only the required-marker colors
            // change and the method returns false.
            if (license.Length > 0 && sitemessage.Length > 0)
            {
                try
                {
                    QuestKeyData data;
                    // This factory is disposed when the check ends; SaveLicense creates its own.
                    using (QuestKeyFactory factory = new QuestKeyFactory())
                    {
                        if (businessObject.CheckLicense(factory,license,sitemessage,out data))
                        {
                            // A key that passes CheckLicense can still fail here on a suite-flavor
                            // mismatch, and then falls through to return false.
                            if (KeySuiteFlavorsMatch(data.Trial))
                            {
                                return true;
                            }
                        }
                        else
                        {
                            // Each known status has its own message; any status not listed falls
                            // back to the invalid-key message.
                            switch (data.Status) 
			                { 
				                case LicenseStatus.TooManyTrialKeys:
			                        ShowValidationError(true, strings.rsTooManyTrialkeys);
					                break; 
				                case LicenseStatus.Expired:
			                        ShowValidationError(true, strings.rsLicenseExpired);
					                break; 
				                case LicenseStatus.KeyInvalid:
			                        ShowValidationError(true, strings.rsLicenseKeyInvalid);
					                break; 
				                case LicenseStatus.Invalid:
			                        ShowValidationError(true, strings.rsInvalidInput);
                                    break;
                                case LicenseStatus.InvalidInstallationDate:
                                    ShowValidationError(true, strings.rsInvalidInstallDate);
                                    break;
				                default: 
			                        ShowValidationError(true, strings.rsLicenseKeyInvalid);
					                break; 
			                }
                            // The legacy test runs after the status message is shown. It can
                            // replace that message with product-specific upgrade text, and the
                            // result is false either way.
                            if(IsLegacyKey(license))
			                {
			                    ShowLegacyUpgradeWindow(true);
			                    return false;
			                }
                        }
                    }
                }
                catch (UnauthorizedAccessException ex)
                {
                    // Access denial is logged through the bootstrapper engine. The user sees the
                    // unauthorized-path message with "add license" inserted, and both inputs are
                    // cleared.
                    businessObject.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
                    txbWarningMsg.ForeColor = Color.Red;
                    txbWarningMsg.Text = string.Format(strings.rsUnauthorizedPathAccesss, "add license");
                    txbLicense.Text = String.Empty;
                    txbSiteMsg.Text = String.Empty;
                }
                catch (Exception ex)
                {
                    businessObject.Engine.Log(LogLevel.Error, string.Format("*** EXCEPTION *** TargetSite=[{0}], Message=[{1}].", ex.TargetSite, ex.Message));
                    txbWarningMsg.ForeColor = Color.Red;
                    txbWarningMsg.Text = string.Format("Failed to add license. ") + ex.Message;
                    txbLicense.Text = String.Empty;
                    txbSiteMsg.Text = String.Empty;
                }
            }
            else
            {
                // Each required marker turns red when its field is empty and dark gray when it is
                // filled.
                if (license.Length == 0 && sitemessage.Length != 0)
                {
                    lblLicenseRequired.ForeColor = Color.Red;
                    lblSiteMsgRequired.ForeColor = Color.DarkGray;
                }
                else if (sitemessage.Length == 0 && license.Length != 0)
                {
                    lblLicenseRequired.ForeColor = Color.DarkGray;
                    lblSiteMsgRequired.ForeColor = Color.Red;
                }
                else if (sitemessage.Length == 0 && license.Length == 0)
                {
                    lblLicenseRequired.ForeColor = Color.Red;
                    lblSiteMsgRequired.ForeColor = Color.Red;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls from another thread are re-run on the UI thread through Invoke. An empty message,
        /// or show set to false, changes nothing. A non-empty message is shown in dark blue, clears
        /// both inputs and resets both required markers to gray.
        /// </summary>
        public void ShowValidationError(bool show, string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowValidationError(show, message)));
            }
            else
            {
                if (show)
                {
                    if (message.Length > 0)
                    {
                        txbWarningMsg.Text = message;
                        txbWarningMsg.ForeColor = Color.FromArgb(0, 56, 118);
                        txbLicense.Text = String.Empty;
                        txbSiteMsg.Text = String.Empty;
                        lblLicenseRequired.ForeColor = Color.DarkGray;
                        lblSiteMsgRequired.ForeColor = Color.DarkGray;
                    }
                }
            }
        }

        /// <summary>
        /// The message is chosen from the uppercased installer product name. An unknown or null
        /// name leaves it empty, which ShowValidationError ignores, so the earlier status message
        /// stays visible.
        /// </summary>
        public void ShowLegacyUpgradeWindow(bool show)
        {
            string legacyKeyMessage = string.Empty;
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() => ShowLegacyUpgradeWindow(show)));
            }
            else
            {
                if (businessObject.InstallerKeyData.ProductName != null)
                {
                    string productName = businessObject.InstallerKeyData.ProductName.ToUpperInvariant();
                    switch (productName)
                    {
                        case "TOAD FOR ORACLE":
                            legacyKeyMessage = strings.rsUpgradeOracleLegacyKey;
                            break;
                        case "TOAD FOR SQL SERVER":
                            legacyKeyMessage = strings.rsUpgradeSQLServerLegacyKey;
                            break;
                        case "SQL NAVIGATOR":
                            legacyKeyMessage = strings.rsUpgradeSQLNavigatorLegacyKey;
                            break;
                    }
                }
                ShowValidationError(true, legacyKeyMessage);
            }
        }

        /// <summary>
        /// A key counts as legacy only when its length equals the product's expected length and the
        /// product's pattern matches exactly once. For example, a Toad for Oracle key
        /// "1-23456-78901-23456-78901" has 25 characters and one match, so it is legacy. An
        /// unrecognized product keeps length 0, and the non-empty license passed in can never match
        /// it.
        /// </summary>
        private bool IsLegacyKey(String key)
        {
            int length = 0;
            string keyRegexPattern = string.Empty;
            string productName = string.Empty;
            if (businessObject.InstallerKeyData.ProductName != null){
                productName = businessObject.InstallerKeyData.ProductName.ToUpperInvariant();
            }
            switch (productName)
            {
                case "TOAD FOR ORACLE":
                    length = 25; //Toad for Oracle Legacy key length is 25 characters
                    keyRegexPattern = @"\d-\d\d\d\d\d-\d\d\d\d\d-\d\d\d\d\d-\d\d\d\d\d";
                    break;
                case "TOAD FOR SQL SERVER":
                    length = 31; //Toad for SQlserver Legacy key length is 31 characters
                    // This pattern is anchored, so the whole 31-character key must be an uppercase
                    // letter followed only by uppercase letters or digits. The unanchored digit
                    // patterns rely on the length check to reject longer text that contains a
                    // match.
                    keyRegexPattern = @"^[A-Z][A-Z0-9]*$";
                    break;
                case "SQL NAVIGATOR":
                    length = 25; //Sqlnavigator Legacy key length is 25 characters
                    keyRegexPattern = @"\d-\d\d\d\d\d-\d\d\d\d\d-\d\d\d\d\d-\d\d\d\d\d";
                    break;
            }

            Regex keyRegex = new Regex(keyRegexPattern, RegexOptions.IgnorePatternWhitespace);
            Match match = keyRegex.Match(key);
            int matchCount = 0;
            while (match.Success)
            {
                matchCount++;
                match = match.NextMatch();
            }

            // For a key that fits one of the digit patterns and is exactly 25 characters long,
            // only one match is possible, so the count condition holds.
            if (key.Length == length && matchCount == 1)
                return true;
            return false;
        }


        /// <summary>
        /// The header close button closes the dialog the same way Cancel does.
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }



    }
}
