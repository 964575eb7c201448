using System;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// A window that shows the target of a link clicked in the preview. FormMain keeps one
	/// instance and sets a new Url on it while it is visible.
	/// </summary>
	public partial class UrlViewer : Form
	{
		public UrlViewer()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The page shown. Setting it navigates the browser and puts the address in the caption.
		/// </summary>
		internal Uri Url
		{
			get { return browser.Url; }
			set
			{
				browser.Url = value;
				Text = value.ToString();
			}
		}
	}
}
