/*
 * Defines a user-control base that carries a step title and description, and a link type pairing
 * text with a URL.
 */
using System.Windows.Forms;

namespace Installer.BLL
{
    public class InstallerStepBase : UserControl
    {
        public string Title { get; set; }
        public string Description { get; set; }
    }

    public class Link
    {
        public string Text { get; set; }
        public string URL { get; set; }
    }
}
