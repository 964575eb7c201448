namespace Rmm
{
	partial class Nav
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
			this.help = new System.Windows.Forms.Button();
			this.cancel = new System.Windows.Forms.Button();
			this.next = new System.Windows.Forms.Button();
			this.back = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// help
			// 
			this.help.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.help.Location = new System.Drawing.Point(261, 4);
			this.help.Name = "help";
			this.help.Size = new System.Drawing.Size(75, 23);
			this.help.TabIndex = 13;
			this.help.Text = "Help";
			this.help.Click += new System.EventHandler(this.help_Click);
			// 
			// cancel
			// 
			this.cancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.cancel.Enabled = false;
			this.cancel.Location = new System.Drawing.Point(179, 4);
			this.cancel.Name = "cancel";
			this.cancel.Size = new System.Drawing.Size(75, 23);
			this.cancel.TabIndex = 12;
			this.cancel.Text = "Start Over";
			this.cancel.Click += new System.EventHandler(this.cancel_Click);
			// 
			// next
			// 
			this.next.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.next.Location = new System.Drawing.Point(85, 4);
			this.next.Name = "next";
			this.next.Size = new System.Drawing.Size(75, 23);
			this.next.TabIndex = 11;
			this.next.Text = "Next >";
			this.next.Click += new System.EventHandler(this.next_Click);
			// 
			// back
			// 
			this.back.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.back.Enabled = false;
			this.back.Location = new System.Drawing.Point(3, 4);
			this.back.Name = "back";
			this.back.Size = new System.Drawing.Size(75, 23);
			this.back.TabIndex = 10;
			this.back.Text = "< Back";
			this.back.Click += new System.EventHandler(this.back_Click);
			// 
			// Nav
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.help);
			this.Controls.Add(this.cancel);
			this.Controls.Add(this.next);
			this.Controls.Add(this.back);
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "Nav";
			this.Padding = new System.Windows.Forms.Padding(0, 3, 0, 3);
			this.Size = new System.Drawing.Size(336, 30);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button cancel;
		private System.Windows.Forms.Button back;
		private System.Windows.Forms.Button next;
		private System.Windows.Forms.Button help;
	}
}
