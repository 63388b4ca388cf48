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
                Assert.IsType<Welcome>(run.Page<Welcome>());
                Assert.Equal(new[] { "Alpha Designer", "Beta Studio", "Gamma Monitor" }, run.Ba.Packages.Select(p => p.DisplayNames[0]));
                Assert.All(run.Ba.Packages, p => Assert.Equal(PackageState.Absent, p.State));
                Assert.Equal("Sample Suite 2026", run.Find<Label>("lblTitle").Text);
            }
        }
    }
}
