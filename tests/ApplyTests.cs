/*
 * These tests drive the installer's WinForms bootstrapper through a Run fixture to the end of an
 * apply. They then check the page shown, the log, the engine's exit code, and the product list
 * that the Windows Installer stub reads back. The removal tests record two products before Start,
 * remove one or both, and check which action was planned. The failure and restart tests edit the
 * bundle manifest before Start, so the package misbehaves during apply. The dialog tests poll
 * Application.OpenForms for a modal form and click its buttons on the form's own thread.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.UIL;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Xunit;
using UserContexts = Microsoft.Deployment.WindowsInstaller.UserContexts;

namespace Installer.Tests
{
    public class ApplyTests
    {
        /// <summary>
        /// UserContexts.All is 7, the union of the user-managed, user-unmanaged and machine bits,
        /// so a product counts whatever context it was recorded in.
        /// </summary>
        private static string[] InstalledNames()
        {
            return Microsoft.Deployment.WindowsInstaller.ProductInstallation.GetProducts(null, null, UserContexts.All).Select(p => p.ProductName).ToArray();
        }

        private static void Remove(Run run, params string[] names)
        {
            DataGridView grid = run.Find<DataGridView>("dgvProducts");
            // Waits until the grid holds both rows, one for each product its callers record before
            // Start, so that every name passed in can be selected.
            Run.WaitFor(() => run.Ui(() => grid.Rows.Count) == 2);
            run.Select(grid, names);
            Assert.Equal(Business.InstallerSteps.Uninstallation, run.Ba.currentStep);
            run.WaitForApply();
            Assert.Equal(Strings.Get("rsFinish"), run.Find<Button>("btnNext").Text);
        }

        [Fact]
        public void RemovingOneProductPlansModifyAndKeepsTheOther()
        {
            // The run starts with the Uninstall action, but only one of the two products is
            // removed, so the planned action must be Modify and the other product stays recorded.
            using (Run run = new Run().Installed("Alpha_2.5.1_x64_EN.msi").Installed("Beta_1.4.0_x64_MULTILANG.msi").Start(LaunchAction.Uninstall))
            {
                Remove(run, "Alpha Designer");
                Assert.Equal(new[] { "Beta Studio" }, InstalledNames());
                Assert.Contains("Planning action: Modify", run.Log());
                run.Ui(() => run.Find<Button>("btnClose").PerformClick());
                Run.WaitFor(() => run.ExitCode == 0);
            }
        }

        [Fact]
        public void RemovingAllProductsPlansUninstall()
        {
            // The run starts with Modify, yet removing both products leaves nothing installed, so
            // the plan becomes Uninstall.
            using (Run run = new Run().Installed("Alpha_2.5.1_x64_EN.msi").Installed("Beta_1.4.0_x64_MULTILANG.msi").Start(LaunchAction.Modify))
            {
                Remove(run, "Alpha Designer", "Beta Studio");
                Assert.Empty(InstalledNames());
                Assert.Contains("Planning action: Uninstall", run.Log());
                Assert.Equal(Strings.Get("rsFinished"), run.Find<Label>("lblStatus").Text);
                run.Next();
                Run.WaitFor(() => run.ExitCode == 0);
            }
        }

        [Fact]
        public void FailedPackageEndsOnTheErrorPageWithItsCode()
        {
            using (Run run = new Run().Licensed())
            {
                // Changing the first package's hash in the manifest before Start is what the
                // CacheVerifyComplete and package error code asserted below are expected to come
                // from.
                run.Manifest.Root.Elements("Package").First().SetAttributeValue("Hash", "0000");
                run.Start();
                // unchecked is needed because 0x80070005 is 2147942405, above int.MaxValue, so the
                // cast wraps it to -2147024891; the injected status must still show in hex on the
                // error page.
                run.Ba.EventStatuses.Add(new Business.EventInfo("DetectComplete", unchecked((int)0x80070005)));
                run.Select(run.ToSelection(), "Alpha Designer");
                run.Install();
                FinishError page = run.Page<FinishError>();
                Assert.NotNull(page);
                Assert.Contains(Strings.Get("rsHttpsError"), run.Ui(() => Run.Find<TextBox>(page, "txbSummary").Text));
                string more = run.Ui(() => Run.Find<RichTextBox>(page, "rtbMoreinfo").Text);
                Assert.Contains("DetectComplete returned event status code: [0x80070005]", more);
                Assert.Contains("CacheVerifyComplete returned event status code: [0x80091007]", more);
                Assert.Contains("Alpha_2.5.1_x64_EN.msi returned error code: [0x80091007]", more);
                Assert.Contains("file://" + run.Engine.LogFile, more);
                // The package failed, so nothing may be recorded as installed.
                Assert.Empty(InstalledNames());
            }
        }

        private static Form WaitForForm(Func<Form, bool> match)
        {
            Form form = null;
            // The open forms are copied with ToList before searching, because other threads open
            // and close forms while this polls, and changing a collection during enumeration
            // throws. The match is assigned inside the lambda so the found form can be returned.
            Run.WaitFor(() => (form = Application.OpenForms.Cast<Form>().ToList().FirstOrDefault(match)) != null);
            return form;
        }

        private static void Click(Form form, string text)
        {
            // Invoke runs the click on the form's UI thread. Removing "&" lets a caption with a
            // mnemonic, such as "&Yes", match "Yes". First throws if no button matches.
            form.Invoke((Action)(() => form.Controls.Cast<Control>().OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick()));
        }

        [Fact]
        public void RestartAskedByAPackageIsOfferedAtShutdown()
        {
            using (Run run = new Run().Licensed())
            {
                run.Manifest.Root.Elements("Package").First().SetAttributeValue("Restart", "yes");
                run.Start();
                run.Select(run.ToSelection(), "Alpha Designer");
                run.Install();
                // BeginInvoke is used rather than Invoke because DoNext shows the modal reboot
                // prompt. Invoke would block this thread until the prompt closed, so the test
                // could never click it.
                run.Ba.mainForm.BeginInvoke((Action)(() => run.Ba.DoNext()));
                Click(WaitForForm(f => f.Text == "Reboot required."), "Yes");
                Run.WaitFor(() => run.ExitCode == 0);
                // The Yes answer must reach the engine as the Restart result at shutdown.
                Assert.Equal(Result.Restart, run.Engine.ShutdownResult);
            }
        }

        [Fact]
        public void CancelAsksWhileInstallingAndYesEndsTheInstaller()
        {
            using (Run run = new Run().Start())
            {
                // Posted with BeginInvoke for the same reason: the cancel click opens a modal
                // dialog that this thread must answer.
                run.Ba.mainForm.BeginInvoke((Action)(() => run.Find<Button>("btnCancel").PerformClick()));
                // Answering No must keep the installer open on the Welcome step with its main form
                // visible; only the second cancel, answered Yes, ends the run with exit code 0.
                Click(WaitForForm(f => f is CancelSelection), Strings.Get("rsNo"));
                Run.WaitFor(() => !Application.OpenForms.OfType<CancelSelection>().Any());
                Assert.True(run.Ui(() => run.Ba.mainForm.Visible));
                Assert.Equal(Business.InstallerSteps.Welcome, run.Ba.currentStep);
                run.Ba.mainForm.BeginInvoke((Action)(() => run.Find<Button>("btnClose").PerformClick()));
                Click(WaitForForm(f => f is CancelSelection), Strings.Get("rsYes"));
                Run.WaitFor(() => run.ExitCode == 0);
            }
        }

        [Fact]
        public void DebugSequenceListsVersionLocationAndPackages()
        {
            using (Run run = new Run().Start())
            {
                // OnKeyPress is protected, so it is reached by reflection to feed keys as if typed
                // on the main form.
                System.Reflection.MethodInfo keyPress = typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                run.Ba.mainForm.BeginInvoke((Action)(() =>
                {
                    // The sequence holds a stray "x" among the letters of "debug", and the debug
                    // box is still expected to appear.
                    foreach (char key in "dexbug")
                        keyPress.Invoke(run.Ba.mainForm, new object[] { new KeyPressEventArgs(key) });
                }));
                // The message box form type is not public, so it is matched by type name and its
                // text is read from a private field.
                Form box = WaitForForm(f => f.GetType().Name == "MessageBoxForm");
                string text = (string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(box);
                // Expected text: the version, the bundle folder, then each package name, each
                // followed by "\n".
                Assert.Equal("1.0.0.0\n" + Run.Folder + "\nAlpha\nBeta\nGamma\n", text);
                Click(box, "OK");
            }
        }
    }
}
