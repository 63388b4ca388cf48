/*
 * Runs the prerequisite checks for the selected packages after detection completes and shows one
 * list row per check. The constructor subscribes to DetectComplete; the handler unsubscribes and
 * queues RunChecks on the main form's thread with BeginInvoke. Setup shows the in-progress text
 * and disables Next until RunChecks finishes. Every row passes through AddCheck, which adds it to
 * the list, counts errors and warnings and returns a text line; RunChecks then sets the summary,
 * AllPrerequisitePassed, AllPrerequisites and the Next button from those counts.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Installer.BLL;
using Installer.Resources;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

namespace Installer.UIL
{
    /// <summary>
    /// Checks each selected package once the detection that UpdatePanel starts is complete (on the
    /// main form's thread, which may run before this page has a handle): its
    /// recorded conflicts and its prerequisites, then the space for the root folder and the
    /// administrator rights. Conflicts, missing runtimes and too little space are errors and keep
    /// Next refused; a missing or unfitting database client and missing administrator rights are
    /// warnings.
    /// </summary>
    public partial class PrerequisiteChecks : UserControl, IQuestInstallerPage
    {
        /// <summary>
        /// These indexes must match the order in which the constructor adds the images to
        /// imlResults.
        /// </summary>
        private const int ImagePassed = 0;
        private const int ImageError = 1;
        private const int ImageWarning = 2;

        private Business businessObject;
        private string directory;
        /// <summary>
        /// Reset at the start of each RunChecks and raised only by AddCheck.
        /// </summary>
        private int errors;
        private int warnings;

        public PrerequisiteChecks(Business BusinessObject, string Directory) : this()
        {
            businessObject = BusinessObject;
            directory = Directory;
            imlResults.Images.Add(Properties.Resources.check_ok);
            imlResults.Images.Add(Properties.Resources.check_fail);
            imlResults.Images.Add(Properties.Resources.warning);
            // Checks do not run until the business object raises DetectComplete.
            businessObject.DetectComplete += Business_DetectComplete;
        }

        public PrerequisiteChecks()
        {
            InitializeComponent();
        }

        /// <summary>
        /// True when no row is an error; warnings do not block Next.
        /// </summary>
        public bool AllPrerequisitePassed { get; private set; }

        /// <summary>
        /// One line per row, in list order, as "name: text (result)".
        /// </summary>
        public List<string> AllPrerequisites { get; private set; }

        public void Setup()
        {
            lblResult.Text = strings.rsCheckingInProgress;
            businessObject.mainForm.SetNextEnabled(false);
        }

        private void Business_DetectComplete(object sender, DetectCompleteEventArgs e)
        {
            // Unsubscribing makes one subscription run the checks only once.
            businessObject.DetectComplete -= Business_DetectComplete;
            // BeginInvoke queues RunChecks and returns at once, so the event source does not wait
            // for the checks.
            businessObject.mainForm.BeginInvoke((MethodInvoker)(() => RunChecks()));
        }

        public void RunChecks()
        {
            lvwChecks.Items.Clear();
            errors = 0;
            warnings = 0;
            List<string> checks = new List<string>();
            foreach (Package package in businessObject.Packages.FindAll(p => p.Install == 1))
            {
                // Packages without a display name are shown by their Id.
                string name = package.DisplayNames.Count > 0 ? package.DisplayNames[0] : package.Id;
                foreach (ConflictType conflict in package.ConflictList)
                {
                    // Each recorded conflict becomes an error row.
                    checks.Add(AddCheck(name, ProductSelection.ConflictText(conflict), ImageError));
                }
                foreach (ComponentPrerequistes prerequisite in package.PrerequisiteList)
                {
                    checks.Add(CheckPrerequisite(name, package, prerequisite));
                }
            }

            // Uses the folder given to the constructor; required space equal to free space passes.
            Disk disk = new Disk(directory);
            bool enoughSpace = new Disk(businessObject).CalculateRequiredSpaceforSelectedPackagesInMByte() <= disk.GetTotalFreeSpaceInMByte();
            checks.Add(AddCheck(directory, enoughSpace ? string.Format("{0} {1}", strings.rsFreeSpace, disk.TotalFreeSpace) : strings.rsPrerequisiteFailedSpaceNotEnough, enoughSpace ? ImagePassed : ImageError));
            bool admin = businessObject.IsAdmin();
            // Missing administrator rights give a warning, so it never blocks Next.
            checks.Add(AddCheck(strings.rsInstallerTitle, admin ? strings.rsPrerequisitePassed : strings.rsPrerequisiteFailedNotRunningAsAdmin, admin ? ImagePassed : ImageWarning));

            // Error text takes precedence over warning text.
            lblResult.Text = errors > 0 ? strings.rsPrerequisitesFailedOnError : warnings > 0 ? strings.rsPrerequisitesFailedOnWarning : strings.rsPrerequisitesPassed;
            AllPrerequisitePassed = errors == 0;
            AllPrerequisites = checks;
            businessObject.mainForm.SetNextEnabled(AllPrerequisitePassed);
        }

        /// <summary>
        /// Defaults are pass, the generic runtime failure text and the error image; cases that set
        /// no failure text keep the default, and a prerequisite outside the switch always passes.
        /// The client type is DB2 when the enum name starts with "IBMDB2", otherwise ORACLE.
        /// </summary>
        private string CheckPrerequisite(string name, Package package, ComponentPrerequistes prerequisite)
        {
            bool passed = true;
            string failure = strings.rsVCredistPrerequisite;
            int failImage = ImageError;
            DatabaseClient client = new DatabaseClient(businessObject, prerequisite.ToString().StartsWith("IBMDB2") ? "DB2" : "ORACLE");
            switch (prerequisite)
            {
                case ComponentPrerequistes.MicrosoftDotNetFramework471:
                    passed = businessObject.CheckDotNetFramework471Component();
                    failure = strings.rsConflictMissingDotNet45PlusPrerequisite;
                    break;
                case ComponentPrerequistes.MicrosoftVisualCRedistributable2015:
                    passed = businessObject.CheckVSRedist2015Component(package.Architecture);
                    failure = strings.rsVCredist2015Prerequisite;
                    break;
                case ComponentPrerequistes.MicrosoftVisualCRedistributable2017:
                    passed = businessObject.CheckVSRedist2017Component(package.Architecture);
                    break;
                case ComponentPrerequistes.UniversalCRuntimeBaseDll:
                    passed = businessObject.CheckUniversalCRuntimeDLL(package.Architecture);
                    break;
                case ComponentPrerequistes.Oracle32bitClient:
                    // On a 64-bit system the 32-bit client is looked for in its 32-bit location.
                    passed = Environment.Is64BitOperatingSystem ? client.Get32bitOracleClientIn64bitSystem() : client.Get32bitOracleClient();
                    failure = strings.rsNoOracleClientExists;
                    failImage = ImageWarning;
                    break;
                case ComponentPrerequistes.Oracle64bitClient:
                    passed = client.Get64bitOracleClientIn64bitSystem() || client.Get64bitOracleClient();
                    // When no 64-bit client is found but a 32-bit one is, the row reports an
                    // incompatible client instead of a missing one.
                    failure = !passed && client.Get32bitOracleClientIn64bitSystem() ? strings.rsIncompatiableDBClient : strings.rsNoOracleClientExists;
                    failImage = ImageWarning;
                    break;
                case ComponentPrerequistes.IBMDB232bitClient:
                case ComponentPrerequistes.IBMDB264bitClient:
                    // Both DB2 cases pass unless a 32-bit DB2 client is found on a 64-bit system.
                    passed = !client.Get32bitDB2ClientIn64bitSystem();
                    failure = strings.rsIncompatiableDBClient;
                    failImage = ImageWarning;
                    break;
            }
            // A passed row shows the prerequisite's enum name as its text.
            return AddCheck(name, passed ? prerequisite.ToString() : failure, passed ? ImagePassed : failImage);
        }

        private string AddCheck(string name, string text, int image)
        {
            if (image == ImageError)
                errors++;
            else if (image == ImageWarning)
                warnings++;
            // Any image other than error or warning is reported with the passed text.
            string result = image == ImagePassed ? strings.rsPrerequisitePassed : image == ImageError ? strings.rsPrerequisiteFailedWithError : strings.rsPrerequisiteFailedWithWarning;
            lvwChecks.Items.Add(new ListViewItem(new[] { name, text, result }, image));
            return string.Format("{0}: {1} ({2})", name, text, result);
        }
    }
}
