namespace Rmm
{
	partial class DlgConvertXmlToJavaScript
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
			this.components = new System.ComponentModel.Container();
			this.labelSrc = new System.Windows.Forms.Label();
			this.histCombo = new Rmm.HistoryComboBox(this.components);
			this.btnBrowse = new System.Windows.Forms.Button();
			this.labelDataName = new System.Windows.Forms.Label();
			this.textDataName = new System.Windows.Forms.TextBox();
			this.btnConvert = new System.Windows.Forms.Button();
			this.btnClose = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// labelSrc
			// 
			this.labelSrc.AutoSize = true;
			this.labelSrc.Location = new System.Drawing.Point(12, 15);
			this.labelSrc.Name = "labelSrc";
			this.labelSrc.Size = new System.Drawing.Size(126, 13);
			this.labelSrc.TabIndex = 0;
			this.labelSrc.Text = "XML Menu Data File:";
			// 
			// histCombo
			// 
			this.histCombo.FormattingEnabled = true;
			this.histCombo.Location = new System.Drawing.Point(15, 31);
			this.histCombo.Name = "histCombo";
			this.histCombo.Size = new System.Drawing.Size(380, 21);
			this.histCombo.TabIndex = 1;
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(401, 30);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(80, 23);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "&Browse...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// labelDataName
			// 
			this.labelDataName.AutoSize = true;
			this.labelDataName.Location = new System.Drawing.Point(12, 67);
			this.labelDataName.Name = "labelDataName";
			this.labelDataName.Size = new System.Drawing.Size(131, 13);
			this.labelDataName.TabIndex = 3;
			this.labelDataName.Text = "JavaScript Data Name:";
			// 
			// textDataName
			// 
			this.textDataName.Location = new System.Drawing.Point(15, 83);
			this.textDataName.Name = "textDataName";
			this.textDataName.Size = new System.Drawing.Size(200, 20);
			this.textDataName.TabIndex = 4;
			// 
			// btnConvert
			// 
			this.btnConvert.Location = new System.Drawing.Point(244, 124);
			this.btnConvert.Name = "btnConvert";
			this.btnConvert.Size = new System.Drawing.Size(75, 23);
			this.btnConvert.TabIndex = 5;
			this.btnConvert.Text = "C&onvert";
			this.btnConvert.Click += new System.EventHandler(this.btnConvert_Click);
			// 
			// btnClose
			// 
			this.btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnClose.Location = new System.Drawing.Point(325, 124);
			this.btnClose.Name = "btnClose";
			this.btnClose.Size = new System.Drawing.Size(75, 23);
			this.btnClose.TabIndex = 6;
			this.btnClose.Text = "&Close";
			// 
			// btnHelp
			// 
			this.btnHelp.Location = new System.Drawing.Point(406, 124);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 23);
			this.btnHelp.TabIndex = 7;
			this.btnHelp.Text = "&Help";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "XML Files (*.xml)|*.xml";
			this.openFileDialog.Title = "Select XML Menu Data File";
			// 
			// DlgConvertXmlToJavaScript
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(493, 159);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnClose);
			this.Controls.Add(this.btnConvert);
			this.Controls.Add(this.textDataName);
			this.Controls.Add(this.labelDataName);
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.histCombo);
			this.Controls.Add(this.labelSrc);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DlgConvertXmlToJavaScript";
			this.helpProvider.SetShowHelp(this, true);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Convert XML Menu Data to JavaScript Data";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelSrc;
		private Rmm.HistoryComboBox histCombo;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.Label labelDataName;
		private System.Windows.Forms.TextBox textDataName;
		private System.Windows.Forms.Button btnConvert;
		private System.Windows.Forms.Button btnClose;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.OpenFileDialog openFileDialog;
		private System.Windows.Forms.HelpProvider helpProvider;
	}
}
