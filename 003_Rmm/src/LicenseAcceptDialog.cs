using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// The licence shown at the first start. Program.Main runs the main form only when this
	/// dialog ends with DialogResult.OK, which only the accept button gives.
	/// </summary>
	public partial class LicenseAcceptDialog : Form
	{
		public LicenseAcceptDialog()
		{
			InitializeComponent();
			// Esc and the close box end the dialog as a decline.
			CancelButton = btnDecline;

			textLicense.Text = Properties.Resources.LICENSE;
			textLicense.Select(0, 0);
		}
	}
}
