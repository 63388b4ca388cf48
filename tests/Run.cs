using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Installer.BLL;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Quest.Licensing;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Installer.Tests
{
    /// <summary>
    /// One run of the installer as a user starts it: the example bundle (as the test edits it) in
    /// the folder that holds Installer.dll, the engine stand-in on its own thread and the BA that
    /// it loads. Each run has its own installed-products file and licence product id.
    /// </summary>
    public sealed class Run : IDisposable
    {
        private static int lastProductId = 100;
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public readonly XDocument Data = XDocument.Load(Path.Combine(Folder, "ExampleBundle", "BootstrapperApplicationData.xml"));
        public readonly XDocument Manifest = XDocument.Load(Path.Combine(Folder, "ExampleBundle", "manifest.xml"));
        public readonly int ProductId = Interlocked.Increment(ref lastProductId);
        public Burn.Engine Engine;
        public Business Ba;
        public int ExitCode = -1;
        private Thread thread;

        public Run()
        {
            string products = Path.Combine(Path.GetTempPath(), "installer-tests", ProductId + ".txt");
            Directory.CreateDirectory(Path.GetDirectoryName(products));
            File.Delete(products);
            Environment.SetEnvironmentVariable("INSTALLED_PRODUCTS_FILE", products);
            Variable("QKL_PRODUCT_ID", ProductId.ToString());
        }

        public Run Variable(string id, string value)
        {
            XElement variable = Manifest.Root.Elements("Variable").FirstOrDefault(v => (string)v.Attribute("Id") == id);
            if (variable == null)
            {
                Manifest.Root.Add(variable = new XElement("Variable", new XAttribute("Id", id), new XAttribute("Type", "string")));
            }
            variable.SetAttributeValue("Value", value);
            return this;
        }

        public XElement Package(string id)
        {
            return Data.Root.Elements().First(p => (string)p.Attribute("Package") == id);
        }

        /// <summary>
        /// Gives a package of the example bundle another id (the product name and version the code
        /// reads from it), with the same payload and variables under the new short name.
        /// </summary>
        public Run Rename(string id, string newId, string productCode = null)
        {
            string oldShort = new Package(id).ShortName, newShort = new Package(newId).ShortName;
            Package(id).SetAttributeValue("Package", newId);
            Package(newId).SetAttributeValue("ProductCode", productCode ?? (string)Package(newId).Attribute("ProductCode"));
            Package(newId).SetAttributeValue("InstallCondition", newShort + "_INSTALL = 1");
            XElement manifest = Manifest.Root.Elements("Package").First(p => (string)p.Attribute("Id") == id);
            manifest.SetAttributeValue("Id", newId);
            manifest.SetAttributeValue("Payload", id);
            foreach (XElement variable in Manifest.Root.Elements("Variable").Where(v => ((string)v.Attribute("Id")).StartsWith(oldShort + "_")).ToList())
            {
                Manifest.Root.Add(new XElement(variable.Name, variable.Attributes().Select(a => a.Name == "Id" ? new XAttribute("Id", newShort + a.Value.Substring(oldShort.Length)) : a)));
            }
            return this;
        }

        /// <summary>Lists a package of the example bundle as installed, as the engine does when it installs it.</summary>
        public Run Installed(string package, string version = null, UserContexts context = UserContexts.Machine, string packageName = null)
        {
            XElement data = Package(package);
            Microsoft.Deployment.WindowsInstaller.Installer.RegisterProduct(new ProductInstallation((string)data.Attribute("ProductCode"), (string)data.Attribute("UpgradeCode"),
                (string)data.Attribute("DisplayName"), new Version(version ?? (string)data.Attribute("Version")), "Example Vendor", context, packageName ?? package));
            return this;
        }

        /// <summary>Saves, as only a test may, a key object that the test builds with status Ok.</summary>
        public Run Licensed(string keyType = "Commercial", bool trial = false, int products = 0, int platforms = 0)
        {
            QuestKeyData key = new QuestKeyData { ProductId = ProductId, Status = LicenseStatus.Ok, LicenseKey = "TEST-" + ProductId + keyType,
                KeyType = keyType, Trial = trial, LicenseNumber = "0001", SiteMessage = "Tests", LicenseVersion = "1.0" };
            key.OptionValues[(int)QuestKeyOptions.Products] = products;
            key.OptionValues[(int)QuestKeyOptions.Platforms] = platforms;
            new QuestKeyFactory().SaveLicense(key, License.StorageLocation.USERCONFIG);
            return this;
        }

        public Run Start(LaunchAction action = LaunchAction.Install)
        {
            Data.Save(Path.Combine(Folder, "BootstrapperApplicationData.xml"));
            Manifest.Save(Path.Combine(Folder, "manifest.xml"));
            ReleaseInstanceMutex();
            Engine = new Burn.Engine(Folder, action);
            thread = new Thread(() => ExitCode = Engine.Run(string.Empty)) { IsBackground = true };
            thread.Start();
            WaitFor(() => Engine.Application is Business && ((Business)Engine.Application).mainForm != null
                && ((Business)Engine.Application).mainForm.IsHandleCreated && ((Business)Engine.Application).mainForm.Visible);
            Ba = (Business)Engine.Application;
            WaitFor(() => Log().Contains("EventName:[DetectComplete]") && !Ba.DetectStarted);
            return this;
        }

        /// <summary>The BA takes a named mutex and keeps it until its thread ends.</summary>
        private static void ReleaseInstanceMutex()
        {
            Mutex mutex = new Mutex(false, "global//{C59AC91C-8F0B-4C69-A3AE-3373CAC7AE1C}");
            try
            {
                mutex.WaitOne(0);
            }
            catch (AbandonedMutexException)
            {
            }
            mutex.ReleaseMutex();
        }

        public T Ui<T>(Func<T> function)
        {
            return (T)Ba.mainForm.Invoke(function);
        }

        public void Ui(Action action)
        {
            Ba.mainForm.Invoke(action);
        }

        public T Page<T>() where T : Control
        {
            return Ui(() => Ba.CurrentUserControl as T);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public T Find<T>(string name) where T : Control
        {
            return Ui(() => Find<T>(Ba.mainForm, name));
        }

        public void Next()
        {
            Ui(() => Ba.DoNext());
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException();
                Thread.Sleep(100);
            }
        }

        /// <summary>Welcome, agreement and licensing (with a test-saved key) up to the filled selection grid.</summary>
        public DataGridView ToSelection()
        {
            Next();
            Ui(() => ((Installer.UIL.LicenseAgreement)Ba.CurrentUserControl).Agreed = true);
            Next();
            Next();
            WaitFor(() => Ba.currentStep == Business.InstallerSteps.ProductSelection && !Ba.DetectStarted);
            DataGridView grid = Find<DataGridView>("dgvProducts");
            WaitFor(() => Ui(() => grid.Rows.Count) > 0);
            return grid;
        }

        /// <summary>Ticks the rows of the given display names and goes on.</summary>
        public void Select(DataGridView grid, params string[] names)
        {
            Ui(() =>
            {
                foreach (DataGridViewRow row in grid.Rows)
                {
                    row.Cells[0].Value = names.Contains((string)row.Cells[1].Value);
                }
            });
            Next();
        }

        /// <summary>From a ticked selection through destination and prerequisites into the install, up to Final.</summary>
        public void Install(string root = "/tmp/installer-tests/root")
        {
            Ui(() => Find<TextBox>(Ba.mainForm, "txbRootDirectory").Text = root);
            Next();
            WaitFor(() => Ui(() => ((Installer.UIL.PrerequisiteChecks)Ba.CurrentUserControl).AllPrerequisites) != null);
            Next();
            WaitForApply();
        }

        /// <summary>The BA's ApplyComplete goes on after it shows its last page; the engine logs when it returns.</summary>
        public void WaitForApply()
        {
            WaitFor(() => Log().Contains("Apply complete"), 60);
        }

        /// <summary>The engine's log so far, read while the engine may still write to it.</summary>
        public string Log()
        {
            using (StreamReader reader = new StreamReader(new FileStream(Engine.LogFile, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        public void Dispose()
        {
            if (Ba != null && thread.IsAlive && Ba.mainForm.IsHandleCreated)
            {
                Ba.mainForm.BeginInvoke((Action)(() => Ba.mainForm.Close()));
                thread.Join(30000);
            }
        }
    }
}
