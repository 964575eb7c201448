/*
 * Form that shows which licence type is installed, with a single OK button. The constructor reads
 * the kernel script from the modules folder and sets the label from the first kvx marker it finds
 * in that script.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace Rmm
{
    /// <summary>
    /// Dialog that shows the installed licence type.
    /// </summary>
    public class LicensingTypeDialog : Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;
        /// <summary>
        /// The only button; its DialogResult is Cancel.
        /// </summary>
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Label label1;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        void InitializeComponent()
        {
            btnOkay = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // btnOkay
            // 
            btnOkay.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            btnOkay.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnOkay.Location = new System.Drawing.Point(213, 74);
            btnOkay.Name = "btnOkay";
            btnOkay.Size = new System.Drawing.Size(75, 23);
            btnOkay.TabIndex = 2;
            btnOkay.Text = "&OK";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 19);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(86, 13);
            label1.TabIndex = 3;
            label1.Text = "PLACEHOLDER";
            // 
            // LicensingTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 109);
            this.Controls.Add(label1);
            this.Controls.Add(btnOkay);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LicensingTypeDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Your License Type";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        internal LicensingTypeDialog()
        {
            InitializeComponent();

            // Registering the same button as both cancel and accept lets Enter and Escape each
            // close the form.
            this.CancelButton = this.btnOkay;
            this.AcceptButton = this.btnOkay;

            string fn = Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-xml.js");
            string fc = Global.GetFileContents(fn);

            // The markers are checked in the order 2, 3, 4, 5, and the first match wins. A file
            // that contains none of them gets the evaluation text. Contains compares ordinally, so
            // the text must match exactly.
            if (fc.Contains("kvx=2"))
            {
                label1.Text = Rmm.Properties.Resources.LIC_TYPE_DOMAIN;
            }
            else if (fc.Contains("kvx=3"))
            {
                label1.Text = Rmm.Properties.Resources.LIC_TYPE_UNIVERSAL;
            }
            else if (fc.Contains("kvx=4"))
            {
                label1.Text = Rmm.Properties.Resources.LIC_TYPE_SINGLE;
            }
            else if (fc.Contains("kvx=5"))
            {
                label1.Text = Rmm.Properties.Resources.LIC_TYPE_SITE;
            }
            else
            {
                label1.Text = Rmm.Properties.Resources.LIC_TYPE_EVALUATION;
            }
        }

    }
}//namespace Rmm
