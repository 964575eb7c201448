using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Rmm
{
    /// <summary>
    /// Publish step page. The user picks how the menu is deployed (test, manual or automatic FTP
    /// upload) and, for automatic upload, the FTP settings; Next writes the files.
    /// </summary>
    partial class PublishBody : Body
    {
        internal PublishBody()
        {
            InitializeComponent();

            Load += delegate(Object sender, EventArgs e)
            {
                FormMain.SetStepHelp(Global.HELP_KEYWORD_PUBLISH);

                // Any value other than manual or auto counts as test, the default.
                if (FormMain.deployOp == Global.VAL_DEPLOY_AUTO)
                    autoDeploy.Checked = true;
                else if (FormMain.deployOp == Global.VAL_DEPLOY_MANUAL)
                    manualDeploy.Checked = true;
                else
                    testDeploy.Checked = true;

                hostText.Text = FormMain.ftpHost;
                hostDirectoryText.Text = FormMain.ftpHostDirectory;
                userNameText.Text = FormMain.ftpUserName;
                passwordText.Text = FormMain.ftpPassword;
                ftpGroup.Enabled = autoDeploy.Checked;
            };
        }

        private void autoDeploy_CheckedChanged(object sender, EventArgs e)
        {
            // The FTP settings are used only for automatic upload.
            ftpGroup.Enabled = autoDeploy.Checked;
        }

        /// <summary>
        /// Checks the FTP fields for automatic upload, then writes (and uploads) the files. Nav moves
        /// on to Deploy only when PublishStatusDialog ends with OK.
        /// </summary>
        internal override bool CanGoNext()
        {
            if (autoDeploy.Checked)
            {
                string host = hostText.Text.Trim();
                string dir = hostDirectoryText.Text.Trim();
                if (host == string.Empty || userNameText.Text.Trim() == string.Empty || passwordText.Text == string.Empty)
                {
                    Global.ErrorBox(Properties.Resources.FTP_FIELD_MISSING);
                    hostText.Focus();
                    return false;
                }
                // The upload URL is "ftp://" + host + "/" + directory, so the host must be a bare host
                // name (with an optional port) and the directory a path without leading or trailing
                // slash.
                if (Uri.CheckHostName(Regex.Replace(host, @":\d+$", string.Empty)) == UriHostNameType.Unknown)
                {
                    Global.ErrorBox(Properties.Resources.FTP_BAD_PATH);
                    hostText.Focus();
                    return false;
                }
                if (!Regex.IsMatch(dir, @"^([^/\\]+(/[^/\\]+)*)?$"))
                {
                    Global.ErrorBox(Properties.Resources.FTP_BAD_PATH);
                    hostDirectoryText.Focus();
                    return false;
                }
                // The test page loads the menu files from the menu data path, so the directory should
                // end with that path's folders. Some FTP accounts start elsewhere, so this only warns.
                string webDir = Regex.Replace(Global.GetRemotePublishMenuDataPath(FormMain), "^https?://[^/]*", string.Empty);
                if (!("/" + dir).EndsWith(webDir, StringComparison.Ordinal) &&
                    Global.CancelBox(Properties.Resources.FTP_DIR_MISMATCH))
                {
                    hostDirectoryText.Focus();
                    return false;
                }
            }
            // PublishStatusDialog reads the deploy option and the FTP settings from FormMain.
            GetSettings();
            return new PublishStatusDialog(FormMain).ShowDialog() == DialogResult.OK;
        }

        internal override void GetSettings()
        {
            if (autoDeploy.Checked)
                FormMain.deployOp = Global.VAL_DEPLOY_AUTO;
            else if (manualDeploy.Checked)
                FormMain.deployOp = Global.VAL_DEPLOY_MANUAL;
            else
                FormMain.deployOp = Global.VAL_DEPLOY_TEST;

            FormMain.ftpHost = hostText.Text.Trim();
            FormMain.ftpHostDirectory = hostDirectoryText.Text.Trim();
            FormMain.ftpUserName = userNameText.Text.Trim();
            FormMain.ftpPassword = passwordText.Text;
        }
    }
}
