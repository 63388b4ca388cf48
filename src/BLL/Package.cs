/*
 * Describes one bundle package and derives most of its identity from the package Id. The
 * constructor parses product name, optional detail, version, architecture and cultures from the
 * underscore-separated file name. It picks MSI or EXE style from the extension and reads the
 * installed size from the bootstrapper data XML beside the running assembly. Conflicts,
 * prerequisites, related MSI versions and install directory are set later by callers. InstallDir
 * uses Version and Architecture, so it needs an Id that parsed successfully.
 */
using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml;
using System.IO;

namespace Installer.BLL
{
    public class Package
    {
        public BootstrapperApplicationData bootstrapperData;

        #region  Supported Enum
        public enum PackageStyle {MSI,EXE}
        private enum ArchitectureType {x86,x64}
        #endregion

        #region Public Properties
        public PackageStyle Style
        {
            get;
            private set;
        }
        #endregion Public Properties

        /// <summary>
        /// Constructor, 
        /// </summary>
        /// <param name="Id"></param>
        public Package(string Id)
        {
            this.Id = Id;
            RelatedMsiVersions = new List<Version>();


            // Install Size should be gotten from bootstrapper data
            InstalledSize = GetInstalledSizeProperty(Id);


            //determined package style
            if (Id.EndsWith(".msi", true, CultureInfo.InvariantCulture))
            {
                // The extension check ignores case, so .MSI also counts; any other ending, not
                // just .exe, becomes EXE.
                this.Style = PackageStyle.MSI;
            }
            else
            {
                this.Style = PackageStyle.EXE;
            }

           
            //detemined package 
            string cultureString;

            // Drops the last four characters (the extension) and splits on underscores; an Id
            // shorter than four characters makes Remove throw. Example: Foo_1.2.3_x64_EN.msi gives
            // the four parts Foo, 1.2.3, x64, EN.
            string[] idParts = Id.Remove(Id.Length - 4).Split('_');
            int i = 0;
            // Only four or five parts are parsed; with any other count ProductName, Version,
            // Architecture and ShortName stay null and no culture is added.
            if (idParts.Length == 4 || idParts.Length == 5)
            {
                this.ProductName = idParts[i++];
                if (idParts.Length == 5)
                {
                    // In the five-part form the second part is the detail, e.g.
                    // Foo_Server_1.2.3_x86_MULTILANG.exe gives Detail Server.
                    this.Detail = idParts[i++];
                }
                else
                {
                    this.Detail = string.Empty;
                }
                // Version parsing throws on a part that is not a valid version string, which
                // aborts construction.
                this.Version = new Version(idParts[i++]);
                this.Architecture = idParts[i++];
                cultureString = idParts[i];
                switch (cultureString.ToUpperInvariant())
                {
                    // MULTILANG adds both EN and ZH; unknown culture strings add nothing but still
                    // appear in ShortName.
                    case "MULTILANG":
                        this.Cultures.Add(Business.Cultures.EN);
                        this.Cultures.Add(Business.Cultures.ZH);
                        break;
                    case "EN":
                        this.Cultures.Add(Business.Cultures.EN);
                        break;
                    case "ZH":
                        this.Cultures.Add(Business.Cultures.ZH);
                        break;
                    default:
                        break;
                }

                if (idParts.Length == 4)
                {
                    // ShortName leaves out the version and is upper-cased, so Foo_1.2.3_x64_EN.msi
                    // gives FOO_X64_EN.
                    this.ShortName = string.Format("{0}_{1}_{2}", this.ProductName, Architecture, cultureString).ToUpperInvariant();
                }
                else if (idParts.Length == 5)
                {
                    this.ShortName = string.Format("{0}_{1}_{2}_{3}", this.ProductName, this.Detail, Architecture, cultureString).ToUpperInvariant();
                }

            }
        }

        #region Properties
        public string Id { get; private set; }

        private PackageState _state;
        public PackageState State { 
            get { return _state; }
            set { _state = value; }
        }

        public string ProductCode { get; set; }
        public string ProductName { get; private set; }
        public string Detail { get; private set; }
        public Version Version { get; private set; }
        public string Architecture { get; private set; }

        public int ErrorCode { get; set; }
        public string ErrorMessage { get; set; }

        public RelatedOperation Operation { get; set; }
        public Result RelatedMsiPackageResult { get; set; }

        public bool RemoveExisting { get; set; }

        public ConflictType Conflict { get; set; }

        #region Conflict
        private List<ConflictType> conflictList;
        /// <summary>
        /// Created on first read; there is no setter, so callers add to the returned list.
        /// </summary>
        public List<ConflictType> ConflictList
        {
            get
            {
                if (conflictList == null)
                {
                    conflictList = new List<ConflictType>();
                }
                return conflictList;
            }
        }
        public void AddConflictType(ConflictType type)
        {
            // Reading ConflictList first creates the backing list, so the direct field Add after
            // it never hits null; duplicates are ignored.
            if (!ConflictList.Contains(type)) conflictList.Add(type);
        }
        #endregion

        #region Prerequisite
        public ComponentPrerequistes Prerequisite { get; set; }
        private List<ComponentPrerequistes> prerequisiteList;
        /// <summary>
        /// Lazily created like ConflictList; the single Prerequisite property is set independently
        /// of it.
        /// </summary>
        public List<ComponentPrerequistes> PrerequisiteList
        {
            get
            {
                if (prerequisiteList == null)
                {
                    prerequisiteList = new List<ComponentPrerequistes>();
                }
                return prerequisiteList;
            }
        }
        #endregion

        public string PrerequisiteMessage { get; set; }
        public List<Version> RelatedMsiVersions { get; set; }

        //how much diskspace does this package need to install
        public long InstalledSize { get; private set; }

        private List<Business.Cultures> _cultures;
        public List<Business.Cultures> Cultures
        {
            get
            {
                if (_cultures == null)
                {
                    _cultures = new List<Business.Cultures>();
                }
                return _cultures;
            }
        }

        public string ShortName { get; private set; }

        private List<string> _displayNames;
        /// <summary>
        /// it has not been set private, when multi language available, it will need set directly.
        /// </summary>
        public List<string> DisplayNames
        {
            get
            {
                // Assigning null through the setter is harmless: the next read replaces it with a
                // new empty list.
                if (_displayNames == null)
                {
                    _displayNames = new List<string>();
                }
                return _displayNames;
            }
            set
            {
                _displayNames = value;
            }
        }

        public string Description { get; set; }

        public long Install { get; set; }

        private string _installDir;
        public string InstallDir
        {
            get
            {
                return _installDir;
            }
            set
            {
                // Expands %major%, %minor% and %patch% from Version, where %patch% takes
                // Version.Build. Example: %default%\Foo\%major%.%minor% with version 2.5.1 becomes
                // %default%\Foo\2.5 before the folder step.
                _installDir = value.Replace("%major%", this.Version.Major.ToString())
                    .Replace("%minor%", this.Version.Minor.ToString())
                    .Replace("%patch%", this.Version.Build.ToString());
                // %default% becomes the 32-bit Program Files folder property for x86 packages on a
                // 64-bit OS and on any 32-bit OS; every other architecture on a 64-bit OS gets the
                // 64-bit one. The architecture test ignores case.
                if (Environment.Is64BitOperatingSystem)
                {
                    if (this.Architecture.ToLower() == "x86")
                    {
                        _installDir = _installDir.Replace("%default%", "[ProgramFilesFolder]");
                    }
                    else
                    {
                        _installDir = _installDir.Replace("%default%", "[ProgramFiles64Folder]");
                    }
                }
                else
                {
                    _installDir = _installDir.Replace("%default%", "[ProgramFilesFolder]");
                }
            }
        }
        public List<string> Tags { get; set; }
        #endregion Properties

        #region GetInstalledSizeProperty
        private long GetInstalledSizeProperty(string Id)
        {
            // Determine the absolute path to the manifest
            string location = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // A missing file, missing attribute or non-numeric size is swallowed and, like finding
            // no matching package, yields 0.
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops the document from fetching external resources such as DTDs
                // while loading.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(Path.Combine(location, "BootstrapperApplicationData.xml"));
                XmlNodeList list = xmlDoc.GetElementsByTagName("WixPackageProperties");
                // Returns InstalledSize from the first WixPackageProperties element whose Package
                // attribute equals Id, ignoring case.
                for (int i = 0; i < list.Count; i++)
                {
                    string id = list[i].Attributes["Package"].Value;
                    if (id.ToUpper().Equals(Id.ToUpper()))
                    {
                        return Convert.ToInt64(list[i].Attributes["InstalledSize"].Value);
                    }
                }
            }
            catch (Exception)
            {
            }
            return 0;
        }
        #endregion GetInstalledSizeProperty
    }

    
}
