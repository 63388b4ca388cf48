/*
 * Builds error texts from the business object's recorded events and packages.
 * CatchAllEventErrorsOnFinal sets ErrorSummary, ErrorReason and ErrorSolution from localized
 * strings chosen by event name and status. It then calls CatchAllPackagesErrorsOnFinal, so
 * MoreInformation lists event statuses followed by package error codes. While events arrive,
 * CatchErrorOnEventComplete records a generic error on the failing package, and the package scan
 * later reports it. The methods that read businessobj need the Business constructor, because the
 * other two constructors leave it null.
 */
using System;
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using Installer.Resources;

namespace Installer.BLL
{
    class Error
    {
        private Business businessobj;

        public string ErrorArgs { get; set; }
        public string ErrorCode { get; set; }
        public string ErrorSummary { get; set; }
        public string ErrorReason { get; set; }
        public string ErrorSolution { get; set; }
        /// <summary>
        /// Only ever appended to and never reset, so repeated calls keep earlier lines; it starts
        /// null, and the first += yields just the new text.
        /// </summary>
        public string MoreInformation { get; set; }

        public Error()
        {
            
        }

        public Error(Business BusinessObject)
        {
            businessobj = BusinessObject;
        }
         
        public Error(string errorargs, string errorcode)
        {
            ErrorArgs = errorargs;
            ErrorCode = errorcode;
        }

        /// <summary>
        /// Picks the message for the first recorded event that matches, and appends the status of
        /// each event up to that one to MoreInformation. Events that match no specific message keep
        /// the unknown-error defaults, and the loop goes on to the next event.
        /// </summary>
        public void CatchAllEventErrorsOnFinal()
        {
            // These are the unknown-error defaults, and the loop stops early only once
            // ErrorSummary differs from this exact text.
            ErrorSummary = string.Format("\n{0}\r\n", strings.rsUnkownError);
            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
            ErrorSolution = string.Format("\n\r{0}\r\n", strings.rsGeneralSolution);

            foreach (Business.EventInfo eventInfo in businessobj.EventStatuses)
            {
                // Event names are compared upper-cased, and Status is compared as the uppercase
                // hexadecimal text from ToString("X"), with no 0x prefix or leading zeros.
                switch (eventInfo.Name.ToUpper())
                {
                    case "REGISTERCOMPLETE":
                        if (eventInfo.Status.ToString("X") == "80070002" ||
                            eventInfo.Status.ToString("X") == "80070005" ||
                            eventInfo.Status.ToString("X") == "80072EFD" ||
                            eventInfo.Status.ToString("X") == "80072EFE")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsSecureCacheError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("\n\r{0}\r\n", strings.rsSecureCacheSolution);
                            break;
                        }
                        break;
                    case "APPLYCOMPLETE":
                        if (eventInfo.Status.ToString("X") == "80070642")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsSecureCacheError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsSecureCacheSolution);
                        }
                        break;
                    case "CACHEPACKAGECOMPLETE":
                        if (eventInfo.Status.ToString("X") == "80070642" || eventInfo.Status.ToString("X") == "80072EFF" ||
                            eventInfo.Status.ToString("X") == "8007051B" || eventInfo.Status.ToString("X") == "80072EE2" ||
                            eventInfo.Status.ToString("X") == "80072EFE" || eventInfo.Status.ToString("X") == "80070002")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsHTTPInterruptedError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsHTTPSolution);
                        }
                        break;
                    // Always resets to the unknown-error texts, so this event never stops the
                    // loop.
                    case "CACHECOMPLETE":
                        ErrorSummary = string.Format("\n{0}\r\n", strings.rsUnkownError);
                        ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                        ErrorSolution = string.Format("{0}\r\n", strings.rsGeneralSolution);
                        break;
                    case "CACHEVERIFYCOMPLETE":
                        if (eventInfo.Status.ToString("X") == "80091007")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsHttpsError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsHTTPSolution);
                        }
                        break;
                    case "EXECUTEPACKAGECOMPLETE":
                        if (eventInfo.Status.ToString("X") == "80070643" || eventInfo.Status.ToString("X") == "80070652")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsPackageError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsPackageErrorSolution);
                        }
                        else if (eventInfo.Status.ToString("X") == "80070666")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsPackageConflitError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsPackageConflictSolution);
                        }
                        break;
                    case "EXECUTECOMPLETE":
                        ErrorSummary = string.Format("\n{0}\r\n", strings.rsUnkownError);
                        ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                        ErrorSolution = string.Format("{0}\r\n", strings.rsGeneralSolution);
                        break;
                    // Its one match assigns the unknown-error summary again, so even a matching
                    // status lets the loop continue.
                    case "RESOLVESOURCE":
                        if (eventInfo.Status.ToString("X") == "80070002")
                        {
                            ErrorSummary = string.Format("\n{0}\r\n", strings.rsUnkownError);
                            ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                            ErrorSolution = string.Format("{0}\r\n", strings.rsGeneralSolution);
                        }
                        break;
                    default:
                        ErrorSummary = string.Format("\n{0}\r\n", strings.rsUnkownError);
                        ErrorReason = string.Format("\n{0}\r\n", strings.rsWhatImpacttoYou);
                        ErrorSolution = string.Format("{0}\r\n", strings.rsGeneralSolution);
                        break;
                }
                // Appended before the stop test, so the event that chose the message is the last
                // one listed.
                MoreInformation += string.Format("{0} returned event status code: [0x{1}].\r\n", eventInfo.Name,
                                                eventInfo.Status.ToString("X"));
                // A break inside the switch only leaves the switch; this break is what ends the
                // event loop.
                if (ErrorSummary != string.Format("\n{0}\r\n", strings.rsUnkownError))
                    break;
            }
            // Package errors always follow the event lines.
            CatchAllPackagesErrorsOnFinal();
        }

        /// <summary>
        /// Adds one line per package whose ErrorCode is nonzero, with the code in uppercase hex.
        /// </summary>
        public void CatchAllPackagesErrorsOnFinal()
        {
            foreach (Package pkg in businessobj.Packages)
            {
                if (pkg.ErrorCode != 0)
                {
                    MoreInformation += string.Format("{0} returned error code: [0x{1}], Package returned error message: [{2}].\r\n",
                                                pkg.Id, pkg.ErrorCode.ToString("X"), pkg.ErrorMessage);
                }
            }
        }

        /// <summary>
        /// Any nonzero code is replaced by a new WindowsInstaller-type error with code 203 and the
        /// message Unknown Error, so the package stores 203 rather than the reported code. A zero
        /// code records nothing.
        /// </summary>
        public void CatchErrorOnEventComplete(object sender, ErrorEventArgs e)
        {
            if (e.ErrorCode != 0)
            {
                string[] param = new string[] { };
                string message = "Unknown Error";
                ErrorEventArgs error = new ErrorEventArgs(ErrorType.WindowsInstaller, e.PackageId, 203, message, 0, param, 0);
                AddNewErrorEvent(sender, error);  
            }
        }

        /// <summary>
        /// Serializes updates with lock(this), and each call overwrites the package's earlier code
        /// and message. e.PackageId must match a package Id, because Find returns null otherwise
        /// and the assignment throws.
        /// </summary>
        private void AddNewErrorEvent(object sender, ErrorEventArgs e)
        {
            //e.PackageId is sent in all cases.
            lock (this)
            {
                businessobj.LogEvent("Error");
                Package pkg = businessobj.Packages.Find(p => (p.Id == e.PackageId));
                pkg.ErrorCode = e.ErrorCode;
                pkg.ErrorMessage = e.ErrorMessage;

            }
        }
    }

    /// <summary>
    /// Keeps only the name of the error's ErrorType enum value.
    /// </summary>
    public class CatchError
    {
        public string ErrorType { get; set; }

        public CatchError(ErrorEventArgs e)
        {
            ErrorType = e.ErrorType.ToString();
        }
    }
}
