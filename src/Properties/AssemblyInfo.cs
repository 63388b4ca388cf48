using Microsoft.Tools.WindowsInstallerXml.Bootstrapper;

// The Burn host finds the BA class through this attribute.
[assembly: BootstrapperApplication(typeof(Installer.BLL.Business))]
