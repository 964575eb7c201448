/*
 * A modal warning about relative addresses. Pressing Okay writes the state of its checkbox back to
 * the owning main form.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;

namespace Rmm {
    public class RelativeUrlWarnDialog : Form {
        private FormMain formMain;

        internal RelativeUrlWarnDialog(FormMain formMain) {
            InitializeComponent();
            this.formMain = formMain;
        }

        private void btnOkay_Click(object sender, EventArgs e) {
            // Checked stores "true" and unchecked stores an empty string, so unticking clears an
            // earlier "true".
            formMain.ignoreRelativeUrlWarn = checkbox.Checked ? "true" : "";
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components;
        private Button btnOkay;
        private Label label1;
        private CheckBox checkbox;

        /// <summary>
        /// Okay is the accept button, so Enter also runs the click handler and closes with OK.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RelativeUrlWarnDialog));
            btnOkay = new Button();
            label1 = new Label();
            checkbox = new CheckBox();
            SuspendLayout();
            btnOkay.DialogResult = DialogResult.OK;
            btnOkay.Location = new System.Drawing.Point(290, 154);
            btnOkay.Name = "btnOkay";
            btnOkay.Size = new System.Drawing.Size(75, 23);
            btnOkay.TabIndex = 2;
            btnOkay.Text = "&Okay";
            btnOkay.Click += new EventHandler(btnOkay_Click);
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 9);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(339, 78);
            label1.TabIndex = 3;
            label1.Text = resources.GetString("label1.Text");
            checkbox.AutoSize = true;
            checkbox.Location = new System.Drawing.Point(12, 118);
            checkbox.Name = "checkbox";
            checkbox.Size = new System.Drawing.Size(157, 17);
            checkbox.TabIndex = 4;
            checkbox.Text = "Ignore this warning from now on";
            AcceptButton = btnOkay;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(377, 189);
            Controls.Add(checkbox);
            Controls.Add(label1);
            Controls.Add(btnOkay);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RelativeUrlWarnDialog";
            ShowIcon = false;
            ShowInTaskbar = false;
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Relative URL Warning";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
