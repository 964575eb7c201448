using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// The evaluation notice shown at every start with an evaluation kernel. It only informs: the
	/// evaluation state is kept by FormMain.EvaluationVersionHndlr and lifted only by registering.
	/// </summary>
	public partial class EvaluationDialog : Form
	{
		/// <summary>
		/// days is the number of days left, or -1 when the evaluation period is over (also when
		/// the clock was set back).
		/// </summary>
		public EvaluationDialog(int days)
		{
			InitializeComponent();
			// Enter and Esc both close the dialog through the one OK button.
			AcceptButton = CancelButton = btnOkay;

			if (days == -1)
				labelMsg.Text = Properties.Resources.EVAL_EXPIRED;
			else
				labelMsg.Text = string.Format(labelMsg.Text, days);
		}
	}
}
