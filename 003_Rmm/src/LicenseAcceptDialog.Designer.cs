namespace Rmm
{
	partial class LicenseAcceptDialog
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
			this.labelMsg = new System.Windows.Forms.Label();
			this.textLicense = new System.Windows.Forms.TextBox();
			this.btnAccept = new System.Windows.Forms.Button();
			this.btnDecline = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelMsg
			// 
			this.labelMsg.AutoSize = true;
			this.labelMsg.Location = new System.Drawing.Point(12, 9);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(393, 13);
			this.labelMsg.TabIndex = 0;
			this.labelMsg.Text = "Please read the following license agreement. You must accept it to use the program.";
			// 
			// textLicense
			// 
			this.textLicense.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textLicense.BackColor = System.Drawing.SystemColors.Window;
			this.textLicense.Location = new System.Drawing.Point(12, 32);
			this.textLicense.Multiline = true;
			this.textLicense.Name = "textLicense";
			this.textLicense.ReadOnly = true;
			this.textLicense.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textLicense.Size = new System.Drawing.Size(520, 330);
			this.textLicense.TabIndex = 1;
			// 
			// btnAccept
			// 
			this.btnAccept.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnAccept.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnAccept.Location = new System.Drawing.Point(356, 374);
			this.btnAccept.Name = "btnAccept";
			this.btnAccept.Size = new System.Drawing.Size(85, 23);
			this.btnAccept.TabIndex = 2;
			this.btnAccept.Text = "I &Accept";
			// 
			// btnDecline
			// 
			this.btnDecline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnDecline.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnDecline.Location = new System.Drawing.Point(447, 374);
			this.btnDecline.Name = "btnDecline";
			this.btnDecline.Size = new System.Drawing.Size(85, 23);
			this.btnDecline.TabIndex = 3;
			this.btnDecline.Text = "I &Decline";
			// 
			// LicenseAcceptDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(544, 409);
			this.Controls.Add(this.btnDecline);
			this.Controls.Add(this.btnAccept);
			this.Controls.Add(this.textLicense);
			this.Controls.Add(this.labelMsg);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "LicenseAcceptDialog";
			this.ShowIcon = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Rounded Menu Maker License Agreement";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.TextBox textLicense;
		private System.Windows.Forms.Button btnAccept;
		private System.Windows.Forms.Button btnDecline;
	}
}
