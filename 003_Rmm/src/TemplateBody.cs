/*
 * Builds the template-choosing step: a list of menu templates on the left, orientation and
 * alignment radio buttons above it, and a browser preview on the right. When the control loads, it
 * points the shared Browser at the client page. Once that page finishes loading, the template list
 * is read from index.xml, and selecting its first entry runs resetBrowser, which reapplies config,
 * CSS and XML for the current template and radio choices. The list box and templateItems are
 * parallel by index, so every lookup goes through SelectedIndex. PostStepHndlr copies the chosen
 * template's images and the scroller files into the project folder. OutputSettingsBody, in the
 * same file, shows a property grid over OutputSettingsData beside the same preview.
 */
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Xml;
using System.Windows.Forms;

namespace Rmm
{
    internal class TemplateBody : Body
    {
        /// <summary>
        /// Used both as the orient value stored on an Item and as the stem of a template's file
        /// names, e.g. horizontal.css.
        /// </summary>
        const string HORIZONTAL = "horizontal";
        const string VERTICAL = "vertical";
        const string XML = "xml";
        const string CSS = "css";
        /// <summary>
        /// Read from the shared template folder, not from each template's own folder.
        /// </summary>
        const string TEMPLATE_LIST_FILE = "index.xml";

        private IContainer components = null;

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton align_left;
        private System.Windows.Forms.RadioButton align_right;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton type_hor;
        private System.Windows.Forms.RadioButton type_ver;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ListBox templateListBoxStandard;
        private System.Windows.Forms.GroupBox previewCont;
        protected System.Windows.Forms.Panel browserCont;

        /// <summary>
        /// Holds boxed Item values in the same order as the list box entries, so index i in one
        /// matches index i in the other.
        /// </summary>
        private ArrayList templateItems;
        /// <summary>
        /// A value type, so each cast out of templateItems gives a copy; changing a field of that
        /// copy leaves the stored entry unchanged.
        /// </summary>
        private struct Item
        {
            internal string name;
            internal string folder;
            /// <summary>
            /// HORIZONTAL, VERTICAL, or null when the template lets the user choose the
            /// orientation.
            /// </summary>
            internal string orient;
        };
        /// <summary>
        /// Kept so that the handler can unsubscribe itself after the first completed document.
        /// </summary>
        private WebBrowserDocumentCompletedEventHandler docHndlr;
        /// <summary>
        /// The user's orientation radio, saved while a fixed-orientation template has the radios
        /// disabled, and restored once a template with a free choice is picked.
        /// </summary>
        private RadioButton lastRadioChecked;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.templateListBoxStandard = new System.Windows.Forms.ListBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.align_left = new System.Windows.Forms.RadioButton();
            this.align_right = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.type_hor = new System.Windows.Forms.RadioButton();
            this.type_ver = new System.Windows.Forms.RadioButton();
            this.previewCont = new System.Windows.Forms.GroupBox();
            this.browserCont = new System.Windows.Forms.Panel();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.previewCont.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.groupBox4);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.previewCont);
            this.splitContainer1.Size = new System.Drawing.Size(530, 351);
            this.splitContainer1.SplitterDistance = 238;
            this.splitContainer1.SplitterWidth = 6;
            this.splitContainer1.TabIndex = 0;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.templateListBoxStandard);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 55);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(234, 292);
            this.groupBox4.TabIndex = 21;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Menu Template";
            // 
            // templateListBoxStandard
            // 
            this.templateListBoxStandard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.templateListBoxStandard.FormattingEnabled = true;
            this.templateListBoxStandard.ItemHeight = 16;
            this.templateListBoxStandard.Location = new System.Drawing.Point(3, 18);
            this.templateListBoxStandard.Margin = new System.Windows.Forms.Padding(0);
            this.templateListBoxStandard.Name = "templateListBoxStandard";
            this.templateListBoxStandard.Size = new System.Drawing.Size(228, 260);
            this.templateListBoxStandard.TabIndex = 0;
            this.templateListBoxStandard.SelectedIndexChanged += new System.EventHandler(this.templatesListBox_SelectedIndexChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(234, 55);
            this.panel1.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.align_left);
            this.groupBox3.Controls.Add(this.align_right);
            this.groupBox3.Location = new System.Drawing.Point(155, 1);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(2, 1, 2, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(113, 48);
            this.groupBox3.TabIndex = 19;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Menu Alignment";
            // 
            // align_left
            // 
            this.align_left.AutoSize = true;
            this.align_left.Checked = true;
            this.align_left.Location = new System.Drawing.Point(7, 20);
            this.align_left.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.align_left.Name = "align_left";
            this.align_left.Size = new System.Drawing.Size(53, 21);
            this.align_left.TabIndex = 0;
            this.align_left.TabStop = true;
            this.align_left.Text = "Left";
            this.align_left.Click += new System.EventHandler(this.radio_Click);
            // 
            // align_right
            // 
            this.align_right.Anchor = System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.align_right.AutoSize = true;
            this.align_right.Location = new System.Drawing.Point(59, 20);
            this.align_right.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.align_right.Name = "align_right";
            this.align_right.Size = new System.Drawing.Size(62, 21);
            this.align_right.TabIndex = 1;
            this.align_right.Text = "Right";
            this.align_right.Click += new System.EventHandler(this.radio_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.type_hor);
            this.groupBox2.Controls.Add(this.type_ver);
            this.groupBox2.Location = new System.Drawing.Point(3, 1);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(2, 1, 2, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(148, 48);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Menu Orientation";
            // 
            // type_hor
            // 
            this.type_hor.AutoSize = true;
            this.type_hor.Checked = true;
            this.type_hor.Location = new System.Drawing.Point(7, 20);
            this.type_hor.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.type_hor.Name = "type_hor";
            this.type_hor.Size = new System.Drawing.Size(93, 21);
            this.type_hor.TabIndex = 0;
            this.type_hor.TabStop = true;
            this.type_hor.Text = "Horizontal";
            this.type_hor.Click += new System.EventHandler(this.radio_Click);
            // 
            // type_ver
            // 
            this.type_ver.Anchor = System.Windows.Forms.AnchorStyles.Top
                        | System.Windows.Forms.AnchorStyles.Left
                        | System.Windows.Forms.AnchorStyles.Right;
            this.type_ver.AutoSize = true;
            this.type_ver.Location = new System.Drawing.Point(84, 20);
            this.type_ver.Margin = new System.Windows.Forms.Padding(1, 3, 3, 3);
            this.type_ver.Name = "type_ver";
            this.type_ver.Size = new System.Drawing.Size(76, 21);
            this.type_ver.TabIndex = 1;
            this.type_ver.Text = "Vertical";
            this.type_ver.Click += new System.EventHandler(this.radio_Click);
            // 
            // previewCont
            // 
            this.previewCont.Controls.Add(this.browserCont);
            this.previewCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.previewCont.Location = new System.Drawing.Point(0, 0);
            this.previewCont.Name = "previewCont";
            this.previewCont.Size = new System.Drawing.Size(282, 347);
            this.previewCont.TabIndex = 2;
            this.previewCont.TabStop = false;
            this.previewCont.Text = "Menu Preview";
            // 
            // browserCont
            // 
            this.browserCont.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserCont.Location = new System.Drawing.Point(3, 18);
            this.browserCont.Name = "browserCont";
            this.browserCont.Size = new System.Drawing.Size(276, 326);
            this.browserCont.TabIndex = 0;
            // 
            // TemplateBody
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainer1);
            this.Name = "TemplateBody";
            this.Size = new System.Drawing.Size(530, 351);

            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);

            this.groupBox3.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.previewCont.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        internal TemplateBody()
        {
            templateItems = new ArrayList();
            InitializeComponent();

            Load += delegate(object sender, System.EventArgs e)
            {
                docHndlr = new WebBrowserDocumentCompletedEventHandler(browser_DocumentCompleted);
                // Subscribing before Url is set ensures that the completed event for the client
                // page reaches browser_DocumentCompleted.
                Browser.DocumentCompleted += docHndlr;

                this.FormMain.SetStepHelp("steps/template.htm");
                Browser.Url = Global.ClientBrowserUrl;

                // Adding Browser here moves the shared control into this step's preview panel.
                browserCont.Controls.Add(Browser);
                this.FormMain.resumeProj = true;
            };
        }
        /// <summary>
        /// Appends one Item per item element of index.xml to items, in document order, then lists
        /// their names and selects the first. Selecting index 0 raises SelectedIndexChanged, which
        /// runs resetBrowser. If the file has no item elements, that assignment throws
        /// ArgumentOutOfRangeException. Attributes other than name, folder and orient are ignored,
        /// and an orient other than horz or vert leaves orient null.
        /// </summary>
        void LoadTemplateListBox(ArrayList items, ListBox templateListBox, string templateFolder)
        {
            string path = Global.BuildFilePath(templateFolder, TEMPLATE_LIST_FILE);
            XmlReader reader = XmlReader.Create(path);

            while (reader.Read())
            {
                // Only start tags count, so an <item></item> pair gives one item.
                if (reader.NodeType == XmlNodeType.Element && reader.Name == "item")
                {
                    string v;
                    Item it;
                    it = new Item();

                    for (int i = 0; i < reader.AttributeCount; i++)
                    {
                        reader.MoveToAttribute(i);
                        v = reader.Value.Trim();

                        if (reader.Name == "name")
                        {
                            it.name = v;
                        }
                        else if (reader.Name == "folder")
                        {
                            it.folder = v;
                        }
                        else if (reader.Name == "orient")
                        {
                            if (reader.Value == "horz")
                            {
                                it.orient = HORIZONTAL;
                            }
                            else if (reader.Value == "vert")
                            {
                                it.orient = VERTICAL;
                            }
                        }
                    }
                    items.Add(it);

                    // Returns the reader from its last attribute to the element before the next
                    // Read.
                    reader.MoveToElement();
                }
            }
            reader.Close();

            foreach (Item it in items)
            {
                templateListBox.Items.Add(it.name);
            }
            templateListBox.SelectedIndex = 0;
        }
        /// <summary>
        /// Runs once per subscription: it unsubscribes first, so later navigations of the shared
        /// Browser do not reload the template list.
        /// </summary>
        void browser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            Browser.DocumentCompleted -= docHndlr;
            this.FormMain.previewBackgroundToolStripMenuItem.Enabled = true;

            LoadTemplateListBox(templateItems, templateListBoxStandard, Global.TemplateFolder);

            // The flag is consumed here: it is cleared, and then the corner images are saved and
            // reset.
            if (this.FormMain.flagUpdateIEPreviewMode == true)
            {
                this.FormMain.flagUpdateIEPreviewMode = false;

                CornerUtil.SaveAndResetRCImages(this.FormMain);
            }
        }
        /// <summary>
        /// Builds the path of the selected template's file with extension ext. The orientation
        /// comes from the template when it is fixed, and from the radios otherwise. Vertical files
        /// carry an alignment prefix: vertical with Right checked and ext css gives
        /// right-vertical.css in the template folder, while horizontal gives horizontal.css
        /// whatever the alignment.
        /// </summary>
        string GetSelectedFile(string ext)
        {
            // Determine what type to use
            string selType = GetOrientation();

            if (selType == null)
            {
                selType = type_hor.Checked ? HORIZONTAL : VERTICAL;
            }

            // Find out orientation
            string alignPrefix;
            if (selType == HORIZONTAL)
            {
                alignPrefix = string.Empty;
            }
            else
            {
                alignPrefix = (align_left.Checked ? "left" : "right") + "-";
            }

            // Find the file
            return Global.BuildFilePath(GetPath(), alignPrefix + selType + "." + ext);
        }
        string GetSelectedCssStyleFile()
        {
            return GetSelectedFile(CSS);
        }
        string GetSelectedXmlFile()
        {
            return GetSelectedFile(XML);
        }
        /// <summary>
        /// Reapplies everything for the current template and radio state to the preview. Radio
        /// state is settled before the CSS and XML paths are built, because GetSelectedFile reads
        /// type_hor when the template has no fixed orientation. Setting Checked in code raises no
        /// Click, so this method is not re-entered through radio_Click.
        /// </summary>
        void resetBrowser()
        {
            // configs pertain to template
            this.FormMain.LoadConfigFileValues(GetPath());
            // restore colors
            ClientUtil.SetAnimationOutlineColorName(Browser, this.FormMain.animationOutlineColorName);
            this.FormMain.browser.Document.BackColor = this.FormMain.GetBrowserBackgroundColor();

            // Check orientation
            string orientation = GetOrientation();

            align_left.Enabled = align_right.Enabled = true;
            bool left = align_left.Checked;
            string align = left ? "left" : "right";

            if (orientation == null)    // can pick any
            {
                type_hor.Enabled = type_ver.Enabled = true;

                // Restores the choice that was saved when a fixed template disabled the radios.
                if (lastRadioChecked != null)
                {
                    lastRadioChecked.Checked = true;
                    lastRadioChecked = null;
                }
            }
            else                        // fixed
            {
                // Saves the user's choice only while the radios are still enabled; when moving
                // from one fixed template to another, this keeps the forced value from overwriting
                // the saved one.
                if (type_hor.Enabled || type_ver.Enabled)
                {
                    lastRadioChecked = type_hor.Checked ? type_hor : type_ver;
                }

                type_hor.Enabled = type_ver.Enabled = false;

                if (orientation == HORIZONTAL)
                {
                    type_hor.Checked = true;
                }
                else
                {
                    type_ver.Checked = true;
                }
            }

            // Load CSS
            string urlString = Global.ConvertFileNameToUrl(
                    Global.BuildFilePath(GetPath(), "rm-images"));

            // Load style file
            ClientUtil.SetCss(Browser, GetSelectedCssStyleFile(), null, urlString);

            // Load XML data for menu
            ClientUtil.LoadData(Browser, GetSelectedXmlFile());

            // Offset DOM body by 4 if html element was created
            ClientUtil.MaybeOffsetBrowserBody(Browser);

            // Set images in inf attributes
            ClientUtil.SetInfAttrib(Browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, urlString);

            CornerUtil.SaveAndResetRCImages(FormMain);

            // refresh menu (assumes all corner images loaded)
            ClientUtil.RefreshMenu(Browser);

            // Set menu alignment
            ClientUtil.SetMenuContainerAlignment(FormMain, align);

            // Open first menu
            ClientUtil.OpenFirstMenu(Browser);
        }
        void templatesListBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            resetBrowser();
        }
        /// <summary>
        /// Shared by all four radio buttons.
        /// </summary>
        void radio_Click(object sender, System.EventArgs e)
        {
            // Before the template list has loaded there is no template to show.
            if (templateListBoxStandard.SelectedIndex != -1)
                resetBrowser();
        }
        /// <summary>
        /// An index of -1 makes the ArrayList lookup throw ArgumentOutOfRangeException; radio_Click
        /// checks for that before calling resetBrowser.
        /// </summary>
        string GetOrientation()
        {
            return ((Item)templateItems[templateListBoxStandard.SelectedIndex]).orient;
        }
        /// <summary>
        /// Full path of the selected template's folder under the shared template folder.
        /// </summary>
        string GetPath()
        {
            string folder = ((Item)templateItems[templateListBoxStandard.SelectedIndex]).folder;
            return Global.BuildFilePath(Global.TemplateFolder, folder);
        }
        /// <summary>
        /// On leaving the step, fills the project's rm-images folder. Template images are copied
        /// with overwrite, and then scroller images are added only where no file of that name
        /// exists, so a template image wins over a scroller image with the same name. Hidden files
        /// are skipped in both passes. The preview is then pointed at the project copies.
        /// </summary>
        internal override void PostStepHndlr(Nav.NavType navType)
        {
            // folder for rollover images is sibling to template's rm-images folder
            string rolloversFolderFullPath = Global.BuildFilePath(this.FormMain.projFldr, "rm-images");

            // order of copy... not that it matters, as names of files are the same

            // 1. copy template images
            string templateImagesFolder = Global.BuildFilePath(GetPath(), "rm-images");
            System.IO.DirectoryInfo d = new System.IO.DirectoryInfo(templateImagesFolder);
            System.IO.FileInfo[] infos = d.GetFiles();
            foreach (System.IO.FileInfo f in infos)
            {
                if ((f.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                {
                    f.CopyTo(Global.BuildFilePath(rolloversFolderFullPath, f.Name), true);
                }
            }

            // 2. copy CSS images and files -- don't over-write template images
            string srcCssFile = Global.BuildFilePath(Global.ScrollerFolder, "m-scroller.css");

            string projCssFile = Global.BuildFilePath(this.FormMain.projFldr, "m-scroller.css");
            // An existing project copy is kept, so the user's stylesheet is not replaced.
            if (!System.IO.File.Exists(projCssFile))
            {
                System.IO.File.Copy(srcCssFile, projCssFile);
            }

            string scrollerImagesFolder = Global.BuildFilePath(Global.ScrollerFolder, "rm-images");
            d = new System.IO.DirectoryInfo(scrollerImagesFolder);
            infos = d.GetFiles();
            foreach (System.IO.FileInfo f in infos)
            {
                if ((f.Attributes & System.IO.FileAttributes.Hidden) != System.IO.FileAttributes.Hidden)
                {
                    string destFile = Global.BuildFilePath(rolloversFolderFullPath, f.Name);
                    if (!System.IO.File.Exists(destFile))
                    {
                        f.CopyTo(destFile);
                    }
                }
            }

            // 3. replace stylesheet with user's and set images
            string urlString = Global.ConvertFileNameToUrl(rolloversFolderFullPath);

            // Unlike resetBrowser, this passes the project's m-scroller.css along with the
            // template CSS, and images now come from the project folder.
            ClientUtil.SetCss(Browser, GetSelectedCssStyleFile(), projCssFile, urlString);
            ClientUtil.SetInfAttribAndRefreshMenu(Browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH,
                    urlString);
        }
    }
    /// <summary>
    /// A step that shows a property grid over OutputSettingsData next to the shared browser
    /// preview; any edit in the grid marks the project as changed.
    /// </summary>
    class OutputSettingsBody : BodySplit
    {
        private System.ComponentModel.IContainer components = null;
        private OutputSettingsPropertyGrid propertyGrid1;

        internal OutputSettingsBody()
        {
            InitializeComponent();

            Load += delegate(object sender, System.EventArgs e)
            {
                this.FormMain.SetStepHelp("steps/output-settings.htm");
                this.FormMain.saveToolStripMenuItem.Enabled = true;
                this.FormMain.previewBackgroundToolStripMenuItem.Enabled = true;

                browserCont.Controls.Add(Browser);

                // A new OutputSettingsData, tied to Browser, the form and this body, is created
                // each time the control loads.
                propertyGrid1.SelectedObject = new OutputSettingsData(Browser, this.FormMain, this);
                propertyGrid1.PropertyValueChanged +=
                    delegate(object pvcSender, PropertyValueChangedEventArgs pvcEvArgs)
                {
                    this.FormMain.changesMade = true;
                };

                ClientUtil.OpenFirstMenu(Browser);
            };
        }
        internal void RefreshPropertyGrid()
        {
            propertyGrid1.Refresh();
        }
        /// <summary>
        /// Reverts the grid's last edit, using the property name and previous value recorded on the
        /// selected object.
        /// </summary>
        internal override void Undo()
        {
            Data data = (Data)propertyGrid1.SelectedObject;
            UndoProperty(typeof(OutputSettingsData), propertyGrid1, data.lastProperty, data.lastVal);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the property grid in the first pane of the inherited splitCont; browserCont is
        /// also inherited.
        /// </summary>
        private void InitializeComponent()
        {
            this.propertyGrid1 = new OutputSettingsPropertyGrid();

            this.splitCont.Panel1.SuspendLayout();
            this.splitCont.SuspendLayout();
            this.SuspendLayout();

            this.splitCont.Panel1.Controls.Add(propertyGrid1);
            this.splitCont.Size = new System.Drawing.Size(408, 260);

            this.splitCont.SplitterDistance = 199;

            this.browserCont.Size = new System.Drawing.Size(193, 237);

            // 
            // propertyGrid1
            // 
            this.propertyGrid1.PropertySort = System.Windows.Forms.PropertySort.Categorized;
            this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
            this.propertyGrid1.Name = "propertyGrid1";
            this.propertyGrid1.Size = new System.Drawing.Size(195, 256);
            this.propertyGrid1.TabIndex = 0;
            this.propertyGrid1.ToolbarVisible = false;

            // 
            // HtmlSettingsBody
            // 
            this.Name = "HtmlSettingsBody";
            this.Size = new System.Drawing.Size(408, 260);

            this.splitCont.Panel1.ResumeLayout(false);
            this.splitCont.ResumeLayout(false);

            this.ResumeLayout(false);
        }
    }
}
