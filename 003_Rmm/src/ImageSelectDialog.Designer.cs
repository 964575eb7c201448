namespace Rmm
{
	partial class ImageSelectDialog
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

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupNormal = new System.Windows.Forms.GroupBox();
			this.labelNormalFile = new System.Windows.Forms.Label();
			this.comboNormal = new System.Windows.Forms.ComboBox();
			this.labelNormalUrl = new System.Windows.Forms.Label();
			this.textNormalUrl = new System.Windows.Forms.TextBox();
			this.btnNormalUrl = new System.Windows.Forms.Button();
			this.labelNormalSize = new System.Windows.Forms.Label();
			this.pictureNormal = new System.Windows.Forms.PictureBox();
			this.groupOver = new System.Windows.Forms.GroupBox();
			this.labelOverFile = new System.Windows.Forms.Label();
			this.comboOver = new System.Windows.Forms.ComboBox();
			this.labelOverUrl = new System.Windows.Forms.Label();
			this.textOverUrl = new System.Windows.Forms.TextBox();
			this.btnOverUrl = new System.Windows.Forms.Button();
			this.labelOverSize = new System.Windows.Forms.Label();
			this.pictureOver = new System.Windows.Forms.PictureBox();
			this.btnOkay = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.fileSystemWatcher = new System.IO.FileSystemWatcher();
			this.groupNormal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureNormal)).BeginInit();
			this.groupOver.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureOver)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).BeginInit();
			this.SuspendLayout();
			// 
			// groupNormal
			// 
			this.groupNormal.Controls.Add(this.labelNormalFile);
			this.groupNormal.Controls.Add(this.comboNormal);
			this.groupNormal.Controls.Add(this.labelNormalUrl);
			this.groupNormal.Controls.Add(this.textNormalUrl);
			this.groupNormal.Controls.Add(this.btnNormalUrl);
			this.groupNormal.Controls.Add(this.labelNormalSize);
			this.groupNormal.Controls.Add(this.pictureNormal);
			this.groupNormal.Location = new System.Drawing.Point(12, 12);
			this.groupNormal.Name = "groupNormal";
			this.groupNormal.Size = new System.Drawing.Size(446, 135);
			this.groupNormal.TabIndex = 0;
			this.groupNormal.TabStop = false;
			this.groupNormal.Text = "Normal State";
			// 
			// labelNormalFile
			// 
			this.labelNormalFile.AutoSize = true;
			this.labelNormalFile.Location = new System.Drawing.Point(10, 22);
			this.labelNormalFile.Name = "labelNormalFile";
			this.labelNormalFile.Size = new System.Drawing.Size(55, 13);
			this.labelNormalFile.TabIndex = 0;
			this.labelNormalFile.Text = "Image file:";
			// 
			// comboNormal
			// 
			this.comboNormal.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboNormal.FormattingEnabled = true;
			this.comboNormal.Location = new System.Drawing.Point(80, 19);
			this.comboNormal.Name = "comboNormal";
			this.comboNormal.Size = new System.Drawing.Size(200, 21);
			this.comboNormal.TabIndex = 1;
			this.comboNormal.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// labelNormalUrl
			// 
			this.labelNormalUrl.AutoSize = true;
			this.labelNormalUrl.Location = new System.Drawing.Point(10, 52);
			this.labelNormalUrl.Name = "labelNormalUrl";
			this.labelNormalUrl.Size = new System.Drawing.Size(61, 13);
			this.labelNormalUrl.TabIndex = 2;
			this.labelNormalUrl.Text = "Image URL:";
			// 
			// textNormalUrl
			// 
			this.textNormalUrl.Location = new System.Drawing.Point(80, 49);
			this.textNormalUrl.Name = "textNormalUrl";
			this.textNormalUrl.Size = new System.Drawing.Size(200, 20);
			this.textNormalUrl.TabIndex = 3;
			// 
			// btnNormalUrl
			// 
			this.btnNormalUrl.Location = new System.Drawing.Point(205, 75);
			this.btnNormalUrl.Name = "btnNormalUrl";
			this.btnNormalUrl.Size = new System.Drawing.Size(75, 23);
			this.btnNormalUrl.TabIndex = 4;
			this.btnNormalUrl.Text = "&Apply URL";
			this.btnNormalUrl.Click += new System.EventHandler(this.btnUrl_Click);
			// 
			// labelNormalSize
			// 
			this.labelNormalSize.AutoSize = true;
			this.labelNormalSize.Location = new System.Drawing.Point(77, 108);
			this.labelNormalSize.Name = "labelNormalSize";
			this.labelNormalSize.Size = new System.Drawing.Size(0, 13);
			this.labelNormalSize.TabIndex = 5;
			// 
			// pictureNormal
			// 
			this.pictureNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureNormal.Location = new System.Drawing.Point(296, 16);
			this.pictureNormal.Name = "pictureNormal";
			this.pictureNormal.Size = new System.Drawing.Size(140, 110);
			this.pictureNormal.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureNormal.TabIndex = 6;
			this.pictureNormal.TabStop = false;
			// 
			// groupOver
			// 
			this.groupOver.Controls.Add(this.labelOverFile);
			this.groupOver.Controls.Add(this.comboOver);
			this.groupOver.Controls.Add(this.labelOverUrl);
			this.groupOver.Controls.Add(this.textOverUrl);
			this.groupOver.Controls.Add(this.btnOverUrl);
			this.groupOver.Controls.Add(this.labelOverSize);
			this.groupOver.Controls.Add(this.pictureOver);
			this.groupOver.Location = new System.Drawing.Point(12, 153);
			this.groupOver.Name = "groupOver";
			this.groupOver.Size = new System.Drawing.Size(446, 135);
			this.groupOver.TabIndex = 1;
			this.groupOver.TabStop = false;
			this.groupOver.Text = "Rollover State";
			// 
			// labelOverFile
			// 
			this.labelOverFile.AutoSize = true;
			this.labelOverFile.Location = new System.Drawing.Point(10, 22);
			this.labelOverFile.Name = "labelOverFile";
			this.labelOverFile.Size = new System.Drawing.Size(55, 13);
			this.labelOverFile.TabIndex = 0;
			this.labelOverFile.Text = "Image file:";
			// 
			// comboOver
			// 
			this.comboOver.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboOver.FormattingEnabled = true;
			this.comboOver.Location = new System.Drawing.Point(80, 19);
			this.comboOver.Name = "comboOver";
			this.comboOver.Size = new System.Drawing.Size(200, 21);
			this.comboOver.TabIndex = 1;
			this.comboOver.SelectedIndexChanged += new System.EventHandler(this.combo_SelectedIndexChanged);
			// 
			// labelOverUrl
			// 
			this.labelOverUrl.AutoSize = true;
			this.labelOverUrl.Location = new System.Drawing.Point(10, 52);
			this.labelOverUrl.Name = "labelOverUrl";
			this.labelOverUrl.Size = new System.Drawing.Size(61, 13);
			this.labelOverUrl.TabIndex = 2;
			this.labelOverUrl.Text = "Image URL:";
			// 
			// textOverUrl
			// 
			this.textOverUrl.Location = new System.Drawing.Point(80, 49);
			this.textOverUrl.Name = "textOverUrl";
			this.textOverUrl.Size = new System.Drawing.Size(200, 20);
			this.textOverUrl.TabIndex = 3;
			// 
			// btnOverUrl
			// 
			this.btnOverUrl.Location = new System.Drawing.Point(205, 75);
			this.btnOverUrl.Name = "btnOverUrl";
			this.btnOverUrl.Size = new System.Drawing.Size(75, 23);
			this.btnOverUrl.TabIndex = 4;
			this.btnOverUrl.Text = "A&pply URL";
			this.btnOverUrl.Click += new System.EventHandler(this.btnUrl_Click);
			// 
			// labelOverSize
			// 
			this.labelOverSize.AutoSize = true;
			this.labelOverSize.Location = new System.Drawing.Point(77, 108);
			this.labelOverSize.Name = "labelOverSize";
			this.labelOverSize.Size = new System.Drawing.Size(0, 13);
			this.labelOverSize.TabIndex = 5;
			// 
			// pictureOver
			// 
			this.pictureOver.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureOver.Location = new System.Drawing.Point(296, 16);
			this.pictureOver.Name = "pictureOver";
			this.pictureOver.Size = new System.Drawing.Size(140, 110);
			this.pictureOver.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureOver.TabIndex = 6;
			this.pictureOver.TabStop = false;
			// 
			// btnOkay
			// 
			this.btnOkay.Location = new System.Drawing.Point(221, 298);
			this.btnOkay.Name = "btnOkay";
			this.btnOkay.Size = new System.Drawing.Size(75, 23);
			this.btnOkay.TabIndex = 2;
			this.btnOkay.Text = "&OK";
			this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(302, 298);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 3;
			this.btnCancel.Text = "&Cancel";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(383, 298);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// fileSystemWatcher
			// 
			this.fileSystemWatcher.NotifyFilter = System.IO.NotifyFilters.FileName;
			this.fileSystemWatcher.SynchronizingObject = this;
			this.fileSystemWatcher.Created += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
			this.fileSystemWatcher.Deleted += new System.IO.FileSystemEventHandler(this.fileSystemWatcher_Changed);
			this.fileSystemWatcher.Renamed += new System.IO.RenamedEventHandler(this.fileSystemWatcher_Changed);
			// 
			// ImageSelectDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(470, 333);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOkay);
			this.Controls.Add(this.groupOver);
			this.Controls.Add(this.groupNormal);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ImageSelectDialog";
			this.helpProvider.SetShowHelp(this, true);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select Images";
			this.groupNormal.ResumeLayout(false);
			this.groupNormal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureNormal)).EndInit();
			this.groupOver.ResumeLayout(false);
			this.groupOver.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureOver)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileSystemWatcher)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.GroupBox groupNormal;
		private System.Windows.Forms.Label labelNormalFile;
		private System.Windows.Forms.ComboBox comboNormal;
		private System.Windows.Forms.Label labelNormalUrl;
		private System.Windows.Forms.TextBox textNormalUrl;
		private System.Windows.Forms.Button btnNormalUrl;
		private System.Windows.Forms.Label labelNormalSize;
		private System.Windows.Forms.PictureBox pictureNormal;
		private System.Windows.Forms.GroupBox groupOver;
		private System.Windows.Forms.Label labelOverFile;
		private System.Windows.Forms.ComboBox comboOver;
		private System.Windows.Forms.Label labelOverUrl;
		private System.Windows.Forms.TextBox textOverUrl;
		private System.Windows.Forms.Button btnOverUrl;
		private System.Windows.Forms.Label labelOverSize;
		private System.Windows.Forms.PictureBox pictureOver;
		private System.Windows.Forms.Button btnOkay;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.HelpProvider helpProvider;
		internal System.IO.FileSystemWatcher fileSystemWatcher;
	}
}
