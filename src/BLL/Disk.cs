/*
 * Reports free and total space for the drive that holds the installation path, and estimates the
 * space the selected packages need, as display strings or numbers. Drives are matched by comparing
 * the upper-cased DriveInfo.Name with DriverName, which is recomputed from InstallationPath on
 * every read. Space estimates start from a fixed 260 MB base and add the InstalledSize of each
 * package marked for install in the Business object.
 */
using System;
using System.IO;

namespace Installer.BLL
{
    public class Disk
    {
        /// <summary>
        /// Set only by the path constructor; the Business constructor leaves it null.
        /// </summary>
        private string InstallationPath;
        private string _drivername;
        private string _totalfreespace;
        /// <summary>
        /// Replaced by the Business constructor, while the path constructor keeps this fresh
        /// instance, whose Packages feed the space estimates.
        /// </summary>
        private Business businessobj = new Business();

        public Disk(string path)
        {
            InstallationPath = path;
        }

        public Disk(Business businessObj)
        {
            businessobj = businessObj;
        }

        /// <summary>
        /// The getter recomputes from InstallationPath on each read, so a value assigned through
        /// the setter is overwritten on the next read.
        /// </summary>
        public string DriverName {
            get {
                _drivername = GetSystemDriverName();
                return _drivername; 
            }
            set {
                _drivername = value;
            }
        }

        public string GetSystemDriverName()
        {
            if (InstallationPath != String.Empty)
            {
                // Upper-cased to match DriveInfo.Name, so d:\apps\tool gives D:\.
                return Path.GetPathRoot(InstallationPath).ToUpper();
            }

            // The fallback appends :\ to the SystemDriver variable, so a value of C gives C:\.
            return (Environment.GetEnvironmentVariable("SystemDriver").ToString() + @":\");
        }

        public string TotalFreeSpace
        {
            get
            {
                _totalfreespace = GetTotalFreeSpace();
                return _totalfreespace;
            }
        }

        /// <summary>
        /// Rounds to one decimal with decimal's default to-even rounding, so 53687091200 free bytes
        /// give 50.0. The last ready drive that matches wins, and with no match or any
        /// SystemException the result is 0.
        /// </summary>
        public string GetTotalFreeSpace()
        {
            decimal freesizegb;
            freesizegb = 0;

            try
            {
                foreach (DriveInfo drive in DriveInfo.GetDrives())
                {
                    if (drive.IsReady && drive.Name.ToUpper().Equals(DriverName))
                    {
                        freesizegb = Math.Round(drive.TotalFreeSpace/(decimal) Math.Pow(1024, 3), 1);
                    }
                }
            }
            catch (SystemException)
            {

            }
            
            return string.Format("{0}  GB", freesizegb);
        }

        /// <summary>
        /// Integer division truncates, so 1610612736 free bytes give 1536 MB. Returns 0 when no
        /// ready drive matches or a SystemException is raised.
        /// </summary>
        public long GetTotalFreeSpaceInMByte()
        {
            {
                try
                {
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        if (drive.IsReady && drive.Name.ToUpper().Equals(DriverName))
                        {
                            //calculate it directly in MB
                            return drive.TotalFreeSpace / (long)Math.Pow(1024, 2);
                        }
                    }
                }
                catch (SystemException)
                {

                }

                return 0;
            }
        }

        /// <summary>
        /// drivername must already be upper-case with a trailing backslash, such as C:\, to match.
        /// Exceptions from DriveInfo propagate, and an unmatched name returns an empty string.
        /// </summary>
        public string GetTotalSpace(string drivername)
        {
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && drive.Name.ToUpper().Equals(drivername))
                {
                    return
                        Convert.ToString(Math.Round(drive.TotalSize / (decimal)Math.Pow(1024, 3), 1));
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// Shows 0 MB rather than 260 when no selected package adds size. For example, one selected
        /// 52428800-byte package gives 325058560 bytes, shown as 310 MB.
        /// </summary>
        public string CalculateRequiredSpaceforSelectedPackages()
        {
            //base estimate: 260*1024*1024
            double TotalSize = 272629760; //in bytes
            double retsize = 0;

            //add total size for packages - no need to count the .NET 4.5 size because it was already counted in the 260MBytes
            foreach (Package pkg in businessobj.Packages)
                if (pkg.Install == 1 && pkg.Id != Business.NetFx45Redist)
                    TotalSize += pkg.InstalledSize;

            if (TotalSize > 272629760)
                retsize = Math.Round(TotalSize /(1024.0*1024.0), 1);

            return string.Format("{0}  MB", retsize);

        }

        /// <summary>
        /// Space check: required size of the selected packages in MB.
        /// </summary>
        /// <returns></returns>
        public double CalculateRequiredSpaceforSelectedPackagesInMByte()
        {
            //base estimate: 260*1024*1024
            double TotalSize = 272629760; //in bytes

            //add total size for packages - no need to count the .NET 4.5 size because it was already counted in the 260MBytes
            foreach (Package pkg in businessobj.Packages)
                if (pkg.Install == 1 && pkg.Id != Business.NetFx45Redist)
                    TotalSize += pkg.InstalledSize;

            // Same total as the string version but unrounded, and 0 when nothing beyond the base
            // was added.
            if (TotalSize <= 272629760)
            {
                return 0;
            }
            
            return TotalSize/(1024.0*1024.0);
        }
       
       
    }
}
