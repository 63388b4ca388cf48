using System.Windows.Forms;
using Installer.BLL;
using Installer.Resources;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Installer.UIL
{
    /// <summary>
    /// The success page: names the products installed in this run, that is the selected packages
    /// that were not present before.
    /// </summary>
    public partial class Final : UserControl
    {
        private Business businessObject;

        public Final(Business BusinessObject) : this()
        {
            businessObject = BusinessObject;
            lblTitle.Text = strings.rsFinalTitle;
            lblInstalled.Text = strings.rsHaveBeenInstalled;
            foreach (Package package in businessObject.Packages.FindAll(p => p.Install == 1 && p.State != PackageState.Present && p.DisplayNames.Count > 0))
            {
                lstProducts.Items.Add(package.DisplayNames[0]);
            }
        }

        public Final()
        {
            InitializeComponent();
        }
    }
}
