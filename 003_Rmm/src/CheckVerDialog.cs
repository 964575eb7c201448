using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// A dialog box which is shown after the 'Check Version' function completes.
	/// </summary>
	public partial class CheckVerDialog : Form
	{
		/// <summary>
		/// Shows either the new-version message with the download link, or the up-to-date message
		/// alone.
		/// </summary>
		public CheckVerDialog(Boolean newVerAvail)
        {
            InitializeComponent();
			// Enter and Esc both close the dialog through the one OK button.
			AcceptButton = CancelButton = btnOkay;	// set ESC key too

			if (newVerAvail)
			{
				labelMsg.Text = Properties.Resources.CHECK_VER_NEW;
				labelLink.Visible = true;
			}
			else
				labelMsg.Text = Properties.Resources.CHECK_VER_CURRENT;

			labelMsg.Visible = true;
        }

		private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Global.WebsiteOpenPage("/download");
		}
	}
}
