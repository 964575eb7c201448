using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// A warning with OK and Cancel and an "ignore from now on" checkbox. The caller sets the
	/// caption through Text and reads the checkbox with GetCheckedString.
	/// </summary>
	public partial class IgnoreOkayCanDialog : Form
	{
		public IgnoreOkayCanDialog()
		{
			InitializeComponent();
			AcceptButton = btnOkay;
			CancelButton = btnCancel;
		}

		internal void SetMessage(string msg)
		{
			labelMsg.Text = msg;
		}

		internal void SetCheckboxText(string txt)
		{
			checkbox.Text = txt;
		}

		/// <summary>
		/// "true" when the box is ticked, otherwise an empty string, the form the callers store
		/// their ignore flags in.
		/// </summary>
		internal string GetCheckedString()
		{
			return checkbox.Checked ? "true" : string.Empty;
		}
	}
}
