/*
 * Holds a Business.Cultures value for the installer settings.
 */
namespace Installer.BLL
{
    public class InstallerSettings
    {
        public Business.Cultures Culture { get; set; }
    }
}
