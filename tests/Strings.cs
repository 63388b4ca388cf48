using System.Resources;

namespace Installer.Tests
{
    /// <summary>Reads the installer's own strings, as its pages show them.</summary>
    public static class Strings
    {
        private static readonly ResourceManager manager = new ResourceManager("Installer.Resources.strings", typeof(Installer.BLL.Business).Assembly);

        public static string Get(string name)
        {
            return manager.GetString(name);
        }
    }
}
