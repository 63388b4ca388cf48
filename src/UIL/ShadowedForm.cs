/*
 * Base form that adds one extra class-style bit to its window class when its handle is created.
 */
using System.Windows.Forms;

namespace Installer.UIL {
    public class ShadowedForm : Form {
        protected override System.Windows.Forms.CreateParams CreateParams
        {
            get
            {
                var cp = base.CreateParams;
                // OR-ing keeps every style bit the base form already set.
                cp.ClassStyle |= 131072;
                return cp;
            }
        }
    }
}
