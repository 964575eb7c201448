/*
 * Modal notice that a left, top or centering property has no effect on elements placed directly in
 * a sheet. The property name is filled into the title's and message's {0} placeholders. Pressing
 * Okay stores the checkbox state in the FormMain ignore field chosen by comparing propName with
 * the three constants.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rmm {
public class PropertyNotViewableDialog : Form {

internal const string LEFT_POSITION = "Left Position";
internal const string TOP_POSITION  = "Top Position";
internal const string CENTER        = "Center";

private System.ComponentModel.IContainer components = null;
private System.Windows.Forms.CheckBox checkbox;
private System.Windows.Forms.Label label1;
private System.Windows.Forms.Button btnOkay;

private FormMain formMain;
private string   propName;


protected override void  Dispose (bool disposing) {
          if (disposing && components != null) {
              components.Dispose();
          }
          base.Dispose(disposing);
}

private void InitializeComponent() {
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
        this.label1.Text = @"All elements directly contained in a sheet are siblings. 

Therefore, the {0} setting does not apply.  It only applies 
to elements contained inside other elements.  Experiment 
with this property by placing elements within elements.";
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



internal PropertyNotViewableDialog (string propName, FormMain formMain) {
    InitializeComponent();
    
    this.propName   = propName;
    this.formMain   = formMain;
    // Formatting must come after InitializeComponent, because that is where Text and label1.Text
    // get their {0} placeholders.
    this.Text       = string.Format (this.Text,   propName);
    label1.Text     = string.Format (label1.Text, propName);
}




/// <summary>
/// Runs only when Okay is clicked, or when Enter triggers it as the AcceptButton. A checked box
/// stores "true" and an unchecked one stores an empty string. A propName matching none of the
/// constants changes nothing.
/// </summary>
void  btnOkay_Click (object sender, System.EventArgs e) {

      bool b = checkbox.Checked;

      if (propName == LEFT_POSITION)
            formMain.ignoreLeftPosPropSet = b ? "true" : string.Empty;
      else
      if (propName == TOP_POSITION)
            formMain.ignoreTopPosPropSet  = b ? "true" : string.Empty;
      else 
      if (propName == CENTER)
            formMain.ignoreCenterPropSet  = b ? "true" : string.Empty;
}




}} // namespace, class
