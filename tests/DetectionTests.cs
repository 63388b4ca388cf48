/*
 * These tests check what detection concludes from products recorded in the Windows Installer stub
 * before Start: per-user and other-architecture conflicts, the install flags that follow from
 * them, and removal of an older copy that shares the package's identity. Rename gives a bundled
 * package a new file name and GUID, so it can stand for another product.
 */
using System;
using System.Linq;
using Installer.BLL;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;
using ProductInstallation = Microsoft.Deployment.WindowsInstaller.ProductInstallation;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;

namespace Installer.Tests
{
    public class DetectionTests
    {
        [Fact]
        public void InstalledProductsGivePerUserAndOtherArchitectureConflicts()
        {
            // Alpha is recorded per user (UserUnmanaged), and Gamma, renamed to SQLNavigator, is
            // recorded per machine with the x86 package name. This should give package 0 a
            // per-user conflict and package 2 a mutual-exclusion conflict; Beta, package 1, is not
            // installed and has none.
            using (Run run = new Run().Installed("Alpha_2.5.1_x64_EN.msi", null, UserContexts.UserUnmanaged)
                .Rename("Gamma_3.1.0_x64_EN.msi", "SQLNavigator_3.1.0_x64_EN.msi", "{B6C029A2-2F1E-43CB-8DE6-BBDE64B943C5}"))
            {
                run.Installed("SQLNavigator_3.1.0_x64_EN.msi", null, UserContexts.Machine, "SQLNavigator_3.1.0_x86_EN.msi").Start();
                Assert.Equal(new[] { ConflictType.CurrentPerUserInstallation }, run.Ba.Packages[0].ConflictList.ToArray());
                Assert.Empty(run.Ba.Packages[1].ConflictList);
                Assert.Equal(new[] { ConflictType.MutualExclusive }, run.Ba.Packages[2].ConflictList.ToArray());
                run.Ba.SetInstalledFlag();
                // Only package 0, the product already installed per user, is expected to get
                // Install = 1.
                Assert.Equal(new long[] { 1, 0, 0 }, run.Ba.Packages.Select(p => p.Install));
            }
        }

        [Fact]
        public void SupersededCopyIsRemovedBeforeTheInstall()
        {
            using (Run run = new Run().Rename("Alpha_2.5.1_x64_EN.msi", "ToadForSAP_2.5.1_x64_EN.msi", "{D7ECC97D-98DB-4A83-9807-E997B13B78DD}").Licensed())
            {
                // Version 2.4.0 is older than the bundled 2.5.1, so detection must mark the
                // package to remove the existing copy while its own state stays Absent.
                run.Installed("ToadForSAP_2.5.1_x64_EN.msi", "2.4.0");
                run.Start();
                Package package = run.Ba.Packages[0];
                Assert.True(package.RemoveExisting);
                Assert.Equal(PackageState.Absent, package.State);
                run.Select(run.ToSelection(), "Alpha Designer");
                run.Install();
                // The renamed package's GUID must appear in an uninstall entry of the log, and
                // only version 2.5.1 may remain afterwards.
                Assert.Contains("*** START UNINSTALL {D7ECC97D-98DB-4A83-9807-E997B13B78DD} ***", run.Log());
                Assert.Equal(new[] { new Version(2, 5, 1) }, ProductInstallation.GetProducts(null, null, UserContexts.All).Select(p => p.ProductVersion));
            }
        }
    }
}
