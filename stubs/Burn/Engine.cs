// Stand-in for the native WiX Burn engine, the Windows host that loads a managed bootstrapper
// application (BA). It is not Burn: it loads the BA through the real BootstrapperApplicationFactory,
// implements IBootstrapperEngine over the example bundle in its own folder
// (BootstrapperApplicationData.xml and manifest.xml), and runs Detect, Plan and Apply on its own
// thread, raising the BA's callbacks in Burn's order. Installed products live in the Windows
// Installer stand-in. A payload missing beside the bundle goes through ResolveSource and is
// downloaded from the source that the BA sets.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Microsoft.Deployment.WindowsInstaller;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Burn
{
    /// <summary>
    /// Runs a managed bootstrapper application without native Burn. The constructor reads the
    /// bundle's two XML files into the variables and packages. Run then creates and starts the BA
    /// and drains a queue on the calling thread. The BA's Detect, Plan, Apply and Quit calls only
    /// enqueue work, and that work later raises the callbacks in order on the Run thread. Detection
    /// sets each package's State, planning sets its Execute, and Apply reads both. Quit completes
    /// the queue, which ends Run and gives back the exit code.
    /// </summary>
    public class Engine : IBootstrapperEngine
    {
        private const int S_OK = 0;
        private const int E_MOREDATA = unchecked((int)0x800700EA);
        private const int E_NOTFOUND = unchecked((int)0x80070490);
        private const int E_FILENOTFOUND = unchecked((int)0x80070002);
        private const int E_USEREXIT = unchecked((int)0x80070642);
        private const int E_HASH = unchecked((int)0x80091007);
        private const string DataNamespace = "{http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData}";

        private readonly string bundleFolder;
        private readonly string cacheFolder;
        private readonly LaunchAction action;
        private readonly string publisher;
        private readonly Dictionary<string, object> variables = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        private readonly List<BundlePackage> packages = new List<BundlePackage>();
        private readonly Dictionary<string, string> downloadSources = new Dictionary<string, string>();
        private readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        private IBootstrapperApplication ba;
        private LaunchAction planned;
        private int exitCode;

        private class BundlePackage
        {
            public XElement Data;
            public XElement Manifest;
            public string Id { get { return (string)Data.Attribute("Package"); } }
            public string ProductCode { get { return (string)Data.Attribute("ProductCode"); } }
            public Version Version { get { return new Version((string)Data.Attribute("Version")); } }
            public PackageState State;
            public bool MinorUpdate;
            public ActionState Execute;
        }

        public Engine(string bundleFolder, LaunchAction action)
        {
            this.bundleFolder = bundleFolder;
            this.action = action;
            cacheFolder = Path.Combine(Path.GetTempPath(), "BurnCache");
            XElement data = XElement.Load(Path.Combine(bundleFolder, "BootstrapperApplicationData.xml"));
            XElement manifest = XElement.Load(Path.Combine(bundleFolder, "manifest.xml"));
            publisher = (string)manifest.Attribute("Publisher");
            foreach (XElement variable in manifest.Elements("Variable"))
            {
                string type = (string)variable.Attribute("Type");
                string value = (string)variable.Attribute("Value");
                variables[(string)variable.Attribute("Id")] = type == "numeric" ? (object)long.Parse(value) : type == "version" ? (object)new Version(value) : value;
            }
            foreach (XElement package in data.Elements(DataNamespace + "WixPackageProperties"))
            {
                packages.Add(new BundlePackage { Data = package, Manifest = manifest.Elements("Package").Single(p => (string)p.Attribute("Id") == (string)package.Attribute("Package")) });
            }
            string bundleName = (string)data.Element(DataNamespace + "WixBundleProperties").Attribute("DisplayName");
            variables["WixBundleName"] = bundleName;
            variables["WixBundleLog"] = Path.Combine(Path.GetTempPath(), string.Format("{0}_{1:yyyyMMddHHmmssfff}.log", bundleName.Replace(' ', '_'), DateTime.Now));
            // ProcessorArchitecture and VersionNT are fixed here, with VersionNT always 6.3
            // whatever the OS. Burn reads them from the running system.
            variables["ProcessorArchitecture"] = Environment.Is64BitOperatingSystem ? 9L : 0L;
            variables["VersionNT"] = new Version(6, 3, 0, 0);
            if (Environment.Is64BitOperatingSystem)
            {
                variables["VersionNT64"] = new Version(6, 3, 0, 0);
            }
            RouteFileService();
        }

        /// <summary>The BA that the factory created.</summary>
        public IBootstrapperApplication Application { get { return ba; } }

        /// <summary>The BA's shutdown answer; Restart when the user chose to restart.</summary>
        public Result ShutdownResult { get; private set; }

        public string LogFile { get { return (string)variables["WixBundleLog"]; } }

        public static LaunchAction ActionFromArguments(string[] args)
        {
            if (args.Any(a => a.Equals("/uninstall", StringComparison.OrdinalIgnoreCase)))
                return LaunchAction.Uninstall;
            if (args.Any(a => a.Equals("/modify", StringComparison.OrdinalIgnoreCase)))
                return LaunchAction.Modify;
            return LaunchAction.Install;
        }

        /// <summary>
        /// Creates the BA as Burn's host does, starts it, then runs the engine's requests on this
        /// thread until the BA quits. Returns the quit code.
        /// </summary>
        public int Run(string commandLine)
        {
            object command = new Command();
            SetField(command, "action", action);
            // Display is always Full here, whereas Burn sets it from the /quiet or /passive
            // switches on the command line.
            SetField(command, "display", Display.Full);
            SetField(command, "wzCommandLine", commandLine);
            Command value = (Command)command;
            ba = new BootstrapperApplicationFactory().Create(this, ref value);
            ba.OnStartup();
            foreach (Action request in queue.GetConsumingEnumerable())
            {
                request();
            }
            return exitCode;
        }

        private static void SetField(object target, string name, object value)
        {
            typeof(Command).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
        }

        /// <summary>
        /// On Windows the machine-level QCSHOSTNAME variable points the BA's file-service requests
        /// at another host. Mono cannot read machine-level variables, so the host named by this
        /// process's QCSHOSTNAME takes the requests for the default file-service host.
        /// </summary>
        public static void RouteFileService()
        {
            string host = Environment.GetEnvironmentVariable("QCSHOSTNAME");
            if (!string.IsNullOrEmpty(host))
            {
                WebRequest.RegisterPrefix("https://files.vendor.example/", new FileServiceRoute());
            }
        }

        private class FileServiceRoute : IWebRequestCreate
        {
            public WebRequest Create(Uri uri)
            {
                return WebRequest.CreateHttp("http://" + Environment.GetEnvironmentVariable("QCSHOSTNAME") + uri.PathAndQuery);
            }
        }

        // A BA callback that throws makes Burn see an unknown result, which it treats as no action.
        private Result Call(Func<Result> callback)
        {
            try
            {
                return callback();
            }
            catch (Exception ex)
            {
                Log(LogLevel.Error, "BA callback failed: " + ex);
                return Result.None;
            }
        }

        private void Call(Action callback)
        {
            Call(() => { callback(); return Result.None; });
        }

        #region Variables

        private string StringValue(string name)
        {
            lock (variables)
            {
                object value;
                if (!variables.TryGetValue(name, out value))
                    return null;
                return value is Version ? ((Version)value).ToString() : Convert.ToString(value);
            }
        }

        public int GetVariableNumeric(string wzVariable, out long pllValue)
        {
            pllValue = 0;
            string value = StringValue(wzVariable);
            return value != null && long.TryParse(value, out pllValue) ? S_OK : E_NOTFOUND;
        }

        public int GetVariableString(string wzVariable, IntPtr wzValue, ref int pcchValue)
        {
            string value = StringValue(wzVariable);
            if (value == null)
                return E_NOTFOUND;
            if (wzValue == IntPtr.Zero || pcchValue < value.Length + 1)
            {
                pcchValue = value.Length + 1;
                return E_MOREDATA;
            }
            char[] chars = (value + "\0").ToCharArray();
            Marshal.Copy(chars, 0, wzValue, chars.Length);
            pcchValue = value.Length;
            return S_OK;
        }

        public int GetVariableVersion(string wzVariable, out long pqwValue)
        {
            pqwValue = 0;
            string value = StringValue(wzVariable);
            Version version;
            if (value == null || !Version.TryParse(value.TrimStart('v', 'V'), out version))
                return E_NOTFOUND;
            pqwValue = ToLong(version);
            return S_OK;
        }

        private static long ToLong(Version version)
        {
            return Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine.VersionToLong(Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine.NormalizeVersion(version));
        }

        public void SetVariableNumeric(string wzVariable, long llValue)
        {
            lock (variables) variables[wzVariable] = llValue;
        }

        public void SetVariableString(string wzVariable, IntPtr wzValue)
        {
            lock (variables)
            {
                if (wzValue == IntPtr.Zero)
                    variables.Remove(wzVariable);
                else
                    variables[wzVariable] = Marshal.PtrToStringUni(wzValue);
            }
        }

        public void SetVariableVersion(string wzVariable, long qwValue)
        {
            lock (variables) variables[wzVariable] = Microsoft.Tools.WindowsInstallerXml.Bootstrapper.Engine.LongToVersion(qwValue);
        }

        /// <summary>Replaces each [Name] by the variable's value, an unknown one by nothing.</summary>
        public string Format(string text)
        {
            return Regex.Replace(text, @"\[([A-Za-z_][A-Za-z0-9_.]*)\]", m => StringValue(m.Groups[1].Value) ?? string.Empty);
        }

        public int FormatString(string wzIn, StringBuilder wzOut, ref int pcchOut)
        {
            string value = Format(wzIn);
            if (pcchOut < value.Length + 1)
            {
                pcchOut = value.Length;
                return E_MOREDATA;
            }
            wzOut.Clear().Append(value);
            pcchOut = value.Length;
            return S_OK;
        }

        /// <summary>
        /// The conditions the bundle uses: a variable alone (set and not 0), or a variable compared
        /// with a number, a version or a quoted string. An unknown variable makes them false.
        /// </summary>
        public void EvaluateCondition(string wzCondition, out bool pf)
        {
            pf = false;
            if (string.IsNullOrWhiteSpace(wzCondition))
            {
                pf = true;
                return;
            }
            // Only a lone variable or a single comparison is understood. Burn's condition grammar
            // also allows AND, OR, NOT and parentheses, which here fail to match and give false.
            Match m = Regex.Match(wzCondition, @"^\s*([A-Za-z_][A-Za-z0-9_.]*)\s*(?:(>=|<=|<>|=|<|>)\s*(.+?))?\s*$");
            string left = m.Success ? StringValue(m.Groups[1].Value) : null;
            if (left == null)
                return;
            if (!m.Groups[2].Success)
            {
                pf = left.Length > 0 && left != "0";
                return;
            }
            string right = m.Groups[3].Value.Trim('"');
            long l, r;
            Version lv, rv;
            int compare;
            if (long.TryParse(left, out l) && long.TryParse(right, out r))
                compare = l.CompareTo(r);
            else if (Version.TryParse(left.TrimStart('v'), out lv) && Version.TryParse(right.TrimStart('v'), out rv))
                compare = lv.CompareTo(rv);
            else
                compare = string.CompareOrdinal(left, right);
            switch (m.Groups[2].Value)
            {
                case "=": pf = compare == 0; break;
                case "<>": pf = compare != 0; break;
                case "<": pf = compare < 0; break;
                case "<=": pf = compare <= 0; break;
                case ">": pf = compare > 0; break;
                case ">=": pf = compare >= 0; break;
            }
        }

        #endregion

        public void Log(LogLevel level, string wzMessage)
        {
            lock (queue)
            {
                File.AppendAllText(LogFile, string.Format("[{0:HH:mm:ss}] {1}: {2}{3}", DateTime.Now, level, wzMessage, Environment.NewLine));
            }
        }

        public void SetDownloadSource(string wzPackageOrContainerId, string wzPayloadId, string wzUrl, string wzUser, string wzPassword)
        {
            // The user name and password are dropped here, whereas Burn uses them to authenticate
            // the download. The key is the payload id alone whenever one is given.
            lock (downloadSources) downloadSources[wzPayloadId ?? wzPackageOrContainerId] = wzUrl;
        }

        public void Detect(IntPtr hwndParent)
        {
            queue.Add(DoDetect);
        }

        public void Plan(LaunchAction action)
        {
            queue.Add(() => DoPlan(action));
        }

        public void Apply(IntPtr hwndParent)
        {
            queue.Add(DoApply);
        }

        /// <summary>Calls the BA's shutdown, then ends the engine with the code.</summary>
        public void Quit(int dwExitCode)
        {
            queue.Add(() =>
            {
                exitCode = dwExitCode;
                ShutdownResult = Call(() => ba.OnShutdown());
                if (ShutdownResult == Result.Restart)
                {
                    Log(LogLevel.Standard, "The BA asked for a restart.");
                }
                queue.CompleteAdding();
            });
        }

        private void DoDetect()
        {
            List<ProductInstallation> installed = ProductInstallation.GetProducts(null, null, UserContexts.All).ToList();
            Call(() => ba.OnDetectBegin(installed.Any(i => packages.Any(p => p.ProductCode == i.ProductCode)), packages.Count));
            foreach (BundlePackage package in packages)
            {
                Call(() => ba.OnDetectPackageBegin(package.Id));
                ProductInstallation own = installed.FirstOrDefault(i => i.ProductCode == package.ProductCode);
                package.MinorUpdate = own != null && own.ProductVersion < package.Version;
                package.State = own != null && !package.MinorUpdate ? PackageState.Present : PackageState.Absent;
                if (package.MinorUpdate)
                {
                    Call(() => ba.OnDetectRelatedMsiPackage(package.Id, own.ProductCode, own.Context == UserContexts.Machine,
                        ToLong(own.ProductVersion), RelatedOperation.MinorUpdate));
                }
                foreach (ProductInstallation related in installed.Where(i => i.ProductCode != package.ProductCode
                    && string.Equals(i.UpgradeCode, (string)package.Data.Attribute("UpgradeCode"), StringComparison.OrdinalIgnoreCase)))
                {
                    Call(() => ba.OnDetectRelatedMsiPackage(package.Id, related.ProductCode, related.Context == UserContexts.Machine,
                        ToLong(related.ProductVersion),
                        related.ProductVersion <= package.Version ? RelatedOperation.MajorUpgrade : RelatedOperation.Downgrade));
                }
                Call(() => ba.OnDetectPackageComplete(package.Id, S_OK, package.State));
            }
            Call(() => ba.OnDetectComplete(S_OK));
        }

        private void DoPlan(LaunchAction planAction)
        {
            planned = planAction;
            Log(LogLevel.Standard, "Planning action: " + planAction);
            Call(() => ba.OnPlanBegin(packages.Count));
            foreach (BundlePackage package in packages)
            {
                bool condition;
                EvaluateCondition((string)package.Data.Attribute("InstallCondition"), out condition);
                RequestState requested = planAction == LaunchAction.Install && condition ? RequestState.Present : RequestState.Absent;
                Call(() => ba.OnPlanPackageBegin(package.Id, ref requested));
                if (requested == RequestState.Present)
                    package.Execute = package.State == PackageState.Present ? ActionState.None : package.MinorUpdate ? ActionState.MinorUpgrade : ActionState.Install;
                else if (requested == RequestState.Absent)
                    package.Execute = package.State == PackageState.Present ? ActionState.Uninstall : ActionState.None;
                else
                    package.Execute = ActionState.None;
                ActionState rollback = package.Execute == ActionState.Uninstall ? ActionState.Install : package.Execute == ActionState.None ? ActionState.None : ActionState.Uninstall;
                Call(() => ba.OnPlanPackageComplete(package.Id, S_OK, package.State, requested, package.Execute, rollback));
            }
            Call(() => ba.OnPlanComplete(S_OK));
        }

        private void DoApply()
        {
            Call(() => ba.OnApplyBegin());
            if (planned != LaunchAction.Uninstall)
            {
                Call(() => ba.OnRegisterBegin());
                Call(() => ba.OnRegisterComplete(S_OK));
            }
            List<BundlePackage> toCache = packages.Where(p => p.Execute == ActionState.Install || p.Execute == ActionState.MinorUpgrade).ToList();
            List<BundlePackage> toExecute = packages.Where(p => p.Execute != ActionState.None).ToList();
            ApplyRestart restart = ApplyRestart.None;

            int status = S_OK;
            Call(() => ba.OnCacheBegin());
            for (int i = 0; i < toCache.Count && status == S_OK; i++)
            {
                status = CachePackage(toCache[i], i, toCache.Count);
            }
            Call(() => ba.OnCacheComplete(status));

            if (status == S_OK)
            {
                Call(() => ba.OnExecuteBegin(toExecute.Count));
                for (int i = 0; i < toExecute.Count; i++)
                {
                    BundlePackage package = toExecute[i];
                    Call(() => ba.OnExecutePackageBegin(package.Id, true));
                    // Progress is reported in two fixed steps per package, not from the
                    // installer's real progress as in Burn.
                    Call(() => ba.OnExecuteProgress(package.Id, 50, (i * 100 + 50) / toExecute.Count));
                    ExecutePackage(package);
                    Call(() => ba.OnExecuteProgress(package.Id, 100, (i + 1) * 100 / toExecute.Count));
                    // The restart need comes from the manifest's Restart attribute, whereas Burn
                    // takes it from the package's install result.
                    ApplyRestart packageRestart = (string)package.Manifest.Attribute("Restart") == "yes" ? ApplyRestart.RestartRequired : ApplyRestart.None;
                    if (packageRestart == ApplyRestart.RestartRequired)
                        restart = packageRestart;
                    Call(() => ba.OnExecutePackageComplete(package.Id, S_OK, packageRestart, (int)Result.None));
                }
                Call(() => ba.OnExecuteComplete(S_OK));
            }

            if (planned == LaunchAction.Uninstall && status == S_OK)
            {
                Call(() => { ba.OnUnregisterBegin(); ba.OnUnregisterComplete(S_OK); });
            }
            Call(() => ba.OnApplyComplete(status, restart));
            Log(LogLevel.Standard, string.Format("Apply complete, result: 0x{0:X}, restart: {1}", status, restart));
        }

        /// <summary>
        /// Acquires the package's payload into the cache: from beside the bundle, else from the
        /// download source after ResolveSource; then checks its SHA1 hash when the manifest has one.
        /// </summary>
        private int CachePackage(BundlePackage package, int index, int count)
        {
            string payload = (string)package.Manifest.Attribute("Payload") ?? package.Id;
            string local = Path.Combine(bundleFolder, payload);
            string cached = Path.Combine(cacheFolder, payload);
            Directory.CreateDirectory(cacheFolder);
            Call(() => ba.OnCachePackageBegin(package.Id, 1, long.Parse((string)package.Data.Attribute("PackageSize") ?? "0")));
            Call(() => ba.OnCacheAcquireBegin(package.Id, payload, File.Exists(local) ? CacheOperation.Copy : CacheOperation.Download, local));
            int status = S_OK;
            if (File.Exists(local))
            {
                File.Copy(local, cached, true);
            }
            else
            {
                string source;
                lock (downloadSources)
                    source = downloadSources.ContainsKey(payload) ? downloadSources[payload] : (string)package.Manifest.Attribute("DownloadUrl");
                Result result = Call(() => ba.OnResolveSource(package.Id, payload, local, source));
                lock (downloadSources)
                    source = downloadSources.ContainsKey(payload) ? downloadSources[payload] : (string)package.Manifest.Attribute("DownloadUrl");
                if (result == Result.Download && !string.IsNullOrEmpty(source))
                {
                    try
                    {
                        new WebClient().DownloadFile(source, cached);
                    }
                    catch (WebException ex)
                    {
                        Log(LogLevel.Error, string.Format("Download of {0} from {1} failed: {2}", payload, source, ex.Message));
                        status = E_FILENOTFOUND;
                    }
                }
                else
                {
                    status = result == Result.Abort || result == Result.Cancel ? E_USEREXIT : E_FILENOTFOUND;
                }
            }
            if (status == S_OK)
            {
                Call(() => ba.OnCacheAcquireProgress(package.Id, payload, 1, 1, (index + 1) * 100 / count));
            }
            Call(() => ba.OnCacheAcquireComplete(package.Id, payload, status, (int)Result.None));
            if (status == S_OK)
            {
                Call(() => ba.OnCacheVerifyBegin(package.Id, payload));
                string hash = (string)package.Manifest.Attribute("Hash");
                if (hash != null && !string.Equals(hash, BitConverter.ToString(SHA1.Create().ComputeHash(File.ReadAllBytes(cached))).Replace("-", ""), StringComparison.OrdinalIgnoreCase))
                {
                    status = E_HASH;
                }
                Call(() => ba.OnCacheVerifyComplete(package.Id, payload, status, (int)Result.None));
            }
            Call(() => ba.OnCachePackageComplete(package.Id, status, (int)Result.None));
            return status;
        }

        /// <summary>
        /// Installs the package's product into the Windows Installer stand-in, with the MSI
        /// properties the manifest passes, or removes it.
        /// </summary>
        private void ExecutePackage(BundlePackage package)
        {
            if (package.Execute == ActionState.Uninstall)
            {
                // Removes the product record directly instead of running the package's uninstall
                // as Burn does.
                Microsoft.Deployment.WindowsInstaller.Installer.ConfigureProduct(package.ProductCode, 0, InstallState.Absent, string.Empty);
                return;
            }
            ProductInstallation product = new ProductInstallation(package.ProductCode, (string)package.Data.Attribute("UpgradeCode"),
                (string)package.Data.Attribute("DisplayName"), package.Version, publisher, UserContexts.Machine, package.Id);
            foreach (XElement property in package.Manifest.Elements("MsiProperty"))
            {
                product[(string)property.Attribute("Id")] = Format((string)property.Attribute("Value"));
            }
            Microsoft.Deployment.WindowsInstaller.Installer.RegisterProduct(product);
        }

        #region Not used by the BA

        /// <summary>
        /// CloseSplashScreen does nothing, and Elevate returns success without elevating. Burn
        /// closes its splash window and starts an elevated engine process.
        /// </summary>
        public void CloseSplashScreen() { }
        public int Elevate(IntPtr hwndParent) { return S_OK; }
        public int EscapeString(string wzIn, StringBuilder wzOut, ref int pcchOut) { throw new NotImplementedException(); }
        public void GetPackageCount(out int pcPackages) { pcPackages = packages.Count; }
        public void LaunchApprovedExe(IntPtr hwndParent, string wzApprovedExeForElevationId, string wzArguments, int dwWaitForInputIdleTimeout) { throw new NotImplementedException(); }
        public void SendEmbeddedError(int dwErrorCode, string wzMessage, int dwUIHint, out int pnResult) { throw new NotImplementedException(); }
        public void SendEmbeddedProgress(int dwProgressPercentage, int dwOverallProgressPercentage, out int pnResult) { throw new NotImplementedException(); }
        public void SetLocalSource(string wzPackageOrContainerId, string wzPayloadId, string wzPath) { throw new NotImplementedException(); }
        public void SetUpdate(string wzLocalSource, string wzDownloadSource, long qwValue, UpdateHashType hashType, byte[] rgbHash, int cbHash) { throw new NotImplementedException(); }

        #endregion
    }
}
