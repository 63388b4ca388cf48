/*
 * Defines a single Setup method that implementing page types provide.
 */
using Microsoft.Deployment.WindowsInstaller;

namespace Installer.BLL
{
    public interface IQuestInstallerPage
    {
        void Setup();
    }
}
