/*
 * These tests drive the licensing step and the add-license dialog against the licensing stub,
 * which refuses every key typed in. They check that Next stays refused without a key, which
 * required-field labels turn red, and the warnings for invalid and legacy keys. With keys supplied
 * by the fixture, they check the edition label each suite derives from the same key options, and
 * that only keys of the bundle's suite flavor are kept.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Xunit;

namespace Installer.Tests
{
    public class LicensingTests
    {
        [Fact]
        public void WithoutAValidKeyTheLicensingPageKeepsNextRefused()
        {
            using (Run run = new Run().Start())
            {
                run.Next();
                run.Ui(() => ((Installer.UIL.LicenseAgreement)run.Ba.CurrentUserControl).Agreed = true);
                run.Next();
                Assert.Equal(Business.InstallerSteps.ProductLicensing, run.Ba.currentStep);
                Assert.Equal(Strings.Get("rsNoValidLicenseMsg"), run.Find<Label>("lblAddLicense").Text);
                // No key can be valid here, so Next stays disabled and pressing it anyway must
                // leave the step unchanged.
                Assert.False(run.Ui(() => run.Find<Button>("btnNext").Enabled));
                run.Next();
                Assert.Equal(Business.InstallerSteps.ProductLicensing, run.Ba.currentStep);
            }
        }

        private static AddLicense Submit(Run run, string key, string site)
        {
            // The dialog is built, filled and submitted on the UI thread, then returned so its
            // labels can be read afterwards.
            return run.Ui(() =>
            {
                AddLicense dialog = new AddLicense(run.Ba);
                dialog.Show();
                Run.Find<TextBox>(dialog, "txbLicense").Text = key;
                Run.Find<TextBox>(dialog, "txbSiteMsg").Text = site;
                Run.Find<Button>(dialog, "btnOK").PerformClick();
                return dialog;
            });
        }

        [Fact]
        public void AddDialogMarksEmptyFieldsAndRefusesKeys()
        {
            using (Run run = new Run().Start())
            {
                // Each entry is a key, a site message, then the expected colours of the key's and
                // the site's required labels: an empty field gives Red and a filled one DarkGray.
                // For example, "KEY" with an empty site gives DarkGray for the key and Red for the
                // site.
                foreach (string[] entry in new[] { new[] { "", "", "Red", "Red" }, new[] { "KEY", "", "DarkGray", "Red" }, new[] { "", "Site", "Red", "DarkGray" } })
                {
                    AddLicense dialog = Submit(run, entry[0], entry[1]);
                    Assert.Equal(Color.FromName(entry[2]), run.Ui(() => Run.Find<Label>(dialog, "lblLicenseRequired").ForeColor));
                    Assert.Equal(Color.FromName(entry[3]), run.Ui(() => Run.Find<Label>(dialog, "lblSiteMsgRequired").ForeColor));
                    run.Ui(() => dialog.Close());
                }

                // Both fields are filled, but the licensing stub answers KeyInvalid for any key,
                // so the dialog must warn, clear the key, not close with OK, and add nothing to
                // KeyList.
                AddLicense refused = Submit(run, "ABCDE-12345", "Site");
                Assert.Equal(Strings.Get("rsLicenseKeyInvalid"), run.Ui(() => Run.Find<Label>(refused, "txbWarningMsg").Text));
                Assert.Equal("", run.Ui(() => Run.Find<TextBox>(refused, "txbLicense").Text));
                Assert.NotEqual(DialogResult.OK, refused.DialogResult);
                run.Ui(() => refused.Close());
                Assert.Empty(run.Ba.KeyList);
            }
        }

        [Fact]
        public void LegacyKeysOfTheirSuitesGetTheUpgradeNotice()
        {
            using (Run run = new Run().Start())
            {
                // The first two keys have a 1-5-5-5-5 digit group layout and the third is "A"
                // followed by thirty 7s; each should get its suite's upgrade notice. The last has
                // six digits in its final group and gets only the invalid-key message.
                foreach (string[] legacy in new[] { new[] { "TOAD FOR ORACLE", "1-23456-78901-23456-78901", "rsUpgradeOracleLegacyKey" },
                    new[] { "SQL NAVIGATOR", "1-23456-78901-23456-78901", "rsUpgradeSQLNavigatorLegacyKey" },
                    new[] { "TOAD FOR SQL SERVER", "A" + new string('7', 30), "rsUpgradeSQLServerLegacyKey" },
                    new[] { "TOAD FOR ORACLE", "1-23456-78901-23456-789012", "rsLicenseKeyInvalid" } })
                {
                    // The product name decides which suite's legacy-key rule applies to the key
                    // submitted next.
                    run.Ba.InstallerKeyData.ProductName = legacy[0];
                    AddLicense dialog = Submit(run, legacy[1], "Site");
                    Assert.Equal(Strings.Get(legacy[2]), run.Ui(() => Run.Find<Label>(dialog, "txbWarningMsg").Text));
                    run.Ui(() => dialog.Close());
                }
            }
        }

        [Fact]
        public void ValidKeysGiveTheEditionLabelsOfEachSuiteAndOnlyTheSuiteFlavor()
        {
            // Products bits 3 and 6, platforms LUW and z/OS.
            using (Run run = new Run().Variable("SuiteFlavor", "Commercial").Licensed("Commercial", false, 0x48, 3).Licensed("Trial", true, 0x48, 3).Start())
            {
                // The same key options give a different edition label for each suite, and SAMPLE
                // SUITE gives an empty label.
                foreach (string[] suite in new[] { new[] { "TOAD FOR ORACLE", "Commercial-Suite" }, new[] { "TOAD FOR IBM DB2", "Commercial-Development Suite-LUW z/OS" },
                    new[] { "TOAD FOR SYBASE", "Commercial-Development Suite" }, new[] { "TOAD FOR SQL SERVER", "Commercial-DB Admin" },
                    new[] { "SQL NAVIGATOR", "Commercial-Development Suite" }, new[] { "SAMPLE SUITE", "" } })
                {
                    run.Ba.InstallerKeyData.ProductName = suite[0];
                    // Licenses are re-read after each product name change, because the edition
                    // labels found depend on that name.
                    run.Ba.GetValidLicenses();
                    Assert.Equal(new[] { suite[1] }, run.Ba.KeyTypesFound);
                    // The trial key also exists, but with the SuiteFlavor variable set to
                    // Commercial only the Commercial key may be kept.
                    Assert.Equal(new[] { "Commercial" }, run.Ba.KeyList.Select(k => k.KeyType));
                }
            }
        }
    }
}
