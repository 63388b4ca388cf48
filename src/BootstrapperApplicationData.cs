[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
[System.Xml.Serialization.XmlRoot(Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData", IsNullable = false)]
public partial class BootstrapperApplicationData {
    
    private object[] itemsField;
    
    [System.Xml.Serialization.XmlElement("WixBundleProperties", typeof(BootstrapperApplicationDataWixBundleProperties))]
    [System.Xml.Serialization.XmlElement("WixMbaPrereqInformation", typeof(BootstrapperApplicationDataWixMbaPrereqInformation))]
    [System.Xml.Serialization.XmlElement("WixPackageProperties", typeof(BootstrapperApplicationDataWixPackageProperties))]
    [System.Xml.Serialization.XmlElement("WixPayloadProperties", typeof(BootstrapperApplicationDataWixPayloadProperties))]
    public object[] Items {
        get {
            return this.itemsField;
        }
        set {
            this.itemsField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
public partial class BootstrapperApplicationDataWixBundleProperties {
    
    private string displayNameField;
    
    private string logPathVariableField;
    
    private string compressedField;
    
    private string idField;
    
    private string upgradeCodeField;
    
    private string perMachineField;
    
    [System.Xml.Serialization.XmlAttribute]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string LogPathVariable {
        get {
            return this.logPathVariableField;
        }
        set {
            this.logPathVariableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Compressed {
        get {
            return this.compressedField;
        }
        set {
            this.compressedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string UpgradeCode {
        get {
            return this.upgradeCodeField;
        }
        set {
            this.upgradeCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string PerMachine {
        get {
            return this.perMachineField;
        }
        set {
            this.perMachineField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
public partial class BootstrapperApplicationDataWixPackageProperties {
    
    private string packageField;
    
    private string vitalField;
    
    private string displayNameField;
    
    private string descriptionField;
    
    private string downloadSizeField;
    
    private string packageSizeField;
    
    private string installedSizeField;
    
    private string packageTypeField;
    
    private string permanentField;
    
    private string logPathVariableField;
    
    private string rollbackLogPathVariableField;
    
    private string compressedField;
    
    private string displayInternalUIField;
    
    private string versionField;
    
    private string cacheField;
    
    private string productCodeField;
    
    private string upgradeCodeField;
    
    private string installConditionField;
    
    [System.Xml.Serialization.XmlAttribute]
    public string Package {
        get {
            return this.packageField;
        }
        set {
            this.packageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Vital {
        get {
            return this.vitalField;
        }
        set {
            this.vitalField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string DisplayName {
        get {
            return this.displayNameField;
        }
        set {
            this.displayNameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Description {
        get {
            return this.descriptionField;
        }
        set {
            this.descriptionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string DownloadSize {
        get {
            return this.downloadSizeField;
        }
        set {
            this.downloadSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string PackageSize {
        get {
            return this.packageSizeField;
        }
        set {
            this.packageSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string InstalledSize {
        get {
            return this.installedSizeField;
        }
        set {
            this.installedSizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string PackageType {
        get {
            return this.packageTypeField;
        }
        set {
            this.packageTypeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Permanent {
        get {
            return this.permanentField;
        }
        set {
            this.permanentField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string LogPathVariable {
        get {
            return this.logPathVariableField;
        }
        set {
            this.logPathVariableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string RollbackLogPathVariable {
        get {
            return this.rollbackLogPathVariableField;
        }
        set {
            this.rollbackLogPathVariableField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Compressed {
        get {
            return this.compressedField;
        }
        set {
            this.compressedField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string DisplayInternalUI {
        get {
            return this.displayInternalUIField;
        }
        set {
            this.displayInternalUIField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Version {
        get {
            return this.versionField;
        }
        set {
            this.versionField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Cache {
        get {
            return this.cacheField;
        }
        set {
            this.cacheField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string ProductCode {
        get {
            return this.productCodeField;
        }
        set {
            this.productCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string UpgradeCode {
        get {
            return this.upgradeCodeField;
        }
        set {
            this.upgradeCodeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string InstallCondition {
        get {
            return this.installConditionField;
        }
        set {
            this.installConditionField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
public partial class BootstrapperApplicationDataWixPayloadProperties {
    
    private string payloadField;
    
    private string packageField;
    
    private string containerField;
    
    private string nameField;
    
    private string sizeField;
    
    private string layoutOnlyField;
    
    [System.Xml.Serialization.XmlAttribute]
    public string Payload {
        get {
            return this.payloadField;
        }
        set {
            this.payloadField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Package {
        get {
            return this.packageField;
        }
        set {
            this.packageField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Container {
        get {
            return this.containerField;
        }
        set {
            this.containerField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string Size {
        get {
            return this.sizeField;
        }
        set {
            this.sizeField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string LayoutOnly {
        get {
            return this.layoutOnlyField;
        }
        set {
            this.layoutOnlyField = value;
        }
    }
}

[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "4.0.30319.33440")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.Xml.Serialization.XmlType(AnonymousType = true, Namespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData")]
public partial class BootstrapperApplicationDataWixMbaPrereqInformation {
    
    private string packageIdField;
    
    private string licenseUrlField;
    
    private string licenseFileField;
    
    [System.Xml.Serialization.XmlAttribute]
    public string PackageId {
        get {
            return this.packageIdField;
        }
        set {
            this.packageIdField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string LicenseUrl {
        get {
            return this.licenseUrlField;
        }
        set {
            this.licenseUrlField = value;
        }
    }
    
    [System.Xml.Serialization.XmlAttribute]
    public string LicenseFile {
        get {
            return this.licenseFileField;
        }
        set {
            this.licenseFileField = value;
        }
    }
}
