/*
 * Checks the installer's first pages: the page each launch action opens on, the welcome page's
 * contents and the licence agreement's gate on Next. Each test starts its own Run and reads the
 * BA's step and controls through it on the form's thread.
 */
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.UIL;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;

namespace Installer.Tests
{
    public class StartTests
    {
        [Fact]
        public void InstallStartsOnWelcomeWithTheDetectedPackages()
        {
            using (Run run = new Run().Start())
            {
                Assert.Equal(Business.InstallerSteps.Welcome, run.Ba.currentStep);
                Assert.NotNull(run.Page<Welcome>());
                // All three example packages are detected as absent, in the BA's order, by their
                // first display name.
                Assert.Equal(new[] { "Alpha Designer", "Beta Studio", "Gamma Monitor" }, run.Ba.Packages.Select(p => p.DisplayNames[0]));
                Assert.All(run.Ba.Packages, p => Assert.Equal(PackageState.Absent, p.State));
                Assert.Equal("Sample Suite 2026", run.Find<Label>("lblTitle").Text);
                Assert.False(run.Find<Button>("btnBack").Visible);
            }
        }

        [Fact]
        public void UninstallStartsOnTheRemovalSelectionOfTheInstalledProducts()
        {
            // A registered Alpha and an uninstall launch skip the welcome page and open the
            // selection grid, which lists only the installed product.
            using (Run run = new Run().Installed("Alpha_2.5.1_x64_EN.msi").Start(LaunchAction.Uninstall))
            {
                Assert.Equal(Business.InstallerSteps.ProductSelection, run.Ba.currentStep);
                DataGridView grid = run.Find<DataGridView>("dgvProducts");
                Run.WaitFor(() => run.Ui(() => grid.Rows.Count) > 0);
                Assert.Equal(new[] { "Alpha Designer" }, run.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray()));
                Assert.Equal(PackageState.Present, run.Ba.Packages[0].State);
                // On this path the Next button is labelled for removal.
                Assert.Equal(Strings.Get("rsUninstall"), run.Find<Button>("btnNext").Text);
            }
        }

        [Fact]
        public void HowToLinkFollowsTheSuiteName()
        {
            using (Run run = new Run().Start())
            {
                LinkLabel link = run.Find<LinkLabel>("llblHowto");
                // The link stays hidden for the example suite's name.
                Assert.False(run.Ui(() => link.Visible));
                foreach (string[] suite in new[] { new[] { "Toad for Oracle 2026", "rsHowtoInstallToadforOracle" }, new[] { "Toad for IBM DB2 2026", "rsHowtofindandinstallToadforDB2client" } })
                {
                    // A Welcome reads the suite name when it is built, so each name gets a fresh
                    // page, made on the UI thread, whose link text is then read.
                    run.Ba.InstallerDetails.Name = suite[0];
                    link = run.Ui(() => Run.Find<LinkLabel>(new Welcome(run.Ba), "llblHowto"));
                    Assert.Equal(Strings.Get(suite[1]), link.Text);
                }
            }
        }

        [Fact]
        public void AgreementBoxGatesNextAndBackReturnsToWelcome()
        {
            using (Run run = new Run().Start())
            {
                run.Next();
                Assert.Equal(Business.InstallerSteps.LicenseAgreement, run.Ba.currentStep);
                Button next = run.Find<Button>("btnNext");
                CheckBox accept = run.Find<CheckBox>("chbAccept");
                // Without the tick Next is disabled, and calling DoNext anyway leaves the step
                // unchanged.
                Assert.False(run.Ui(() => next.Enabled));
                run.Next();
                Assert.Equal(Business.InstallerSteps.LicenseAgreement, run.Ba.currentStep);
                run.Ui(() => accept.Checked = true);
                Assert.True(run.Ui(() => next.Enabled));
                // Clearing the tick disables Next again.
                run.Ui(() => accept.Checked = false);
                Assert.False(run.Ui(() => next.Enabled));
                run.Ui(() => run.Ba.DoBack());
                Assert.Equal(Business.InstallerSteps.Welcome, run.Ba.currentStep);
                Assert.NotNull(run.Page<Welcome>());
            }
        }
    }
}
