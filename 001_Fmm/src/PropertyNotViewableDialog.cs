/*
 * Notice telling the user that a named property setting can't be viewed, with a check box to
 * silence it. The constructor fills the property name into the title and label templates. Pressing
 * Okay writes the check-box state into the FormMain flag that matches the name, "true" when
 * checked and an empty string otherwise.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace Rmm
{
    /// <summary>
    /// this class represents the dialog shown when a property setting cannot be viewed.
    /// </summary>
    public class PropertyNotViewableDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// These three names are the only ones the Okay handler maps to a flag; any other propName
        /// leaves FormMain untouched.
        /// </summary>
        internal const string LEFT_POSITION = "Left Position";
        internal const string TOP_POSITION = "Top Position";
        internal const string CENTER = "Center";

        private FormMain formMain;
        private string propName;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.CheckBox checkbox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnOkay;

        internal PropertyNotViewableDialog(string propName, FormMain formMain)
        {
            InitializeComponent();

            this.propName = propName;
            this.formMain = formMain;
            // InitializeComponent must run first, since it sets the "{0}" title template and the
            // label text from resources. For example, "Center" gives "Center Property Setting Not
            // Viewable".
            this.Text = String.Format(this.Text, propName);
            label1.Text = String.Format(label1.Text, propName);
        }


        /// <summary>
        /// this method is called when the ok button is clicked.  Its job is
        /// to inform the owner of the check-box state.
        /// </summary>
        private void btnOkay_Click(object sender, System.EventArgs e)
        {
            bool val = checkbox.Checked;
            if (propName == LEFT_POSITION)
                formMain.ignoreLeftPosPropSet = val ? "true" : String.Empty;
            else if (propName == TOP_POSITION)
                formMain.ignoreTopPosPropSet = val ? "true" : String.Empty;
            else if (propName == CENTER)
                formMain.ignoreCenterPropSet = val ? "true" : String.Empty;
        }


        /// <summary>
        /// this section is typical boilerplate code for forms.
        /// </summary>

        protected override void Dispose(bool disposing)
        {
            // Nothing in InitializeComponent assigns components, so it can be null here and is
            // then skipped.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
	        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PropertyNotViewableDialog));
            this.checkbox = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btnOkay = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // checkbox
            // 
            this.checkbox.AutoSize = true;
            this.checkbox.Location = new System.Drawing.Point(12, 109);
            this.checkbox.Name = "checkbox";
            this.checkbox.Size = new System.Drawing.Size(184, 17);
            this.checkbox.TabIndex = 5;
            this.checkbox.Text = "Ignore this message from now on.";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(243, 65);
            this.label1.TabIndex = 6;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // btnOkay
            // 
            this.btnOkay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOkay.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOkay.Location = new System.Drawing.Point(250, 149);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(75, 23);
            this.btnOkay.TabIndex = 7;
            this.btnOkay.Text = "&Okay";
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // PropertyNotViewableDialog
            // 
            this.AcceptButton = this.btnOkay;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(337, 184);
            this.Controls.Add(this.btnOkay);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.checkbox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PropertyNotViewableDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "{0} Property Setting Not Viewable";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
