using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// Shows the licence text read-only (Help > License Agreement). It decides nothing.
	/// </summary>
	public partial class LicenseAgreementDialog : Form
	{
		public LicenseAgreementDialog()
		{
			InitializeComponent();
			// Enter and Esc both close the dialog through the one OK button.
			AcceptButton = CancelButton = btnOkay;

			textLicense.Text = Properties.Resources.LICENSE;
			textLicense.Select(0, 0);
		}
	}
}
