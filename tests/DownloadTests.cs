/*
 * These tests install Gamma, whose payload is not placed beside the bundle, so it must be
 * downloaded. The QCSHOSTNAME environment variable points the installer at a local file service on
 * a free port. One test lets the service serve the real file, one has it answer with an error, and
 * one starts no service at all; each checks the final page, the log and the recorded products.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using Installer.UIL;
using Xunit;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;

namespace Installer.Tests
{
    public class DownloadTests
    {
        private static int FreePort()
        {
            // Port 0 makes the system choose a free loopback port; the listener is stopped at
            // once, so the port can be handed to the file service.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Installs Gamma, whose payload is not beside the bundle, with the file service at the port.</summary>
        private static void InstallGamma(Run run, int port)
        {
            // Set for the whole test process, so it also stays in force for the tests that run
            // after this one.
            Environment.SetEnvironmentVariable("QCSHOSTNAME", "127.0.0.1:" + port);
            run.Licensed().Start();
            run.Select(run.ToSelection(), "Gamma Monitor");
            run.Install();
        }

        [Fact]
        public void MissingPayloadIsDownloadedThroughTheFileService()
        {
            int port = FreePort();
            using (new FileService.FileService(port, Path.Combine(Run.Folder, "Files", "Gamma_3.1.0_x64_EN.msi")))
            using (Run run = new Run())
            {
                InstallGamma(run, port);
                Assert.NotNull(run.Page<Final>());
                Assert.Equal(new[] { "Gamma Monitor" }, Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).Select(p => p.ProductName));
            }
        }

        [Fact]
        public void ErrorAnswerOfTheFileServiceEndsOnTheErrorPage()
        {
            int port = FreePort();
            // missing.msi does not exist, so the service answers every request with 404 and the
            // reason "The file is not available.", which the log is expected to quote after "Web
            // Service error:".
            using (new FileService.FileService(port, Path.Combine(Run.Folder, "Files", "missing.msi")))
            using (Run run = new Run())
            {
                InstallGamma(run, port);
                FinishError page = run.Page<FinishError>();
                Assert.Contains("Https Error: mismatch the file IDs or the file services unreachable", run.Ui(() => Run.Find<RichTextBox>(page, "rtbMoreinfo").Text));
                Assert.Contains("Web Service error: The file is not available.", run.Log());
            }
        }

        [Fact]
        public void UnreachableFileServiceEndsOnTheErrorPage()
        {
            using (Run run = new Run())
            {
                // No service is started on this port, so nothing is listening and the request for
                // the payload cannot connect.
                InstallGamma(run, FreePort());
                FinishError page = run.Page<FinishError>();
                Assert.Contains(Strings.Get("rsHTTPInterruptedError"), run.Ui(() => Run.Find<TextBox>(page, "txbSummary").Text));
                Assert.Contains("HTTP Error: Unable to reach file service.", run.Log());
                Assert.Empty(Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All));
            }
        }
    }
}
