using System;
using System.IO;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// Options > Convert XML Menu Data to JavaScript Data. Writes the JavaScript data of an XML
	/// menu data file beside it, under the same name with the extension .js. The data passes
	/// through a preview page of the dialog's own, so the menu being edited stays as it is.
	/// </summary>
	internal partial class DlgConvertXmlToJavaScript : Form
	{
		private FormMain formMain;
		private RestrictedWebBrowser browser = new RestrictedWebBrowser();

		internal DlgConvertXmlToJavaScript(FormMain formMain)
		{
			InitializeComponent();
			this.formMain = formMain;
			AcceptButton = btnConvert;
			CancelButton = btnClose;

			histCombo.Items.AddRange(formMain.converterXmlSrcHistList.ToArray());
			if (histCombo.Items.Count != 0)
				histCombo.SelectedIndex = 0;
			textDataName.Text = formMain.converterJsDataName;

			helpProvider.HelpNamespace = Global.HelpUrl;
			helpProvider.SetHelpKeyword(this, Global.HELP_KEYWORD_CONVERT_XML_TO_JS);

			// The page's script does the conversion, so Convert waits until the page has loaded.
			btnConvert.Enabled = false;
			browser.DocumentCompleted +=
				delegate(object sender, WebBrowserDocumentCompletedEventArgs e)
				{
					btnConvert.Enabled = true;
				};
			browser.Url = Global.ClientBrowserUrl;

			FormClosed +=
				delegate(object sender, FormClosedEventArgs e)
				{
					browser.Dispose();
				};
		}

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			if (openFileDialog.ShowDialog() == DialogResult.OK)
				histCombo.NewItemHandlr(openFileDialog.FileName);
		}

		/// <summary>
		/// On success the source joins the converter history and the data name is kept; FormMain
		/// persists both when it closes. Any error leaves the dialog open.
		/// </summary>
		private void btnConvert_Click(object sender, EventArgs e)
		{
			string src = histCombo.Text.Trim();
			if (src == string.Empty)
			{
				Global.ErrorBox(Properties.Resources.CONVERTER_XML_SRC_FIELD_EMPTY);
				histCombo.Focus();
				return;
			}
			if (!Path.GetExtension(src).Equals(".xml", StringComparison.OrdinalIgnoreCase))
			{
				Global.ErrorBox(Properties.Resources.CONVERTER_BAD_XML_EXT);
				histCombo.Focus();
				return;
			}
			if (!File.Exists(src))
			{
				Global.ErrorBox(string.Format(Properties.Resources.CONVERTER_XML_SRC_NOT_FOUND, src));
				histCombo.Focus();
				return;
			}

			string dataName = textDataName.Text.Trim();
			if (dataName == string.Empty)
			{
				Global.ErrorBox(Properties.Resources.MISSING_JS_DATA_NAME);
				textDataName.Focus();
				return;
			}
			if (!Global.IsValidDataName(dataName))
			{
				Global.ErrorBox(Properties.Resources.BAD_JS_DATA_NAME);
				textDataName.Focus();
				return;
			}

			if (!ClientUtil.LoadData(browser, src))
			{
				Global.ErrorBox(string.Format(Properties.Resources.CONVERTER_BAD_XML_SRC, src));
				histCombo.Focus();
				return;
			}

			// SerializeToJs puts GENERATOR_BRAND first; the file is written in UTF-8 like the
			// project's rm-data.js in FormMain.SaveProject.
			string jsData = ClientUtil.SerializeToJs(browser, dataName, false);
			string dest = Path.ChangeExtension(src, ".js");
			try
			{
				Global.WriteFile(dest, jsData, true);
			}
			catch
			{
				Global.ErrorBox(string.Format(Properties.Resources.CONVERTER_WRITE_ERROR, dest));
				return;
			}

			Global.AddToHistoryList(src, formMain.converterXmlSrcHistList);
			formMain.converterJsDataName = dataName;
			DialogResult = DialogResult.OK;
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			Global.SendF1();
		}
	}
}
