namespace Rmm
{
	partial class CheckVerDialog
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
			this.btnOkay = new System.Windows.Forms.Button();
			this.labelMsg = new System.Windows.Forms.Label();
			this.labelLink = new System.Windows.Forms.LinkLabel();
			this.SuspendLayout();
			// 
			// btnOkay
			// 
			this.btnOkay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOkay.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOkay.Location = new System.Drawing.Point(230, 70);
			this.btnOkay.Name = "btnOkay";
			this.btnOkay.Size = new System.Drawing.Size(69, 23);
			this.btnOkay.TabIndex = 3;
			this.btnOkay.Text = "&OK";
			// 
			// labelMsg
			// 
			this.labelMsg.AutoSize = true;
			this.labelMsg.Location = new System.Drawing.Point(12, 9);
			this.labelMsg.Name = "labelMsg";
			this.labelMsg.Size = new System.Drawing.Size(62, 13);
			this.labelMsg.TabIndex = 4;
			this.labelMsg.Text = "placeholder";
			this.labelMsg.Visible = false;
			// 
			// labelLink
			// 
			this.labelLink.AutoSize = true;
			this.labelLink.Location = new System.Drawing.Point(12, 36);
			this.labelLink.Name = "labelLink";
			this.labelLink.Size = new System.Drawing.Size(163, 13);
			this.labelLink.TabIndex = 5;
			this.labelLink.TabStop = true;
			this.labelLink.Text = "Click to go to the download page";
			this.labelLink.Visible = false;
			this.labelLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// CheckVerDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(311, 105);
			this.Controls.Add(this.labelLink);
			this.Controls.Add(this.labelMsg);
			this.Controls.Add(this.btnOkay);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CheckVerDialog";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "New Version Status";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion

		private System.Windows.Forms.Button btnOkay;
		private System.Windows.Forms.Label labelMsg;
		private System.Windows.Forms.LinkLabel labelLink;
	}
}
