/*
 * Implements the wizard's first step, with radio buttons for creating a project, opening one, or
 * resuming the open project. The newProj and openProj buttons have Names matching FormMain.startOp
 * values, so Load checks the one matching the current startOp. The resume button is shown only
 * when FormMain.resumeProj is set, and then moves to the top. GetSettings writes the choice back
 * to startOp, and radioClick tracks whether resume was chosen.
 */
using System;
using System.Windows.Forms;

namespace Rmm {
	
	class StartBody : Body {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton openProj;
		private System.Windows.Forms.RadioButton newProj;
        private RadioButton resume;
		

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
            this.newProj = new System.Windows.Forms.RadioButton();
            this.openProj = new System.Windows.Forms.RadioButton();
            this.resume = new System.Windows.Forms.RadioButton();
            this.SuspendLayout();
            // 
            // newProj
            // 
            this.newProj.AutoSize = true;
            this.newProj.Location = new System.Drawing.Point(63, 47);
            this.newProj.Name = "newProj";
            this.newProj.Size = new System.Drawing.Size(147, 17);
            this.newProj.TabIndex = 30;
            this.newProj.Text = "Create New Menu Project";
            this.newProj.Click += new System.EventHandler(this.radioClick);
            // 
            // openProj
            // 
            this.openProj.AutoSize = true;
            this.openProj.Location = new System.Drawing.Point(63, 71);
            this.openProj.Name = "openProj";
            this.openProj.Size = new System.Drawing.Size(120, 17);
            this.openProj.TabIndex = 31;
            this.openProj.Text = "Open Menu Project ";
            this.openProj.Click += new System.EventHandler(this.radioClick);
            // 
            // resume
            // 
            this.resume.AutoSize = true;
            this.resume.ForeColor = System.Drawing.Color.Blue;
            this.resume.Location = new System.Drawing.Point(63, 94);
            this.resume.Name = "resume";
            this.resume.Size = new System.Drawing.Size(215, 17);
            this.resume.TabIndex = 34;
            this.resume.Text = "Resume Currently Opened Menu Project";
            this.resume.Visible = false;
            this.resume.Click += new System.EventHandler(this.radioClick);
            // 
            // StartBody
            // 
            this.Controls.Add(this.resume);
            this.Controls.Add(this.newProj);
            this.Controls.Add(this.openProj);
            this.Name = "StartBody";
            this.Size = new System.Drawing.Size(341, 238);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        public StartBody() {
            InitializeComponent();

            Load += delegate (Object sender, System.EventArgs e) {
                // startOp must equal a control Name here; otherwise Find returns an empty array
                // and indexing it throws.
                if (FormMain != null) {
                    FormMain.SetStepHelp("steps/start.htm");
                    ((RadioButton)Controls.Find(FormMain.startOp, true)[0]).Checked = true;
                    // The buttons rotate positions, with resume taking newProj's, newProj taking
                    // openProj's and openProj taking resume's. With y 47, 71 and 94, resume ends
                    // at 47, newProj at 71 and openProj at 94.
                    if (FormMain.resumeProj) {
                        System.Drawing.Point newProjLocation = newProj.Location;
                        System.Drawing.Point openProjLocation = openProj.Location;
                        System.Drawing.Point resumeLocation = resume.Location;
                        resume.Location = newProjLocation;
                        newProj.Location = openProjLocation;
                        openProj.Location = resumeLocation;
                        resume.Checked = resume.Visible = true;
                    }
                    else {
                        FormMain.Text = Global.PROG_TITLE_FULL;
                    }
                }
            };
        }

		internal override void GetSettings() {
            ///////////////////////////////////////////////////
            // remember to set startOp so 'Back' is accurate //
            ///////////////////////////////////////////////////
            if (resume.Checked) {
                // Resume maps to "newProj" and leaves the window title untouched, so the current
                // project folder stays in the title.
                FormMain.startOp = "newProj";
            }
            else if (newProj.Checked) {
                FormMain.startOp = "newProj";
                FormMain.Text = Global.PROG_TITLE_FULL;
            }
            else { // open project
                FormMain.startOp = "openProj";
                FormMain.Text = Global.PROG_TITLE_FULL;
            }
		}

        /// <summary>
        /// resumeProj is true only while the resume button was the last one clicked.
        /// </summary>
        private void radioClick(object sender, System.EventArgs e) {
            FormMain.resumeProj = sender == resume;
        }
    }
}
