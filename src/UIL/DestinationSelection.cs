/*
 * Lets the user pick the root folder for the selected packages and keeps the package list in step
 * with it. Each change of the text box runs UpdateDestination, which validates the path, shows
 * free and required space and any warning text, enables or disables Next and, only for a rooted
 * path, rewrites every package's InstallDir through ApplyRoot. The rootdirectory and appliedRoot
 * fields carry the current and last applied roots between these calls, so ApplyRoot must run after
 * rootdirectory has been updated.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.Resources;

namespace Installer.UIL
{
    /// <summary>
    /// The root folder under which the selected products are installed, with the free space of its
    /// drive and the space the selection needs. Too little space is only shown here; the
    /// prerequisite page refuses it.
    /// </summary>
    public partial class DestinationSelection : UserControl
    {
        private Business businessObject;
        /// <summary>
        /// The root last written into the packages' InstallDir values, so the next change can find
        /// and replace it; it starts as the folder passed to the constructor.
        /// </summary>
        private string appliedRoot;
        public string rootdirectory;

        /// <summary>
        /// businessObject is assigned before the text box is filled, so filling it already fires
        /// TextChanged and UpdateDestination; the explicit call at the end means UpdateDestination
        /// can run twice here.
        /// </summary>
        public DestinationSelection(Business BusinessObject, string Directory) : this()
        {
            businessObject = BusinessObject;
            appliedRoot = Directory;
            txbRootDirectory.Text = string.IsNullOrEmpty(Directory) ? Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles) : Directory;
            lblRequiredSpace.Text = string.Format("{0} {1}", strings.rsPackageRequiredSpace, new Disk(businessObject).CalculateRequiredSpaceforSelectedPackages());
            UpdateDestination();
        }

        /// <summary>
        /// With this constructor alone businessObject stays null, and txbRootDirectory_TextChanged
        /// then does nothing.
        /// </summary>
        public DestinationSelection()
        {
            InitializeComponent();
        }

        public string Directory
        {
            get { return rootdirectory; }
        }

        /// <summary>
        /// True when the root folder is a rooted path.
        /// </summary>
        public bool HaveValidDestinationFolder
        {
            get { return !string.IsNullOrEmpty(rootdirectory) && Path.IsPathRooted(rootdirectory); }
        }

        private void UpdateDestination()
        {
            rootdirectory = txbRootDirectory.Text.Trim();
            // An empty or relative path disables Next and leaves every package's InstallDir
            // untouched.
            if (!HaveValidDestinationFolder)
            {
                lblFreeSpace.Text = strings.rsFreeSpace;
                lblMessage.Text = strings.rsDiskErrorSolution;
                businessObject.mainForm.SetNextEnabled(false);
                return;
            }

            Disk disk = new Disk(rootdirectory);
            lblFreeSpace.Text = string.Format("{0} {1}", strings.rsFreeSpace, disk.TotalFreeSpace);
            string message = string.Empty;
            // Both sides are compared in megabytes; required space equal to free space raises no
            // message.
            if (new Disk(businessObject).CalculateRequiredSpaceforSelectedPackagesInMByte() > disk.GetTotalFreeSpaceInMByte())
            {
                message = strings.rsInsufficientDiskSpace;
            }
            if (SelectedProductNameStartsWith("SQLNAVIGATOR"))
            {
                message += Environment.NewLine + strings.rsSQLNatorRootFolderWarning;
            }
            if (SelectedProductNameStartsWith("TOADFORSQLSERVER"))
            {
                message += Environment.NewLine + strings.rsTSSPathWarning;
            }
            // Each product warning is prefixed with a newline, so Trim drops the leading one when
            // there is no space message.
            lblMessage.Text = message.Trim();
            ApplyRoot();
            businessObject.mainForm.SetNextEnabled(true);
        }

        private bool SelectedProductNameStartsWith(string name)
        {
            // Install == 1 marks a selected package; the name is upper-cased invariantly, so the
            // given prefix must be upper case.
            return businessObject.Packages.Exists(p => p.Install == 1 && p.ProductName != null && p.ProductName.ToUpperInvariant().StartsWith(name));
        }

        /// <summary>
        /// Package.InstallDir turns %default% into a Windows Installer folder property; the chosen
        /// root takes the place of that property, or of the root chosen before.
        /// </summary>
        private void ApplyRoot()
        {
            foreach (Package package in businessObject.Packages.Where(p => p.InstallDir != null))
            {
                string installDir = package.InstallDir;
                // The first matching prefix wins; the rest of the path is kept as it is, so
                // "[ProgramFilesFolder]\App" with root "D:\R" becomes "D:\R\App". A null or empty
                // appliedRoot is skipped.
                foreach (string prefix in new[] { "[ProgramFilesFolder]", "[ProgramFiles64Folder]", appliedRoot })
                {
                    if (!string.IsNullOrEmpty(prefix) && installDir.StartsWith(prefix))
                    {
                        package.InstallDir = rootdirectory + installDir.Substring(prefix.Length);
                        break;
                    }
                }
            }
            // Remembered so a later change replaces this root rather than the Windows Installer
            // folder property.
            appliedRoot = rootdirectory;
        }

        private void txbRootDirectory_TextChanged(object sender, EventArgs e)
        {
            if (businessObject != null)
            {
                UpdateDestination();
            }
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog())
            {
                dialog.SelectedPath = rootdirectory;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Setting the text fires TextChanged, which revalidates and applies the chosen
                    // folder.
                    txbRootDirectory.Text = dialog.SelectedPath;
                }
            }
        }
    }
}
