namespace Rmm
{
    partial class PublishBody
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.deployGroup = new System.Windows.Forms.GroupBox();
            this.testDeploy = new System.Windows.Forms.RadioButton();
            this.manualDeploy = new System.Windows.Forms.RadioButton();
            this.autoDeploy = new System.Windows.Forms.RadioButton();
            this.ftpGroup = new System.Windows.Forms.GroupBox();
            this.hostLabel = new System.Windows.Forms.Label();
            this.hostText = new System.Windows.Forms.TextBox();
            this.hostDirectoryLabel = new System.Windows.Forms.Label();
            this.hostDirectoryText = new System.Windows.Forms.TextBox();
            this.userNameLabel = new System.Windows.Forms.Label();
            this.userNameText = new System.Windows.Forms.TextBox();
            this.passwordLabel = new System.Windows.Forms.Label();
            this.passwordText = new System.Windows.Forms.TextBox();
            this.deployGroup.SuspendLayout();
            this.ftpGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // deployGroup
            // 
            this.deployGroup.Controls.Add(this.testDeploy);
            this.deployGroup.Controls.Add(this.manualDeploy);
            this.deployGroup.Controls.Add(this.autoDeploy);
            this.deployGroup.Location = new System.Drawing.Point(25, 20);
            this.deployGroup.Name = "deployGroup";
            this.deployGroup.Size = new System.Drawing.Size(420, 96);
            this.deployGroup.TabIndex = 0;
            this.deployGroup.TabStop = false;
            this.deployGroup.Text = "Deploy Option";
            // 
            // testDeploy
            // 
            this.testDeploy.AutoSize = true;
            this.testDeploy.Location = new System.Drawing.Point(15, 20);
            this.testDeploy.Name = "testDeploy";
            this.testDeploy.Size = new System.Drawing.Size(263, 17);
            this.testDeploy.TabIndex = 0;
            this.testDeploy.Text = "Test the menu locally (files stay in the project folder)";
            // 
            // manualDeploy
            // 
            this.manualDeploy.AutoSize = true;
            this.manualDeploy.Location = new System.Drawing.Point(15, 43);
            this.manualDeploy.Name = "manualDeploy";
            this.manualDeploy.Size = new System.Drawing.Size(244, 17);
            this.manualDeploy.TabIndex = 1;
            this.manualDeploy.Text = "Publish for the website (upload the files yourself)";
            // 
            // autoDeploy
            // 
            this.autoDeploy.AutoSize = true;
            this.autoDeploy.Location = new System.Drawing.Point(15, 66);
            this.autoDeploy.Name = "autoDeploy";
            this.autoDeploy.Size = new System.Drawing.Size(247, 17);
            this.autoDeploy.TabIndex = 2;
            this.autoDeploy.Text = "Publish for the website and upload the files by FTP";
            this.autoDeploy.CheckedChanged += new System.EventHandler(this.autoDeploy_CheckedChanged);
            // 
            // ftpGroup
            // 
            this.ftpGroup.Controls.Add(this.hostLabel);
            this.ftpGroup.Controls.Add(this.hostText);
            this.ftpGroup.Controls.Add(this.hostDirectoryLabel);
            this.ftpGroup.Controls.Add(this.hostDirectoryText);
            this.ftpGroup.Controls.Add(this.userNameLabel);
            this.ftpGroup.Controls.Add(this.userNameText);
            this.ftpGroup.Controls.Add(this.passwordLabel);
            this.ftpGroup.Controls.Add(this.passwordText);
            this.ftpGroup.Enabled = false;
            this.ftpGroup.Location = new System.Drawing.Point(25, 128);
            this.ftpGroup.Name = "ftpGroup";
            this.ftpGroup.Size = new System.Drawing.Size(420, 130);
            this.ftpGroup.TabIndex = 1;
            this.ftpGroup.TabStop = false;
            this.ftpGroup.Text = "FTP Settings";
            // 
            // hostLabel
            // 
            this.hostLabel.AutoSize = true;
            this.hostLabel.Location = new System.Drawing.Point(15, 28);
            this.hostLabel.Name = "hostLabel";
            this.hostLabel.Size = new System.Drawing.Size(58, 13);
            this.hostLabel.TabIndex = 0;
            this.hostLabel.Text = "FTP Host:";
            // 
            // hostText
            // 
            this.hostText.Location = new System.Drawing.Point(110, 25);
            this.hostText.Name = "hostText";
            this.hostText.Size = new System.Drawing.Size(290, 20);
            this.hostText.TabIndex = 1;
            // 
            // hostDirectoryLabel
            // 
            this.hostDirectoryLabel.AutoSize = true;
            this.hostDirectoryLabel.Location = new System.Drawing.Point(15, 53);
            this.hostDirectoryLabel.Name = "hostDirectoryLabel";
            this.hostDirectoryLabel.Size = new System.Drawing.Size(78, 13);
            this.hostDirectoryLabel.TabIndex = 2;
            this.hostDirectoryLabel.Text = "Host Directory:";
            // 
            // hostDirectoryText
            // 
            this.hostDirectoryText.Location = new System.Drawing.Point(110, 50);
            this.hostDirectoryText.Name = "hostDirectoryText";
            this.hostDirectoryText.Size = new System.Drawing.Size(290, 20);
            this.hostDirectoryText.TabIndex = 3;
            // 
            // userNameLabel
            // 
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new System.Drawing.Point(15, 78);
            this.userNameLabel.Name = "userNameLabel";
            this.userNameLabel.Size = new System.Drawing.Size(63, 13);
            this.userNameLabel.TabIndex = 4;
            this.userNameLabel.Text = "User Name:";
            // 
            // userNameText
            // 
            this.userNameText.Location = new System.Drawing.Point(110, 75);
            this.userNameText.Name = "userNameText";
            this.userNameText.Size = new System.Drawing.Size(290, 20);
            this.userNameText.TabIndex = 5;
            // 
            // passwordLabel
            // 
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new System.Drawing.Point(15, 103);
            this.passwordLabel.Name = "passwordLabel";
            this.passwordLabel.Size = new System.Drawing.Size(56, 13);
            this.passwordLabel.TabIndex = 6;
            this.passwordLabel.Text = "Password:";
            // 
            // passwordText
            // 
            this.passwordText.Location = new System.Drawing.Point(110, 100);
            this.passwordText.Name = "passwordText";
            this.passwordText.PasswordChar = '*';
            this.passwordText.Size = new System.Drawing.Size(290, 20);
            this.passwordText.TabIndex = 7;
            // 
            // PublishBody
            // 
            this.Controls.Add(this.deployGroup);
            this.Controls.Add(this.ftpGroup);
            this.Name = "PublishBody";
            this.Size = new System.Drawing.Size(470, 280);
            this.deployGroup.ResumeLayout(false);
            this.deployGroup.PerformLayout();
            this.ftpGroup.ResumeLayout(false);
            this.ftpGroup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox deployGroup;
        private System.Windows.Forms.RadioButton testDeploy;
        private System.Windows.Forms.RadioButton manualDeploy;
        private System.Windows.Forms.RadioButton autoDeploy;
        private System.Windows.Forms.GroupBox ftpGroup;
        private System.Windows.Forms.Label hostLabel;
        private System.Windows.Forms.TextBox hostText;
        private System.Windows.Forms.Label hostDirectoryLabel;
        private System.Windows.Forms.TextBox hostDirectoryText;
        private System.Windows.Forms.Label userNameLabel;
        private System.Windows.Forms.TextBox userNameText;
        private System.Windows.Forms.Label passwordLabel;
        private System.Windows.Forms.TextBox passwordText;

    }
}
