/*
 * Shows an About box. The designer sets label texts with {0}/{1} placeholders, and a Load handler
 * added by the constructor fills them from Global values, the browser field and the assembly's
 * company attribute. The logo and the link both open the website through Global.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using Rmm.Properties;

namespace Rmm {
	internal class AboutDialog : System.Windows.Forms.Form {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button btnOkay;
		private System.Windows.Forms.Label progTitle;
		private System.Windows.Forms.Label productVer;
		private System.Windows.Forms.Label kernelVer;
		private System.Windows.Forms.Label copyright;
		private System.Windows.Forms.LinkLabel homePage;
		private System.Windows.Forms.Label label6;
		internal WebBrowser browser;

		protected override void Dispose( bool disposing ) {
			if( disposing && ( components != null ) ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent() {
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.btnOkay = new System.Windows.Forms.Button();
			this.progTitle = new System.Windows.Forms.Label();
			this.productVer = new System.Windows.Forms.Label();
			this.kernelVer = new System.Windows.Forms.Label();
			this.copyright = new System.Windows.Forms.Label();
			this.homePage = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			this.pictureBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox1.Image = global::Rmm.Properties.Resources.icon_80x60;
			this.pictureBox1.Location = new System.Drawing.Point( 12, 12 );
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size( 83, 63 );
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.Click += new System.EventHandler( this.pictureBox1_Click );
			this.btnOkay.Anchor = ( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) );
			this.btnOkay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnOkay.Location = new System.Drawing.Point( 292, 215 );
			this.btnOkay.Name = "btnOkay";
			this.btnOkay.Size = new System.Drawing.Size( 75, 23 );
			this.btnOkay.TabIndex = 1;
			this.btnOkay.Text = "&OK";
			this.progTitle.AutoSize = true;
			this.progTitle.Location = new System.Drawing.Point( 125, 18 );
			this.progTitle.Name = "progTitle";
			this.progTitle.Size = new System.Drawing.Size( 21, 13 );
			this.progTitle.TabIndex = 2;
			this.progTitle.Text = "{0}";
			this.productVer.AutoSize = true;
			this.productVer.Location = new System.Drawing.Point( 125, 41 );
			this.productVer.Name = "productVer";
			this.productVer.Size = new System.Drawing.Size( 107, 13 );
			this.productVer.TabIndex = 3;
			this.productVer.Text = "Interface Version: {0}";
			this.kernelVer.AutoSize = true;
			this.kernelVer.Location = new System.Drawing.Point( 125, 64 );
			this.kernelVer.Name = "kernelVer";
			this.kernelVer.Size = new System.Drawing.Size( 95, 13 );
			this.kernelVer.TabIndex = 5;
			this.kernelVer.Text = "Kernel Version: {0}";
			this.copyright.AutoSize = true;
			this.copyright.Location = new System.Drawing.Point( 125, 87 );
			this.copyright.Name = "copyright";
			this.copyright.Size = new System.Drawing.Size( 97, 13 );
			this.copyright.TabIndex = 6;
			this.copyright.Text = "Copyright © {0} {1}";
			this.homePage.AutoSize = true;
			this.homePage.Location = new System.Drawing.Point( 125, 110 );
			this.homePage.Name = "homePage";
			this.homePage.Size = new System.Drawing.Size( 14, 13 );
			this.homePage.TabIndex = 7;
			this.homePage.TabStop = true;
			this.homePage.Text = "X";
			this.homePage.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.homePage_LinkClicked );
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point( 125, 148 );
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size( 210, 26 );
			this.label6.TabIndex = 8;
			this.label6.Text = "Color Picker derived from Color Picker.NET\r\nCopyright © 2004, 2005 Alex Miller";
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 379, 250 );
			this.Controls.Add( this.label6 );
			this.Controls.Add( this.homePage );
			this.Controls.Add( this.copyright );
			this.Controls.Add( this.kernelVer );
			this.Controls.Add( this.productVer );
			this.Controls.Add( this.progTitle );
			this.Controls.Add( this.btnOkay );
			this.Controls.Add( this.pictureBox1 );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			( ( System.ComponentModel.ISupportInitialize )( this.pictureBox1 ) ).EndInit();
			this.ResumeLayout( false );
			this.PerformLayout();
		}

		internal AboutDialog() {
			this.InitializeComponent();
			// Setting OK as both the cancel and the accept button lets Enter and Esc both close
			// the dialog.
			this.CancelButton = this.btnOkay;
			this.AcceptButton = this.btnOkay;
			this.Text = string.Format( Resources.TITLE_ABOUT, Global.PROG_TITLE_FULL );
			this.Load += ( sender, e ) => {
				this.progTitle.Text = Global.PROG_TITLE_FULL;
				// Formats the designer text: "Interface Version: {0}" with versions 2 and 1
				// becomes "Interface Version: 2.1".
				this.productVer.Text = string.Format( this.productVer.Text,
					Global.MajorVersion + "." + Global.MinorVersion );
				this.kernelVer.Text = string.Format( this.kernelVer.Text, Global.GetKernelVersion( this.browser ) );
				this.copyright.Text = string.Format( International.ENGLISH_CULTURE, this.copyright.Text, System.DateTime.Now.Year, AssemblyCompany );
				this.homePage.Text = "http://www.homepage.example";
			};
		}

		private static string AssemblyCompany { get {
			object[] customAttributes = Assembly.GetExecutingAssembly().GetCustomAttributes( typeof( AssemblyCompanyAttribute ), false );
			// Takes the first company attribute; if the assembly declares none, index 0 throws.
			return ( ( AssemblyCompanyAttribute )customAttributes[ 0 ] ).Company;
		} }

		private void homePage_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e ) {
			Global.WebsiteOpenPage();
		}

		private void pictureBox1_Click(object sender, System.EventArgs e) {
			Global.WebsiteOpenPage();
		}
	}
}
