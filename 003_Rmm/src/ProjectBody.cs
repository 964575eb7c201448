/*
 * Implements the wizard step where the user picks a project folder, typed or chosen with the
 * Browse button, from a combo box that lists earlier folders. Behaviour branches on
 * FormMain.startOp, which is either "newProj" or "openProj". When loaded, the step keeps only
 * history folders that still exist. CanGoNext validates the folder. For a new project it may warn
 * before overwriting or create the folder. For an open project it checks the required files and
 * pushes the saved settings, stylesheets and data into the browser. PostStepHndlr then stores the
 * folder in FormMain.projFldr and shows it in the window title.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Collections;


namespace  Rmm {

    class ProjectBody : Body {
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.FolderBrowserDialog dlg;
        private System.Windows.Forms.Label exampleLabel1;
        private System.Windows.Forms.Label exampleLable2;
        private System.Windows.Forms.Label label12;
        private HistoryComboBox histCombo;

        /// <summary>
        /// A path counts as absolute when it starts with the directory separator or with one word
        /// character and a colon. So "C:\menus" and "\\server\share" are absolute, while
        /// "menus\proj" is relative.
        /// </summary>
        internal static bool IsRelativePath(string fName) {
            string sep = Path.DirectorySeparatorChar.ToString();
            return !fName.StartsWith(sep) && !Regex.IsMatch(fName, @"^\w[:]");
        }

        internal ProjectBody() {
            InitializeComponent();

            // Points the browser at the client page and selects the help page for the current
            // operation.
            Load += delegate(Object sender, System.EventArgs e) {
                FormMain.browser.Url = Global.ClientBrowserUrl;
                string step = (FormMain.startOp == "newProj") ? "steps/project-select.htm" : "steps/project-open.htm";
                FormMain.SetStepHelp(step);

                //////////////////////////////////////////
                // make sure only folders that still exist
                //////////////////////////////////////////
                ArrayList projects = FormMain.projFldrHistList;
                // The list is FormMain's own history, so removed folders also drop out of the
                // shared list. i-- keeps the next entry from being skipped after RemoveAt.
                for (int i = 0; i < projects.Count; i++) {
                    if (!Directory.Exists((string)projects[i])) {
                        projects.RemoveAt(i);
                        i--;
                    }
                }
                if (projects.Count != 0) {
                    histCombo.Items.AddRange(projects.ToArray());
                    // Only when opening a project is the most recent folder preselected.
                    if (FormMain.startOp == "openProj")
                        histCombo.SelectedIndex = 0;
                }
                /////////////////////
                // set label focus //
                /////////////////////
                if (FormMain.startOp == "newProj")
                    exampleLabel1.Visible = exampleLable2.Visible = true;
                btnSelect.Focus();
            };
        }

        /// <summary>
        /// The chosen folder is passed to histCombo.NewItemHandlr; Cancel changes nothing.
        /// </summary>
        private void button1_Click(object sender, EventArgs e) {
            if (dlg.ShowDialog() == DialogResult.OK) {
                histCombo.NewItemHandlr(dlg.SelectedPath);
            }

        }

        /// <summary>
        /// Depends on the DirectoryInfo constructor throwing for a path it cannot accept. The
        /// object itself is not used.
        /// </summary>
        private bool IsValidFolderName(string folderName) {
            try {
                DirectoryInfo test = new DirectoryInfo(folderName);
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Checks run in order: empty text, relative path, invalid path, then existence. Every
        /// failure shows an error, returns focus to the combo box and returns false.
        /// </summary>
        internal override bool CanGoNext() {
            string folderName = histCombo.Text;
            if (folderName == string.Empty) {
                Global.ErrorBox(Properties.Resources.PROJ_FOLDER_FIELD_EMPTY);
                histCombo.Focus();
                return false;
            }
            if (IsRelativePath(folderName)) {
                Global.ErrorBox(Properties.Resources.RELATIVE_FOLDER_NOT_ALLOWED);
                histCombo.Focus();
                return false;
            }
            if (!IsValidFolderName(folderName)) {
                Global.ErrorBox(Properties.Resources.BAD_FOLDER);
                histCombo.Focus();
                return false;
            }
            if (Directory.Exists(folderName)) {
                if (FormMain.startOp == "newProj") {
                    // The warning is shown only when the folder already holds rm-data.xml and the
                    // user has not earlier checked the dialog's checkbox.
                    if (FormMain.ignoreProjOverwrite != "true") {
                        string fName = Global.BuildFilePath(folderName, "rm-data.xml");
                        if (File.Exists(fName) && FormMain.ignoreProjOverwrite != "true") {
                            using (IgnoreOkayCanDialog dialog = new IgnoreOkayCanDialog()) {
                                dialog.Text = Properties.Resources.WARN_TITLE_OVERWRITE;
                                dialog.SetMessage(Properties.Resources.WARN_OVERWRITE);
                                dialog.SetCheckboxText(Properties.Resources.WARN_CHECKBOX_OVERWRITE);
                                dialog.ShowDialog();
                                // The checkbox result is stored before Cancel is checked, so it is
                                // kept even when the user cancels. Any result other than Cancel
                                // lets the step continue.
                                FormMain.ignoreProjOverwrite = dialog.GetCheckedString();
                                if (dialog.DialogResult == DialogResult.Cancel) {
                                    histCombo.Focus();
                                    return false;
                                }
                            }
                        }
                    }
                }
                else { // open project
                    // Opening requires rm-data.xml, rm-style.css and the rm-images folder. The
                    // first one missing is reported.
                    string imageFolder = Global.BuildFilePath(folderName, "rm-images");
                    if (!File.Exists(Global.BuildFilePath(folderName, "rm-data.xml"))) {
                        Global.ErrorBox(String.Format(Properties.Resources.PROJ_FOLDER_NO_FILE, "rm-data.xml"));
                        histCombo.Focus();
                        return false;
                    }
                    if (!File.Exists(Global.BuildFilePath(folderName, "rm-style.css"))) {
                        Global.ErrorBox(string.Format(Properties.Resources.PROJ_FOLDER_NO_FILE, "rm-style.css"));
                        histCombo.Focus();
                        return false;
                    }
                    if (!Directory.Exists(imageFolder)) {
                        Global.ErrorBox(String.Format(Properties.Resources.PROJ_FOLDER_NO_IMAGE_FOLDER, "rm-images"));
                        histCombo.Focus();
                        return false;
                    }
                    // The ClientUtil calls below read FormMain's scroller, animation and prefix
                    // fields after LoadConfigFileValues(folderName) has run.
                    FormMain.LoadConfigFileValues(folderName);
                    ClientUtil.SetScrollerMouseDownDelay(Browser, FormMain.scrollerDownDelay);
                    ClientUtil.SetScrollerMouseOverDelay(Browser, FormMain.scrollerOverDelay);
                    ClientUtil.ToggleScroller(Browser, FormMain.scroller);
                    ClientUtil.SetAnimationType(Browser, FormMain.animationType);
                    ClientUtil.SetAnimationDelay(Browser, FormMain.animationDelay);
                    ClientUtil.SetAnimationInc(Browser, FormMain.animationInc);
                    ClientUtil.SetAnimationTopLevelOnly(Browser, FormMain.animationTopLevelOnly);
                    ClientUtil.SetAnimationOutlineColorName(Browser, FormMain.animationOutlineColorName);
                    FormMain.browser.Document.BackColor = FormMain.GetBrowserBackgroundColor();

                    // The image folder is passed to the client as a url, both for SetCss and for
                    // the image-path attribute set after the data loads.
                    string imagePath = Global.ConvertFileNameToUrl(imageFolder);
                    // m-scroller.css is passed along without the existence check the other files
                    // get.
                    ClientUtil.SetCss(Browser, Global.BuildFilePath(folderName, "rm-style.css"), Global.BuildFilePath(folderName, "m-scroller.css"), imagePath);

                    ClientUtil.SetClassPrefix(Browser, FormMain.classPrefix);
                    // Runs after SetClassPrefix and before the image path is set and the menu
                    // refreshed.
                    ClientUtil.LoadData(Browser, Global.BuildFilePath(folderName, "rm-data.xml"));
                    ClientUtil.SetInfAttribAndRefreshMenu(Browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, imagePath);
                    ClientUtil.SetVerticalMenuContainerStretch(FormMain);
                }
            }
            else { // doesn't exist
                /////////////////////////////////////////////////////////
                // doesn't exist: create it if we're making a new file //
                /////////////////////////////////////////////////////////
                if (FormMain.startOp == "newProj") {
                    // A new project folder is created on Next, so validation has the side effect
                    // of creating the directory.
                    // A folder that cannot be created is reported as a bad folder.
                    DirectoryInfo newFolder = null;
                    try {
                        newFolder = Directory.CreateDirectory(folderName);
                    }
                    catch (IOException) { }
                    catch (UnauthorizedAccessException) { }
                    // Exceptions other than IOException and UnauthorizedAccessException are not
                    // caught here.
                    if (newFolder == null || !newFolder.Exists) {
                        Global.ErrorBox(Properties.Resources.BAD_FOLDER);
                        histCombo.Focus();
                        return false;
                    }
                }
                else { // open project
                    Global.ErrorBox(Properties.Resources.PROJ_FOLDER_NO_FOLDER);
                    histCombo.Focus();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// When opening a project, only Next saves the folder and calls
        /// CornerUtil.SaveAndResetRCImages; other navigation returns with nothing changed.
        /// </summary>
        internal override void PostStepHndlr(Nav.NavType navType) {
            // opening project, selected ok, reset rounded corner images //
            if (FormMain.startOp == "openProj") {
                if (navType == Nav.NavType.Next) {
                    FormMain.projFldr = histCombo.Text;
                    CornerUtil.SaveAndResetRCImages(FormMain);
                    FormMain.Text = Global.PROG_TITLE_FULL + " - [" + FormMain.projFldr + "]";
                }
                else { // building menu
                    return;
                }
            }
            // opening project, and going to Back button step or we are creating new project
            FormMain.projFldr = histCombo.Text;
            FormMain.Text = Global.PROG_TITLE_FULL + " - [" + FormMain.projFldr + "]";
        }
               
        /// <summary>
        /// Disposes the designer container, then lets the base class finish.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.btnSelect = new System.Windows.Forms.Button();
            this.dlg = new System.Windows.Forms.FolderBrowserDialog();
            this.exampleLabel1 = new System.Windows.Forms.Label();
            this.exampleLable2 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.histCombo = new Rmm.HistoryComboBox(this.components);
            this.SuspendLayout();
            // 
            // btnSelect
            // 
            this.btnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSelect.Location = new System.Drawing.Point(454, 39);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(80, 23);
            this.btnSelect.TabIndex = 6;
            this.btnSelect.Text = "Browse...";
            this.btnSelect.Click += new System.EventHandler(this.button1_Click);
            // 
            // exampleLabel1
            // 
            this.exampleLabel1.AutoSize = true;
            this.exampleLabel1.Location = new System.Drawing.Point(151, 25);
            this.exampleLabel1.Margin = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.exampleLabel1.Name = "exampleLabel1";
            this.exampleLabel1.Size = new System.Drawing.Size(65, 17);
            this.exampleLabel1.TabIndex = 45;
            this.exampleLabel1.Text = "Example:";
            this.exampleLabel1.Visible = false;
            // 
            // exampleLable2
            // 
            this.exampleLable2.AutoSize = true;
            this.exampleLable2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.exampleLable2.Location = new System.Drawing.Point(200, 25);
            this.exampleLable2.Name = "exampleLable2";
            this.exampleLable2.Size = new System.Drawing.Size(301, 17);
            this.exampleLable2.TabIndex = 44;
            this.exampleLable2.Text = "C:\\Rounded Menu Projects\\My Company Menu";
            this.exampleLable2.Visible = false;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(25, 25);
            this.label12.Margin = new System.Windows.Forms.Padding(0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(159, 17);
            this.label12.TabIndex = 43;
            this.label12.Text = "Menu Project Folder:";
            // 
            // histCombo
            // 
            this.histCombo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.histCombo.FormattingEnabled = true;
            this.histCombo.Location = new System.Drawing.Point(28, 41);
            this.histCombo.Name = "histCombo";
            this.histCombo.Size = new System.Drawing.Size(420, 24);
            this.histCombo.TabIndex = 46;
            // 
            // ProjectBody
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.histCombo);
            this.Controls.Add(this.exampleLabel1);
            this.Controls.Add(this.exampleLable2);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.btnSelect);
            this.Name = "ProjectBody";
            this.Size = new System.Drawing.Size(599, 213);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
