// Stand-in for the Windows Installer library (Microsoft.Deployment.WindowsInstaller, DTF), whose real
// assembly only calls Windows' msi.dll. It keeps the installed products in one plain text file, one
// product a line (tab-separated: code, upgrade code, name, version, publisher, context, package name,
// then NAME=value properties). The file is INSTALLED_PRODUCTS_FILE, else WindowsInstaller/products.txt
// under the user's local application data. The engine stand-in adds and removes products in it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Microsoft.Deployment.WindowsInstaller
{
    [Flags]
    public enum UserContexts
    {
        None = 0,
        UserManaged = 1,
        UserUnmanaged = 2,
        Machine = 4,
        All = 7
    }

    public enum InstallState
    {
        /// <summary>
        /// Only three of the install states that DTF defines exist in this stub.
        /// </summary>
        Absent = 2,
        Local = 3,
        Default = 5
    }

    public class ProductInstallation
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public ProductInstallation(string productCode, string upgradeCode, string productName, Version productVersion,
            string publisher, UserContexts context, string advertisedPackageName)
        {
            ProductCode = productCode;
            UpgradeCode = upgradeCode;
            ProductName = productName;
            ProductVersion = productVersion;
            Publisher = publisher;
            Context = context;
            AdvertisedPackageName = advertisedPackageName;
        }

        public string ProductCode { get; private set; }
        public string UpgradeCode { get; private set; }
        public string ProductName { get; private set; }
        public Version ProductVersion { get; private set; }
        public string Publisher { get; private set; }
        public UserContexts Context { get; private set; }
        public string AdvertisedPackageName { get; private set; }
        /// <summary>
        /// Always true in this stub, because every product the file lists counts as installed; DTF
        /// asks Windows Installer for the product's actual state.
        /// </summary>
        public bool IsInstalled { get { return true; } }

        public string this[string property]
        {
            get { string value; return properties.TryGetValue(property, out value) ? value : string.Empty; }
            set { properties[property] = value; }
        }

        /// <summary>
        /// userSid is ignored here, so every stored product matching the code and context is
        /// returned; DTF uses it to choose whose per-user products are enumerated.
        /// </summary>
        public static IEnumerable<ProductInstallation> GetProducts(string productCode, string userSid, UserContexts context)
        {
            return Installer.Read().Where(p => (productCode == null || p.ProductCode == productCode) && (p.Context & context) != 0).ToList();
        }

        public static IEnumerable<ProductInstallation> GetRelatedProducts(string upgradeCode)
        {
            return Installer.Read().Where(p => string.Equals(p.UpgradeCode, upgradeCode, StringComparison.OrdinalIgnoreCase)).ToList();
        }

        internal string ToLine()
        {
            IEnumerable<string> fields = new[] { ProductCode, UpgradeCode, ProductName, ProductVersion.ToString(), Publisher, Context.ToString(), AdvertisedPackageName };
            return string.Join("\t", fields.Concat(properties.Select(p => p.Key + "=" + p.Value)));
        }

        internal static ProductInstallation FromLine(string line)
        {
            string[] f = line.Split('\t');
            ProductInstallation product = new ProductInstallation(f[0], f[1], f[2], new Version(f[3]), f[4],
                (UserContexts)Enum.Parse(typeof(UserContexts), f[5]), f[6]);
            foreach (string property in f.Skip(7))
            {
                int eq = property.IndexOf('=');
                product[property.Substring(0, eq)] = property.Substring(eq + 1);
            }
            return product;
        }
    }

    public static class Installer
    {
        private static readonly object fileLock = new object();

        public static string ProductsFile
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("INSTALLED_PRODUCTS_FILE");
                return string.IsNullOrEmpty(path)
                    ? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "WindowsInstaller", "products.txt")
                    : path;
            }
        }

        /// <summary>Removes the product when installState is Absent; other states keep it as it is.</summary>
        public static void ConfigureProduct(string productCode, int installLevel, InstallState installState, string commandLine)
        {
            // installLevel and commandLine are ignored in this stub, whereas DTF passes both to
            // Windows Installer.
            if (installState == InstallState.Absent)
            {
                Write(Read().Where(p => p.ProductCode != productCode));
            }
        }

        /// <summary>Records an installed product, replacing an entry with the same product code.</summary>
        public static void RegisterProduct(ProductInstallation product)
        {
            Write(Read().Where(p => p.ProductCode != product.ProductCode).Concat(new[] { product }));
        }

        internal static List<ProductInstallation> Read()
        {
            lock (fileLock)
            {
                if (!File.Exists(ProductsFile))
                {
                    return new List<ProductInstallation>();
                }
                return File.ReadAllLines(ProductsFile).Where(l => l.Trim().Length > 0).Select(ProductInstallation.FromLine).ToList();
            }
        }

        private static void Write(IEnumerable<ProductInstallation> products)
        {
            List<string> lines = products.Select(p => p.ToLine()).ToList();
            lock (fileLock)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(ProductsFile)));
                File.WriteAllLines(ProductsFile, lines);
            }
        }
    }
}
