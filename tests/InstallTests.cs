/*
 * This test runs a full install of two products from selection through prerequisites and progress
 * to the final page. It sets a custom root folder on the way. It then checks the final page's
 * product list, the total progress label, and the products and properties that the Windows
 * Installer stub recorded, before pressing Next to end with exit code 0.
 */
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.UIL;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;

namespace Installer.Tests
{
    public class InstallTests
    {
        [Fact]
        public void InstallOfTwoProductsEndsOnFinalAndRegistersThem()
        {
            using (Run run = new Run().Licensed().Start())
            {
                DataGridView grid = run.ToSelection();
                run.Select(grid, "Alpha Designer", "Beta Studio");
                // Selecting Alpha and Beta sets Install to 1 for the first two packages and leaves
                // Gamma at 0.
                Assert.Equal(new long[] { 1, 1, 0 }, run.Ba.Packages.Select(p => p.Install));
                Installer.UIL.ProductInstallation progress = null;
                // INSTALLDIR of the registered products must later start with this root.
                run.Ui(() => Run.Find<TextBox>(run.Ba.mainForm, "txbRootDirectory").Text = "/tmp/installer-tests/root");
                run.Next();
                // Next is pressed only once the prerequisite page has produced its result, since
                // that page leads on to the install.
                Run.WaitFor(() => run.Ui(() => ((PrerequisiteChecks)run.Ba.CurrentUserControl).AllPrerequisites) != null);
                // The progress page is read once the packages ran; an install this small may end before the test looks.
                run.Ba.ExecuteComplete += (sender, e) => progress = (Installer.UIL.ProductInstallation)run.Ba.CurrentUserControl;
                run.Next();
                run.WaitForApply();

                Final final = run.Page<Final>();
                Assert.NotNull(final);
                Assert.Equal(new[] { "Alpha Designer", "Beta Studio" }, run.Ui(() => Run.Find<ListBox>(final, "lstProducts").Items.Cast<string>().ToArray()));
                // Both packages ran, so the total progress label is the format string filled with
                // 2 and 2.
                Assert.Equal(string.Format(Installer.Tests.Strings.Get("rsProductInstallationTotalProgress"), 2, 2), run.Ui(() => Run.Find<Label>(progress, "lblTotalProgress").Text));
                var products = Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).ToList();
                Assert.Equal(new[] { "Alpha Designer", "Beta Studio" }, products.Select(p => p.ProductName));
                // RegisterProduct appends each product at the end of the file, so products[1] is
                // Beta; its SHORTCUTARGS names both selected products, separated by "|".
                Assert.Equal("INSTALL \"Sample Suite\\Alpha Designer\"|\"Sample Suite\\Beta Studio\"", products[1]["SHORTCUTARGS"]);
                Assert.StartsWith("/tmp/installer-tests/root", products[0]["INSTALLDIR"]);

                run.Next();
                Run.WaitFor(() => !run.Engine.Application.Equals(null) && run.ExitCode == 0);
            }
        }
    }
}
