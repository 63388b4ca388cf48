using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Installer.BLL;
using Installer.Resources;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Installer.UIL
{
    /// <summary>
    /// Lists the detected packages. On install a ticked row is a product to install; on uninstall
    /// or modify the page lists the installed products and a ticked row is a product to remove.
    /// </summary>
    public partial class ProductSelection : UserControl
    {
        private Business businessObject;
        private string directory;
        private int selectedRow = -1;

        public ProductSelection(Business BusinessObject, string Directory) : this()
        {
            businessObject = BusinessObject;
            directory = Directory;
            lblInfo.Text = businessObject.InstallerDetails.IsMultilang ? strings.rsProductSelectionLangWhenAvailable : string.Empty;
        }

        public ProductSelection()
        {
            InitializeComponent();
        }

        private bool Removing
        {
            get { return businessObject.Command.Action != LaunchAction.Install; }
        }

        public int SelectedRow
        {
            get { return dgvProducts.CurrentRow != null ? dgvProducts.CurrentRow.Index : selectedRow; }
            set { selectedRow = value; }
        }

        public string Directory
        {
            get { return directory; }
        }

        /// <summary>
        /// On install the ticked products that are not installed yet; on removal the ticked products.
        /// </summary>
        public int SelectedCount
        {
            get { return Rows().Count(r => r.Select && (Removing || FindPackage(r).State != PackageState.Present)); }
        }

        public bool AllProductsSelected
        {
            get { return GridHasProducts && Rows().All(r => r.Select); }
        }

        public bool GridHasProducts
        {
            get { return dgvProducts.Rows.Count > 0; }
        }

        /// <summary>
        /// Writes each row's choice into Package.Install. On removal Install == 1 means keep, so a
        /// row ticked for removal gets 0.
        /// </summary>
        public void DoSelection()
        {
            foreach (BindingPackage row in Rows())
            {
                FindPackage(row).Install = (row.Select != Removing) ? 1 : 0;
            }
        }

        /// <summary>
        /// Fills the grid from Business.Packages. Called from the engine thread once detection is
        /// complete. On install only the products that a found key type offers (through the
        /// package's tags) are listed; on removal the installed products.
        /// </summary>
        public void AddPackages()
        {
            // The main form's thread is asked, not the page's: under Mono the page reports its handle
            // as created before it records its thread, and would then answer InvokeRequired false.
            if (businessObject.mainForm.InvokeRequired)
            {
                businessObject.mainForm.Invoke((MethodInvoker)(() => AddPackages()));
                return;
            }

            // Deselecting first keeps removed rows out of the grid's selection.
            dgvProducts.ClearSelection();
            dgvProducts.Rows.Clear();
            foreach (Package package in businessObject.Packages)
            {
                if (package.Id == "ToadInstallerAssitant")
                    continue;
                if (Removing ? package.State != PackageState.Present : !package.Tags.Intersect(businessObject.KeyTypesFound).Any())
                    continue;

                bool blocked = !Removing && IsBlocked(package);
                BindingPackage item = new BindingPackage
                {
                    ProductID = package.Id,
                    Select = !Removing && !blocked && package.Install == 1,
                    DisplayName = package.DisplayNames[0],
                    DisplayVersion = package.Version.ToString(),
                    DisplayStatus = package.State == PackageState.Present ? strings.rsProductStatusInstalled : strings.rsProductStatusInstall,
                    Tag = string.Join(" ", package.ConflictList.Select(c => ConflictText(c)))
                };
                DataGridViewRow row = dgvProducts.Rows[dgvProducts.Rows.Add(item.Select, item.DisplayName, item.DisplayVersion, item.DisplayStatus, item.Tag)];
                row.Tag = item;
                // An installed product stays on install, and a blocked one cannot be chosen.
                row.Cells[0].ReadOnly = blocked || (!Removing && package.State == PackageState.Present);
            }

            if (selectedRow >= 0 && selectedRow < dgvProducts.Rows.Count)
            {
                dgvProducts.CurrentCell = dgvProducts.Rows[selectedRow].Cells[1];
            }
        }

        /// <summary>
        /// The rows' packages, each with the tick of its row.
        /// </summary>
        private List<BindingPackage> Rows()
        {
            dgvProducts.EndEdit();
            foreach (DataGridViewRow row in dgvProducts.Rows)
            {
                ((BindingPackage)row.Tag).Select = Convert.ToBoolean(row.Cells[0].Value);
            }
            return dgvProducts.Rows.Cast<DataGridViewRow>().Select(r => (BindingPackage)r.Tag).ToList();
        }

        private Package FindPackage(BindingPackage row)
        {
            return businessObject.Packages.Find(p => p.Id == row.ProductID);
        }

        /// <summary>
        /// A package that clashes with an installed copy of the other architecture, or whose
        /// bitness does not fit, cannot be installed.
        /// </summary>
        private static bool IsBlocked(Package package)
        {
            return package.ConflictList.Contains(ConflictType.MutualExclusive)
                || package.ConflictList.Contains(ConflictType.BitnessMissmatch)
                || package.ConflictList.Contains(ConflictType.PackagebitnessmissmatchOSBitness);
        }

        public static string ConflictText(ConflictType conflict)
        {
            switch (conflict)
            {
                case ConflictType.BitnessMissmatch:
                    return strings.rsProductSelectionBitBlocker;
                case ConflictType.PackagebitnessmissmatchOSBitness:
                    return strings.rsPackagebitMismatchOSbit;
                case ConflictType.MutualExclusive:
                    return strings.rsConflictMutualExclusive;
                case ConflictType.CurrentPerUserInstallation:
                    return strings.rsConflictCurrentPerUserInstallation;
                case ConflictType.PreviousPerUserInstallation:
                    return strings.rsConflictPreviousPerUserInstallation;
                case ConflictType.PreviousPerMachineInstallation:
                    return strings.rsConflictPreviousPerMachineInstallation;
                case ConflictType.DiffersOnlyByRevision:
                    return strings.rsConflictDiffersOnlyByRevision;
                case ConflictType.MissingDotNet35SP1Prerequisite:
                    return strings.rsConflictMissingDotNet35SP1Prerequisite;
                case ConflictType.MissingDotNet47PlusPrerequisite:
                    return strings.rsConflictMissingDotNet45PlusPrerequisite;
                case ConflictType.MissingVCredistPackage:
                case ConflictType.MissingUniversalCRuntimeBaseDll:
                    return strings.rsVCredistPrerequisite;
                default:
                    return strings.rsConflict;
            }
        }

        private void dgvProducts_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commits a tick at once, so the row's Select follows the box without leaving the cell.
            if (dgvProducts.IsCurrentCellDirty)
            {
                dgvProducts.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }
    }
}
