using System.Windows.Forms;

namespace Rmm
{
    /// <summary>
    /// Base of the wizard parts (Nav, the heads and the bodies), which sit directly on the main
    /// form.
    /// </summary>
    class WizardControl : UserControl
    {
        /// <summary>
        /// The main form that hosts this control, or null while the control is not on it.
        /// </summary>
        internal FormMain FormMain
        {
            get { return Parent as FormMain; }
        }
    }
}
