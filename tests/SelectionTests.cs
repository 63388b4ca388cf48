/*
 * Checks the product selection grid and the destination page that follows it, driving a Run
 * through the real pages on the form's thread. Package attributes and registered products are set
 * before Start writes the bundle files, so the grid, the row states and the size check see them.
 * The tests show that installed rows stay ticked and locked, that a package of the other bitness
 * cannot be ticked, and that the destination folder sets each package's InstallDir and feeds the
 * disk space check on the prerequisites page.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.UIL;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;

namespace Installer.Tests
{
    public class SelectionTests
    {
        /// <summary>
        /// Reads each row as display name, version, status text, the tick and whether the tick is
        /// read-only, so one array equality checks a whole row.
        /// </summary>
        private static string[][] Rows(Run run, DataGridView grid)
        {
            return run.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { (string)r.Cells[1].Value, (string)r.Cells[2].Value, (string)r.Cells[3].Value,
                ((bool)r.Cells[0].Value).ToString(), r.Cells[0].ReadOnly.ToString() }).ToArray());
        }

        [Fact]
        public void GridListsTheOfferedPackagesAndNeedsANewTick()
        {
            // Alpha is registered as installed per machine and Gamma's tag variable is set before
            // Start, under a Commercial key; the grid then holds no Gamma row.
            using (Run run = new Run().Installed("Alpha_2.5.1_x64_EN.msi").Variable("GAMMA_X64_EN_TAGS", "Commercial-Xpert").Licensed().Start())
            {
                DataGridView grid = run.ToSelection();
                // The installed product comes ticked with a locked tick, while the offered one is
                // unticked and open.
                Assert.Equal(new[] { new[] { "Alpha Designer", "2.5.1", Strings.Get("rsProductStatusInstalled"), "True", "True" },
                    new[] { "Beta Studio", "1.4.0", Strings.Get("rsProductStatusInstall"), "False", "False" } }, Rows(run, grid));
                Form form = run.Ba.mainForm;
                // Setting UIReloadRequest and closing the form makes the BA build a new main form,
                // which the next line waits for.
                run.Ui(() => { grid.CurrentCell = grid.Rows[1].Cells[1]; run.Ba.UIReloadRequest = true; form.Close(); });
                Run.WaitFor(() => run.Ba.mainForm != form && run.Ba.mainForm.IsHandleCreated && run.Ba.mainForm.Visible && !run.Ba.DetectStarted);
                grid = run.Find<DataGridView>("dgvProducts");
                Run.WaitFor(() => run.Ui(() => grid.Rows.Count) == 2);
                // The grid's current row survives the reload, here the second row.
                Assert.Equal(1, run.Ui(() => grid.CurrentRow.Index));
                // With only the already installed product ticked, Next stays on the selection
                // step.
                run.Next();
                Assert.Equal(Business.InstallerSteps.ProductSelection, run.Ba.currentStep);
                run.Select(grid, "Alpha Designer", "Beta Studio");
                Assert.Equal(Business.InstallerSteps.DestinationSelection, run.Ba.currentStep);
                // Install per package in the BA's order: Alpha and Beta ticked, Gamma not.
                Assert.Equal(new long[] { 1, 1, 0 }, run.Ba.Packages.Select(p => p.Install));
            }
        }

        [Fact]
        public void PackageInTheOtherBitnessIsNotSelectable()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "Alpha_2.5.1.0_x64_EN.msi").Licensed())
            {
                // This edit needs no Start yet, as the run is started only after the registration
                // below.
                run.Package("Alpha_2.5.1.0_x64_EN.msi").SetAttributeValue("Version", "2.5.1.0");
                // The same UpgradeCode and version registered from an x86 package name makes the
                // x64 row unselectable.
                Microsoft.Deployment.WindowsInstaller.Installer.RegisterProduct(new Microsoft.Deployment.WindowsInstaller.ProductInstallation(
                    "{0F8C9FE7-AB88-4DA5-8F63-6FAA453FC0D7}", (string)run.Package("Alpha_2.5.1.0_x64_EN.msi").Attribute("UpgradeCode"), "Alpha Designer",
                    new System.Version(2, 5, 1, 0), "Example Vendor", UserContexts.Machine, "Alpha_2.5.1.0_x86_EN.msi"));
                run.Start();
                DataGridView grid = run.ToSelection();
                // The row offers an install but keeps an unticked, read-only tick, and its fifth
                // cell gives the bitness reason.
                Assert.Equal(new[] { "Alpha Designer", "2.5.1.0", Strings.Get("rsProductStatusInstall"), "False", "True" }, Rows(run, grid)[0]);
                Assert.Equal(Strings.Get("rsProductSelectionBitBlocker"), run.Ui(() => grid.Rows[0].Cells[4].Value));
            }
        }

        [Fact]
        public void DestinationNeedsARootedFolderWhichTheInstallFoldersFollow()
        {
            using (Run run = new Run().Licensed().Start())
            {
                run.Select(run.ToSelection(), "Alpha Designer");
                TextBox folder = run.Find<TextBox>("txbRootDirectory");
                // An empty and a relative path both keep Next on the destination step.
                foreach (string invalid in new[] { "", "relative/folder" })
                {
                    run.Ui(() => folder.Text = invalid);
                    run.Next();
                    Assert.Equal(Business.InstallerSteps.DestinationSelection, run.Ba.currentStep);
                }
                run.Ui(() => folder.Text = "/tmp/chosen");
                Assert.EndsWith("GB", run.Find<Label>("lblFreeSpace").Text);
                Assert.Equal("", run.Find<Label>("lblMessage").Text);
                // InstallDir is the root joined with the suite folder and product folder by
                // backslashes, as with /tmp/chosen here.
                Assert.Equal("/tmp/chosen\\Sample Suite\\Alpha 2.5", run.Ba.Packages[0].InstallDir);
                run.Next();
                Assert.Equal(Business.InstallerSteps.Prerequisite, run.Ba.currentStep);
                PrerequisiteChecks checks = run.Page<PrerequisiteChecks>();
                Run.WaitFor(() => run.Ui(() => checks.AllPrerequisites) != null);
                Assert.True(checks.AllPrerequisitePassed);
                Assert.Equal(Strings.Get("rsPrerequisitesPassed"), run.Find<Label>("lblResult").Text);
                Assert.True(run.Ui(() => run.Find<Button>("btnNext").Enabled));
                // Going back keeps the chosen root, and a new root updates InstallDir at once,
                // before Next.
                run.Ui(() => run.Ba.DoBack());
                Assert.Equal("/tmp/chosen", run.Find<TextBox>("txbRootDirectory").Text);
                run.Ui(() => run.Find<TextBox>("txbRootDirectory").Text = "/tmp/other");
                Assert.Equal("/tmp/other\\Sample Suite\\Alpha 2.5", run.Ba.Packages[0].InstallDir);
            }
        }

        [Fact]
        public void TooLittleSpaceIsShownOnDestinationAndRefusedByThePrerequisites()
        {
            using (Run run = new Run().Licensed())
            {
                // An InstalledSize this large exceeds the free space, so the destination page
                // warns as soon as the folder is set.
                run.Package("Alpha_2.5.1_x64_EN.msi").SetAttributeValue("InstalledSize", "999999999999999999");
                run.Start();
                run.Select(run.ToSelection(), "Alpha Designer");
                run.Ui(() => run.Find<TextBox>("txbRootDirectory").Text = "/tmp");
                Assert.Equal(Strings.Get("rsInsufficientDiskSpace"), run.Find<Label>("lblMessage").Text);
                run.Next();
                PrerequisiteChecks checks = run.Page<PrerequisiteChecks>();
                Run.WaitFor(() => run.Ui(() => checks.AllPrerequisites) != null);
                Assert.False(checks.AllPrerequisitePassed);
                Assert.Contains(checks.AllPrerequisites, c => c.Contains(Strings.Get("rsPrerequisiteFailedSpaceNotEnough")));
                // The failed space check holds Next on the prerequisites step.
                run.Next();
                Assert.Equal(Business.InstallerSteps.Prerequisite, run.Ba.currentStep);
            }
        }
    }
}
