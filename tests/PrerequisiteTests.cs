/*
 * Drives the installer up to its prerequisites page for one ticked product and checks what the
 * page lists and whether Next may leave it. Each test first renames the example's Alpha package so
 * its id names another product, and the assertions show that each id brings its own checks. An
 * error clears AllPrerequisitePassed and holds the wizard on the page, while a warning is listed
 * but lets the install run on.
 */
using System.Linq;
using Installer.BLL;
using Installer.UIL;
using Xunit;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;

namespace Installer.Tests
{
    public class PrerequisiteTests
    {
        /// <summary>
        /// Calls Start itself, so a test's Rename, Variable and product registrations must come
        /// before it: Start writes the bundle files the engine reads. The helper then passes
        /// welcome, agreement and licensing, ticks only the given display name, sets a rooted
        /// destination and opens the prerequisites page.
        /// </summary>
        private static PrerequisiteChecks Checks(Run run, string product)
        {
            run.Start();
            run.Select(run.ToSelection(), product);
            run.Ui(() => run.Find<System.Windows.Forms.TextBox>("txbRootDirectory").Text = "/tmp");
            run.Next();
            PrerequisiteChecks checks = run.Page<PrerequisiteChecks>();
            // The page appears before its list is filled, so AllPrerequisites is polled on the UI
            // thread until it is no longer null.
            Run.WaitFor(() => run.Ui(() => checks.AllPrerequisites) != null);
            return checks;
        }

        [Fact]
        public void RecordedConflictBlocksNext()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "ToadDataModeler_2.5.1_x64_EN.msi").Licensed())
            {
                // A per-user unmanaged install of version 2.0 under the renamed package's
                // UpgradeCode is reported as a conflict with an earlier per-user installation.
                Microsoft.Deployment.WindowsInstaller.Installer.RegisterProduct(new Microsoft.Deployment.WindowsInstaller.ProductInstallation("{11111111-2222-3333-4444-555555555555}",
                    (string)run.Package("ToadDataModeler_2.5.1_x64_EN.msi").Attribute("UpgradeCode"), "Alpha Designer", new System.Version(2, 0), "Example Vendor", UserContexts.UserUnmanaged, "old.msi"));
                PrerequisiteChecks checks = Checks(run, "Alpha Designer");
                Assert.False(checks.AllPrerequisitePassed);
                // Each entry reads as display name, colon, the check's text and, in brackets,
                // whether it failed with an error or a warning.
                Assert.Contains("Alpha Designer: " + Strings.Get("rsConflictPreviousPerUserInstallation") + " (" + Strings.Get("rsPrerequisiteFailedWithError") + ")", checks.AllPrerequisites);
                Assert.Equal(Strings.Get("rsPrerequisitesFailedOnError"), run.Find<System.Windows.Forms.Label>("lblResult").Text);
                run.Next();
                Assert.Equal(Business.InstallerSteps.Prerequisite, run.Ba.currentStep);
            }
        }

        [Fact]
        public void MissingDatabaseClientIsOnlyAWarning()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "ToadForOracle_2.5.1_x64_EN.msi").Licensed())
            {
                PrerequisiteChecks checks = Checks(run, "Alpha Designer");
                // A missing Oracle client is only a warning, so the overall result still passes.
                Assert.True(checks.AllPrerequisitePassed);
                Assert.Contains("Alpha Designer: " + Strings.Get("rsNoOracleClientExists") + " (" + Strings.Get("rsPrerequisiteFailedWithWarning") + ")", checks.AllPrerequisites);
                Assert.Equal(Strings.Get("rsPrerequisitesFailedOnWarning"), run.Find<System.Windows.Forms.Label>("lblResult").Text);
                // A warning lets Next leave the page, and the install runs through Apply to Final
                // with no failed BA callback logged.
                run.Next();
                Assert.NotEqual(Business.InstallerSteps.Prerequisite, run.Ba.currentStep);
                run.WaitForApply();
                Assert.Equal(Business.InstallerSteps.Final, run.Ba.currentStep);
                Assert.DoesNotContain("BA callback failed", run.Log());
            }
        }

        [Fact]
        public void DotNet471ReleaseOfWindows10Version1709Passes()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "ToadForSQLServer_2.5.1_x64_EN.msi").Variable("DotNet47PlusVersion", "461308").Licensed())
            {
                PrerequisiteChecks checks = Checks(run, "Alpha Designer");
                Assert.True(checks.AllPrerequisitePassed);
                Assert.DoesNotContain("Alpha Designer: " + Strings.Get("rsConflictMissingDotNet45PlusPrerequisite") + " (" + Strings.Get("rsPrerequisiteFailedWithError") + ")", checks.AllPrerequisites);
            }
        }

        [Fact]
        public void RuntimesMissingFromTheEngineVariablesAreErrors()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "ToadForSQLServer_2.5.1_x64_EN.msi").Variable("DotNet47PlusVersion", "460805").Variable("VCredist14_X64Version", "12.0.0.0").Licensed())
            {
                PrerequisiteChecks checks = Checks(run, "Alpha Designer");
                Assert.False(checks.AllPrerequisitePassed);
                Assert.Contains("Alpha Designer: " + Strings.Get("rsConflictMissingDotNet45PlusPrerequisite") + " (" + Strings.Get("rsPrerequisiteFailedWithError") + ")", checks.AllPrerequisites);
                Assert.Contains("Alpha Designer: " + Strings.Get("rsVCredist2015Prerequisite") + " (" + Strings.Get("rsPrerequisiteFailedWithError") + ")", checks.AllPrerequisites);
            }
        }
    }
}
