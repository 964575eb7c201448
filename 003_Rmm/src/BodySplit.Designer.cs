namespace Rmm
{
    partial class BodySplit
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
            this.splitCont = new System.Windows.Forms.SplitContainer();
            this.previewCont = new System.Windows.Forms.GroupBox();
            this.browserCont = new System.Windows.Forms.Panel();
            this.splitCont.Panel2.SuspendLayout();
            this.splitCont.SuspendLayout();
            this.previewCont.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitCont
            // 
            this.splitCont.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitCont.Location = new System.Drawing.Point(0, 0);
            this.splitCont.Name = "splitCont";
            // 
            // splitCont.Panel2
            // 
            this.splitCont.Panel2.Controls.Add(this.previewCont);
            this.splitCont.Size = new System.Drawing.Size(539, 261);
            this.splitCont.SplitterDistance = 225;
            this.splitCont.SplitterWidth = 6;
            this.splitCont.TabIndex = 0;
            // 
            // previewCont
            // 
            this.previewCont.Controls.Add(this.browserCont);
            this.previewCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewCont.Location = new System.Drawing.Point(0, 0);
            this.previewCont.Name = "previewCont";
            this.previewCont.Size = new System.Drawing.Size(304, 257);
            this.previewCont.TabIndex = 0;
            this.previewCont.TabStop = false;
            this.previewCont.Text = "Menu Preview";
            // 
            // browserCont
            // 
            this.browserCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserCont.Location = new System.Drawing.Point(3, 16);
            this.browserCont.Name = "browserCont";
            this.browserCont.Size = new System.Drawing.Size(298, 238);
            this.browserCont.TabIndex = 0;
            // 
            // BodySplit
            // 
            this.Controls.Add(this.splitCont);
            this.Name = "BodySplit";
            this.Size = new System.Drawing.Size(539, 261);
            this.splitCont.Panel2.ResumeLayout(false);
            this.splitCont.ResumeLayout(false);
            this.previewCont.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.SplitContainer splitCont;
        private System.Windows.Forms.GroupBox previewCont;
        protected System.Windows.Forms.Panel browserCont;

    }
}
