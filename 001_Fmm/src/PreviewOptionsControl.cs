/*
 * A small user control holding one button that shows a test menu for the FormMain handed to Init.
 * Init has to run before a click, since the click passes the stored FormMain to
 * Global.DisplayTestMenu.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Rmm{
	//*********************************************************************************
	public class PreviewOptionsControl : UserControl{
		FormMain formMain;
		GroupBox gb;
		private IContainer components = null;
		private Button button1;

		//-----------------------------------------------------------------------------
		public PreviewOptionsControl() {
			InitializeComponent();
		}

		//-----------------------------------------------------------------------------
		internal void Init(FormMain formMain, GroupBox gb){
			// A call with either argument null is ignored, leaving any earlier values in place.
			if (formMain == null || gb == null) return;
			this.formMain = formMain;
			this.gb = gb;
		}
		//-----------------------------------------------------------------------------
		private void button1_Click(object sender, EventArgs e){
			// formMain stays null until Init has stored one.
			Global.DisplayTestMenu(formMain);
		}

		//-----------------------------------------------------------------------------
		protected override void Dispose(bool disposing){
			if (disposing && components != null){
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		//-----------------------------------------------------------------------------
		private void InitializeComponent(){
			this.button1 = new Button();
			this.SuspendLayout();
			// 
			// button1
			// 
			this.button1.Location = new Point(2, -1);
			this.button1.Name = "button1";
			this.button1.Size = new Size(108, 23);
			this.button1.TabIndex = 4;
			this.button1.Text = "Show Test Menu";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// PreviewOptionsControl
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.button1);
			this.Name = "PreviewOptionsControl";
			this.Size = new Size(247, 21);
			this.ResumeLayout(false);
		}

	}//--------------------------------- END OF CLASS ----------------------------------
}//--------------------------------- END OF NAMESPACE ------------------------------
