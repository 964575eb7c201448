using System.Drawing;

namespace Rmm
{
    partial class MyColorDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MyColorDialog));
            this.colorPanel1 = new Sano.PersonalProjects.ColorPicker.Controls.ColorPanel();
            this.okay = new System.Windows.Forms.Button();
            this.cancel = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabColor = new System.Windows.Forms.TabPage();
            this.tabTransparent = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl.SuspendLayout();
            this.tabColor.SuspendLayout();
            this.tabTransparent.SuspendLayout();
            this.SuspendLayout();
            // 
            // colorPanel1
            // 
            this.colorPanel1.Location = new System.Drawing.Point(3, 16);
            this.colorPanel1.Name = "colorPanel1";
            this.colorPanel1.Settings = ((Sano.PersonalProjects.ColorPicker.Controls.ColorPanelSettings)(resources.GetObject("colorPanel1.Settings")));
            this.colorPanel1.Size = new System.Drawing.Size(568, 272);
            this.colorPanel1.TabIndex = 0;
            // 
            // okay
            // 
            this.okay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okay.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okay.Location = new System.Drawing.Point(417, 339);
            this.okay.Name = "okay";
            this.okay.Size = new System.Drawing.Size(75, 23);
            this.okay.TabIndex = 1;
            this.okay.Text = "OK";
            this.okay.UseVisualStyleBackColor = true;
            this.okay.Click += new System.EventHandler(this.okay_Click);
            // 
            // cancel
            // 
            this.cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancel.Location = new System.Drawing.Point(498, 339);
            this.cancel.Name = "cancel";
            this.cancel.Size = new System.Drawing.Size(75, 23);
            this.cancel.TabIndex = 2;
            this.cancel.Text = "Cancel";
            this.cancel.UseVisualStyleBackColor = true;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabColor);
            this.tabControl.Controls.Add(this.tabTransparent);
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(589, 331);
            this.tabControl.TabIndex = 4;
            // 
            // tabColor
            // 
            this.tabColor.Controls.Add(this.colorPanel1);
            this.tabColor.Location = new System.Drawing.Point(4, 22);
            this.tabColor.Name = "tabColor";
            this.tabColor.Padding = new System.Windows.Forms.Padding(3);
            this.tabColor.Size = new System.Drawing.Size(581, 305);
            this.tabColor.TabIndex = 1;
            this.tabColor.Text = "Color";
            this.tabColor.UseVisualStyleBackColor = true;
            // 
            // tabTransparent
            // 
            this.tabTransparent.Controls.Add(this.label1);
            this.tabTransparent.Location = new System.Drawing.Point(4, 22);
            this.tabTransparent.Name = "tabTransparent";
            this.tabTransparent.Padding = new System.Windows.Forms.Padding(3);
            this.tabTransparent.Size = new System.Drawing.Size(581, 305);
            this.tabTransparent.TabIndex = 0;
            this.tabTransparent.Text = "Tranparent";
            this.tabTransparent.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(51, 46);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(119, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "No color will be applied.\r\n";
            // 
            // MyColorDialog
            // 
            this.AcceptButton = this.okay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancel;
            this.ClientSize = new System.Drawing.Size(588, 372);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancel);
            this.Controls.Add(this.okay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyColorDialog";
            this.Text = "Color Picker";
            this.tabControl.ResumeLayout(false);
            this.tabColor.ResumeLayout(false);
            this.tabTransparent.ResumeLayout(false);
            this.tabTransparent.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private Sano.PersonalProjects.ColorPicker.Controls.ColorPanel colorPanel1;
        private System.Windows.Forms.Button okay;
        private System.Windows.Forms.Button cancel;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabColor;
        private System.Windows.Forms.TabPage tabTransparent;
        private System.Windows.Forms.Label label1;
    }
}
