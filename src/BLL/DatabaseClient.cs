/*
 * Detects installed database clients for the installer's environment check by combining two
 * sources: directories on the user and machine PATH that contain oci.dll, and values under the
 * client's registry key read through the 32-bit or 64-bit registry view. Each public check first
 * calls ParseOracleHomeInPath, which appends to the shared OracleHome list. It then either
 * compares that list with an ORACLE_HOME read from the registry, or tries LoadLibrary on each
 * oci.dll to see whether this process can load it. The constructor fixes the registry paths once
 * from the Client string, so every registry read depends on that choice. Registry and file
 * failures are mostly swallowed or logged and become empty strings or false results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using System.Runtime.InteropServices;

namespace Installer.BLL
{
    public class DatabaseClient
    {
        /// <summary>
        /// Upper-cased in the constructor to choose the registry paths and not read again after
        /// that.
        /// </summary>
        private string DBClientType;
        /// <summary>
        /// Read through the 64-bit view, while reg32in64Key holds the Wow6432Node form read through
        /// the 32-bit view; both stay null for a Client other than ORACLE or DB2.
        /// </summary>
        private string regKey;
        private string reg32in64Key;
        /// <summary>
        /// Used here only for logging.
        /// </summary>
        private Business businessObject = null;

        /// <summary>
        /// LoadLibrary reports failure by returning IntPtr.Zero rather than throwing, and the load
        /// checks below test that handle value.
        /// </summary>
        [DllImport("kernel32.dll")]
        public static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll")]
        public static extern bool FreeLibrary(IntPtr hModule);

        /// <summary>
        /// Holds the directories found by ParseOracleHomeInPath, in PATH order with user entries
        /// first. Only the constructor clears it, so each check that rescans PATH appends again,
        /// and a directory can appear several times after repeated calls.
        /// </summary>
        public List<string> OracleHome = new List<string>();

        /// <summary>
        /// Client is compared case-insensitively through ToUpper, so a null Client throws there.
        /// </summary>
        public DatabaseClient(Business BusinessObj, string Client)
        {
            businessObject = BusinessObj;
            OracleHome.Clear();
            DBClientType = Client;
            switch (DBClientType.ToUpper())
            {
                case "ORACLE":
                    regKey = @"SOFTWARE\ORACLE\";
                    reg32in64Key = @"SOFTWARE\Wow6432Node\ORACLE\";
                    break;
                case "DB2":
                    regKey = @"SOFTWARE\IBM\DB2\InstalledCopies\";
                    reg32in64Key = @"SOFTWARE\Wow6432Node\IBM\DB2\InstalledCopies\";
                    break;
            }
        }

        /// <summary>
        /// The Environment Check will fail if the 32-bise DB2 client is installed in the 64-bit system
        /// </summary>
        /// <returns></returns>
        public bool Get32bitDB2ClientIn64bitSystem()
        {
            // True when the default-interface value is missing or empty under regKey in the 64-bit
            // view; ReadSubKeyValue turns a missing value, and any failure, into an empty string.
            bool IsInstalledIn64bitErrorWindowsOS = (Read32in32SubKeyValue()==string.Empty);
            bool IsInstalledIn64bitCorrectWindowsOS = (Read32in64SubKeyValue() != string.Empty);

            // The result is true only when the value exists solely under the Wow6432Node path read
            // through the 32-bit view.
            return (IsInstalledIn64bitErrorWindowsOS && IsInstalledIn64bitCorrectWindowsOS);
        }

        /// <summary>
        /// The Environment Check will fail if the 32-bise Oracle client is installed in the 64-bit system
        /// </summary>
        /// <returns></returns>
        public bool Get32bitOracleClientIn64bitSystem()
        {
            // Rescans PATH, and the comparison below also sees entries left from earlier calls.
            ParseOracleHomeInPath();

            if (OracleHome == null)
            {
                return false;
            }
            else
            {
                if (OracleHome.Count > 0)
                {
                    // Reads ORACLE_HOME from the first KEY-prefixed subkey under the Wow6432Node
                    // path in the 32-bit view.
                    string registryOracleHome = ParseOracleHomeInRegistry(RegistryView.Registry32);

                    // This is an exact, case-sensitive match: a registry value of C:\app\client
                    // does not match a PATH entry of c:\app\client or C:\app\client\, so those
                    // cases return false.
                    if (OracleHome.Contains(registryOracleHome))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Returns true at the first oci.dll from OracleHome that this process can load, and
        /// Windows refuses a DLL built for the other bitness. Every directory in OracleHome had
        /// oci.dll when it was scanned, so the File.Exists break fires only if a file has vanished
        /// since, and it then ends the whole loop rather than skipping one entry.
        /// </summary>
        public bool Get32bitOracleClient()
        {
            IntPtr ptr = IntPtr.Zero;
            bool detected = false;

            ParseOracleHomeInPath();

            //if ora_home doesn't exist
            if (OracleHome == null)
            {
                detected = false;
            }

            if (OracleHome.Count == 0)
            {
                detected = false;
            }

            foreach (string dir in OracleHome)
            {
                string ociPath = dir + "\\" + "oci.dll";
                if (!File.Exists(ociPath))
                {
                    break;
                }

                try
                {
                    //free the lib loaed below. 
                    ptr = LoadLibrary(ociPath);
                    if (ptr != IntPtr.Zero)
                    {
                        return true;
                    }
                    else
                    {
                        detected = false;
                    }
                }
                catch (SystemException se)
                {
                    // A SystemException from the load is logged, and the loop moves on to the next
                    // directory.
                    businessObject.LogEvent("Get32bitOracleClient",
                                            String.Format("System Exception Target Site: [{0}], Message:[{1}]",
                                                          se.TargetSite, se.Message));
                }
                finally
                {
                    // Runs on every way out of the try, including the return true, so the
                    // reference taken by this probe is released.
                    FreeLibrary(ptr);
                }

            }

            // False when OracleHome is empty, when every load failed, or when a missing file cut
            // the loop short.
            return detected;
        }


        /// <summary>
        /// Mirrors Get32bitOracleClient with the test inverted: it returns true at the first
        /// oci.dll whose load yields IntPtr.Zero, and false if every listed library loads or the
        /// list is empty.
        /// </summary>
        public bool Get64bitOracleClient()
        {
            IntPtr ptr = IntPtr.Zero;
            bool detected = false;

            ParseOracleHomeInPath();

            //if ora_home doesn't exist
            if (OracleHome == null)
            {
                detected = false;
            }

            if (OracleHome.Count == 0)
            {
                detected = false;
            }

            foreach (string dir in OracleHome)
            {
                string ociPath = dir + "\\" + "oci.dll";

                //check the file exists
                if (!File.Exists(ociPath))
                {
                    break;
                }

                try
                {
                    //free the lib loaed below.
                    ptr = LoadLibrary(ociPath);
                    if (ptr == IntPtr.Zero)
                    {
                        return true; 
                    }
                    else
                    {
                        detected = false;
                    }
                }
                catch (SystemException se)
                {
                    businessObject.LogEvent("Get64bitOracleClient",
                                            String.Format("System Exception Target Site: [{0}], Message:[{1}]",
                                                          se.TargetSite, se.Message));
                }
                finally
                {
                    // Releases the reference taken when the load succeeded.
                    FreeLibrary(ptr);
                }

            }

            return detected;
        }

        /// <summary>
        /// Does the same PATH-versus-registry comparison as Get32bitOracleClientIn64bitSystem, but
        /// ORACLE_HOME comes from regKey read through the 64-bit view.
        /// </summary>
        public bool Get64bitOracleClientIn64bitSystem()
        {
            ParseOracleHomeInPath();

            if (OracleHome == null)
            {
                return false;
            }
            else
            {
                if (OracleHome.Count > 0)
                {
                    string registryOracleHome = ParseOracleHomeInRegistry(RegistryView.Registry64);

                    if (OracleHome.Contains(registryOracleHome))
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Uses the same load probe as Get32bitOracleClient, but returns false at once when PATH
        /// gave no directory holding oci.dll.
        /// </summary>
        public bool Get32bitOracleClientIn32bitSystem()
        {
            IntPtr ptr = IntPtr.Zero;
            bool detected = false;

            ParseOracleHomeInPath();

            if (OracleHome == null || OracleHome.Count == 0)
            {
                return false;
            }
            else
            {
                foreach (string dir in OracleHome)
                {
                    string ociPath = dir + "\\" + "oci.dll";

                    //check the file exists
                    if (!File.Exists(ociPath))
                    {
                        break;
                    }

                    try
                    {
                        //free the lib loaed below.
                        ptr = LoadLibrary(ociPath);
                        if (ptr != IntPtr.Zero)
                        {
                            return true;
                        }
                        else
                        {
                            detected = false;
                        }
                    }
                    catch (SystemException se)
                    {
                        businessObject.LogEvent("Get32bitOracleClientIn32bitSystem",
                                                String.Format("System Exception Target Site: [{0}], Message:[{1}]",
                                                              se.TargetSite, se.Message));
                    }
                    finally
                    {
                        FreeLibrary(ptr);
                    }
                }
                return detected;
            }
        }

        /// <summary>
        /// Reads reg32in64Key through the 32-bit view.
        /// </summary>
        private string Read32in64SubKeyValue()
        {
            return ReadSubKeyValue(reg32in64Key, "defaultClientInterfaceCopy", RegistryView.Registry32);
        }

        /// <summary>
        /// Reads regKey through the 64-bit view.
        /// </summary>
        private string Read32in32SubKeyValue()
        {
            return ReadSubKeyValue(regKey, "defaultClientInterfaceCopy", RegistryView.Registry64);
        }

        /// <summary>
        /// Returns the named value as a string. Convert.ToString maps a missing value to an empty
        /// string, and a missing key or any exception also leaves it empty. RegistryView.Default
        /// keeps the base key opened in the declaration, while each explicit view reopens HKLM in
        /// that view.
        /// </summary>
        private string ReadSubKeyValue(string subkey, string keyname, RegistryView registryview)
        {
            string value = string.Empty;
            var hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);

            try
            {
                switch (registryview)
                {
                    case RegistryView.Registry64:
                        hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        break;
                    case RegistryView.Registry32:
                        hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        break;
                }

                // Opened read-only.
                using (var key = hk.OpenSubKey(subkey, false))
                {
                    if (key != null)
                    {
                        value = Convert.ToString(key.GetValue(keyname));
                    }
                }
            }
            catch (Exception)
            {
                //do not care.
            }
           
            return value;
        }
        
        /// <summary>
        /// Returns ORACLE_HOME from the first subkey, in GetSubKeyNames order, whose upper-cased
        /// name starts with KEY, so key_x also matches. Registry64 reads under regKey and
        /// Registry32 under reg32in64Key. The result is empty when no such subkey exists or the
        /// value is missing, or when anything throws, including GetValue on a subkey that failed to
        /// open.
        /// </summary>
        private string ParseOracleHomeInRegistry(RegistryView registryview)
        {
            string value = string.Empty;
            string key= string.Empty;
            var hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);

            try
            {

                switch (registryview)
                {
                    case RegistryView.Registry64:
                        hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                        key = regKey;
                        break;
                    case RegistryView.Registry32:
                        hk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                        key = reg32in64Key;
                        break;
                }
                   
                using (var regkey = hk.OpenSubKey(key, false))
                {
                    if (regkey != null)
                    {
                        if (regkey.SubKeyCount > 0)
                        {
                            foreach (string subKeyName in regkey.GetSubKeyNames())
                            {
                                if (subKeyName.ToUpper().StartsWith("KEY"))
                                {
                                    RegistryKey subKey = hk.OpenSubKey(key + "\\" + subKeyName,false);
                                    value = Convert.ToString(subKey.GetValue("ORACLE_HOME"));
                                    // Only the first matching subkey is used, and any later KEY
                                    // homes are ignored.
                                    break;
                                }
                            }


                        }
                    }
                }
            }
            catch (Exception)
            {
                //do not care.
            }
           
            return value;
        }

        /// <summary>
        /// Splits PATH from the user target, then from the machine target, on ';'. It logs every
        /// entry and appends each one whose folder holds oci.dll. Entries are kept as written, so
        /// C:\x and C:\x\ stay distinct. An empty entry from a doubled or trailing ';' is tested as
        /// oci.dll in the current directory.
        /// </summary>
        private void ParseOracleHomeInPath()
        {
            businessObject.LogEvent("ParseOracleHomeInPath");
            
            EnvironmentVariableTarget[] TargetList = {
                                                          EnvironmentVariableTarget.User,
                                                          EnvironmentVariableTarget.Machine
                                                      };

            foreach (EnvironmentVariableTarget Target in TargetList)
            {
                try
                {
                    // Reads the stored value for that scope rather than the current process's
                    // PATH, and gets null when the variable is not set, which skips the target.
                    var paths = Environment.GetEnvironmentVariable("PATH", Target);

                    if (paths == null) continue;

                    string[] directories = paths.Split(';');

                    foreach (string dir in directories)
                    {
                        //Add log
                        businessObject.LogEvent("ParseOracleHomeInPath", String.Format("Folder: [{0}]", dir));
                        
                        // check the oci.dll
                        if (File.Exists(Path.Combine(dir, "oci.dll")))
                            OracleHome.Add(dir);
                    }

                }
                catch (Exception e)
                {
                    // An exception while scanning a target, for example from Path.Combine on an
                    // entry with invalid characters, is logged and ends that target's scan, but
                    // the next target still runs.
                    businessObject.LogEvent("ParseOracleHomeInPath",
                                            String.Format("System Exception Target Site: [{0}], Message:[{1}]",
                                                          e.TargetSite, e.Message));
                }
            }
        }
    }
}
