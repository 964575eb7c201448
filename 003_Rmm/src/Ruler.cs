/*
 * Draws a two-pixel divider from two one-pixel panels, black on top and white below; their anchors
 * keep them at top and bottom edges while widening with the control.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// A thin two-tone horizontal divider line.
	/// </summary>
	class Ruler : UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private Panel whiteRule;
		private Panel blackRule;

		public Ruler()
		{
			InitializeComponent();
			// Tab navigation skips the divider.
			this.TabStop = false;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.whiteRule = new Panel();
			this.blackRule = new Panel();
			this.SuspendLayout();
			// 
			// whiteRule
			// 
			this.whiteRule.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.whiteRule.BackColor = Color.White;
			this.whiteRule.Location = new Point(0, 1);
			this.whiteRule.Margin = new Padding(0);
			this.whiteRule.Name = "whiteRule";
			this.whiteRule.Size = new Size(300, 1);
			this.whiteRule.TabIndex = 17;
			// 
			// blackRule
			// 
			this.blackRule.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.blackRule.BackColor = Color.Black;
			this.blackRule.Location = new Point(0, 0);
			this.blackRule.Margin = new Padding(0);
			this.blackRule.Name = "blackRule";
			this.blackRule.Size = new Size(300, 1);
			this.blackRule.TabIndex = 16;
			// 
			// Ruler
			// 
			this.Controls.Add(this.whiteRule);
			this.Controls.Add(this.blackRule);
			this.Location = new Point(13, 12);
			this.Margin = new Padding(0);
			this.Name = "Ruler";
			this.Size = new Size(300, 2);
			this.ResumeLayout(false);
		}
	}
}
