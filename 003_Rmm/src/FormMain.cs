/*
 * Runs the application's main window. It builds the menu bar and page layout, restores window
 * placement and app-wide preferences from the registry and settings, and hosts a preview browser
 * that diverts link clicks into a separate URL viewer. Project options live in fields that
 * LoadConfigFileValues fills from rm-config.xml (defaults first, then any tags present) and that
 * SaveConfigFile writes back without the values equal to their defaults, so the two methods must
 * agree on every default. SaveProject combines that file with copied script modules, generated CSS
 * and menu data serialized from the current page's browser. Registry-backed preferences are read
 * by field initializers and written back only in FormMain_FormClosed, after FormClosing has
 * offered to save and has removed the session's temporary folder. The licensing handlers load a
 * chosen license assembly, patch the embedded kernel scripts and write them to the modules folder
 * that SaveProject copies from.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

namespace Rmm
{
    internal partial class FormMain : Form
    {
        // ---------------------------------------------------------------------
        // application level constants
        // ---------------------------------------------------------------------
        private const string REG_KEY_START_OP = "startOp";
        /// <summary>
        /// Registry key names; each one pairs with a field below that is read when the form is
        /// constructed and written back in FormMain_FormClosed.
        /// </summary>
        private const string REG_KEY_BROWSER_BACKGROUND = "browserBackground";
        private const string REG_KEY_CONVERTER_JS_DATA_NAME = "converterJsDataName";
        private const string REG_KEY_CONVERTER_XML_SRC_HISTORY = "converterXmlSrcHist";
        private const string REG_KEY_PROJ_FOLDER_HISTORY = "projFolderHist";
        private const string REG_KEY_IGNORE_RELATIVE_URL_WARN = "ignoreRelativeUrlWarn";
        private const string REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG = "ignoreLeftPosPropSetMsg";
        private const string REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG = "ignoreTopPosPropSetMsg";
        private const string REG_KEY_IGNORE_CENTER_PROP_SET_MSG = "ignoreCenterPropSetMsg";
        private const string REG_KEY_IGNORE_PROJ_OVERWRITE = "ignoreProjOverwrite";
        private const string REG_KEY_IGNORE_ANIMATION_SET_WARN = "ignoreAnimationSetWarn";
        private const string REG_KEY_IGNORE_OPACITY_SET_WARN = "ignoreOpacitySetWarn";
        private const string REG_KEY_IGNORE_SHADOW_SET_WARN = "ignoreShadowSetWarn";
        /// <summary>
        /// The FTP keys are persisted like the other preferences, and Reset Application Settings
        /// blanks all four of their fields.
        /// </summary>
        private const string REG_KEY_FTP_HOST = "ftpHost";
        private const string REG_KEY_FTP_HOST_DIRECTORY = "ftpHostDirectory";
        private const string REG_KEY_FTP_USER_NAME = "ftpUserName";
        private const string REG_KEY_FTP_PASSWORD = "ftpPassword";
        /// <summary>
        /// Smallest width and height passed to Global.SetFormSize when a saved window size is
        /// restored.
        /// </summary>
        private const int MIN_FORM_DIMENSION = 300;
        /// <summary>
        /// Cap on the entries CreateHistoryString joins; a list of 31 folders stores only its first
        /// 30 in the registry.
        /// </summary>
        private const uint HISTORY_BUF_MAX = 30;

        // ---------------------------------------------------------------------
        // default values
        // ---------------------------------------------------------------------
        private const string DEF_MENU_ALIGN = "left";
        private const string DEF_MENU_TAG_TYPE = "div";
        /// <summary>
        /// Zero is both the value LoadConfigFileValues starts from and the value SaveConfigFile
        /// leaves out of the file, so a width of 0 never appears in rm-config.xml.
        /// </summary>
        private const uint DEF_MENU_WIDTH = 0;
        /// <summary>
        /// Shared default for the left and top positions; SaveConfigFile writes either position
        /// only when it differs from this value.
        /// </summary>
        private const uint DEF_MENU_POS_NUMBER = 0;
        /// <summary>
        /// Default preview background. Its ARGB integer, as a decimal string, is the registry
        /// fallback for browserBackground and is what the reset handler restores.
        /// </summary>
        private static Color DEF_BROWSER_COLOR = Color.White;

        // registration status values
        private const byte REG_STATUS_UNDEFINED = 0;
        /// <summary>
        /// Values stored in Settings.regStatus: EvaluationVersionHndlr writes UNDEFINED on a first
        /// run and EXPIRED when the period has passed or the clock was moved back.
        /// </summary>
        internal const byte REG_STATUS_EXPIRED = 1;
        private const byte REG_STATUS_REGISTERD = 2;

        // evaluation version installation period (days)
        private const byte EVAL_DAYS = 30;

        // ---------------------------------------------------------------------
        // application data constants
        // ---------------------------------------------------------------------
        private const string DEF_RELATIVE_DATA_PATH = "/rmenu";
        /// <summary>
        /// Defaults for the two data paths; SaveConfigFile writes each path tag only when the
        /// matching field differs from these values.
        /// </summary>
        private const string DEF_ABSOLUTE_DATA_PATH = "http://yourwebsite.com/rmenu";

        // ---------------------------------------------------------------------
        // config tags
        // ---------------------------------------------------------------------

        // [with samples]
        private const string CONFIG_TAG_PROJ_VER                        = "ver"; // 1.0
        /// <summary>
        /// Tag names in rm-config.xml. The same constant drives the switch case in
        /// LoadConfigFileValues and the write block in SaveConfigFile, so renaming one changes the
        /// file format for both reading and writing.
        /// </summary>
        private const string CONFIG_TAG_CLASS_PREFIX                    = "classPrefix"; // 1.0
        private const string CONFIG_TAG_SITEMAP                         = "sitemap"; // false
        private const string CONFIG_TAG_SITEMAP_SITE                    = "sitemapSite"; // http://yoursite.com
        private const string CONFIG_TAG_DTD                             = "dtd"; // HT4TR | XHT10TR | XHT10ST
        private const string CONFIG_TAG_MENU_DATA_TYPE                  = "menuDataType"; // js | xml
        private const string CONFIG_TAG_MENU_DATA_PATH_TYPE             = "menuDataPathType"; // absolute | relative | live
        private const string CONFIG_TAG_CONVERTER_JS_DATA_NAME          = "converterJsDataName"; // js data name for converter
        private const string CONFIG_TAG_JS_DATA_NAME                    = "jsDataName"; // rmenu
        private const string CONFIG_TAG_MENU_CONT_WIDTH                 = "menuContWidth"; // 0
        private const string CONFIG_TAG_MENU_CENTER                     = "menuCenter"; // false
        private const string CONFIG_TAG_MENU_STRETCH                    = "menuStretch"; // true
        private const string CONFIG_TAG_MENU_POS_TYPE                   = "menuPosType"; // static | absolute | floating
        private const string CONFIG_TAG_MENU_POS_LEFT                   = "menuPosLeft"; // 100
        private const string CONFIG_TAG_MENU_POS_TOP                    = "menuPosTop"; // 100
        private const string CONFIG_TAG_MENU_ALIGN                      = "menuAlign"; // left | right
        private const string CONFIG_TAG_DEPLOY_OP                       = "deployOption"; // publish | test
        private const string CONFIG_TAG_RELATIVE_DATA_PATH              = "relativeDataPath"; // /rmenu
        private const string CONFIG_TAG_ABSOLUTE_DATA_PATH              = "absoluteDataPath"; // http://yourwebsite.com/rmenu

        // [all frequencies]
        private const string CONFIG_TAG_ROOT                            = "menuConfig";
        /// <summary>
        /// menuType, baseLabelType and subLabelType start as null on load, and a null value means
        /// SaveConfigFile leaves the tag out.
        /// </summary>
        private const string CONFIG_TAG_MENU_TYPE                       = "menuType"; // joint | independant
        private const string CONFIG_TAG_NAME                            = "name";
        private const string CONFIG_TAG_BASE_LABEL_TYPE                 = "baseLabelType"; // image | text
        private const string CONFIG_TAG_SUB_LABEL_TYPE                  = "subLabelType"; // image | text
        private const string CONFIG_TAG_SCROLLER                        = "scroller"; // false
        private const string CONFIG_TAG_SCROLLER_OVER_DELAY             = "scrollerOverDelay"; // 500
        private const string CONFIG_TAG_SCROLLER_DOWN_DELAY             = "scrollerDownDelay"; // 5
        private const string CONFIG_TAG_ANIMATION_TYPE                  = "animationType"; // 0, 1, [2]
        private const string CONFIG_TAG_ANIMATION_DELAY                 = "animationDelay"; // 20
        private const string CONFIG_TAG_ANIMATION_INC                   = "animationInc"; // 20
        private const string CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY        = "animationTopLevelOnly"; // false
        private const string CONFIG_TAG_ANIMATION_OUTLINE_COLOR         = "animationOutlineColor"; // white
        private const string CONFIG_TAG_RECTANGULAR_TAB                 = "rectangularTab"; // false
        private const string CONFIG_TAG_RECTANGULAR_BASE_MENU           = "rectangularBaseMenu"; // false
        private const string CONFIG_TAG_RECTANGULAR_SUB_MENU            = "rectangularSubMenu"; // false

        // ---------------------------------------------------------------------
        // version info tags
        // ---------------------------------------------------------------------
        private const string VER_TAG_MAJOR = "major";
        private const string VER_TAG_MINOR = "minor";

        // ---------------------------------------------------------------------
        // menu data tags
        // ---------------------------------------------------------------------
        internal const string MENU_TAG_TYPE_DEFAULT = "div";
        internal const string MENU_TAG_TYPE_TABLE = "table";

        // label types
        internal const string LABEL_TYPE_IMAGE = "image";

        /// <summary>
        /// Lowest major version CallEncode accepts from a license assembly; an assembly with major
        /// version 0 raises KgenOldVersionException.
        /// </summary>
        private const uint MIN_KGEN_VER = 1;

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem helpToolStripMenuItem;
        private ToolStripMenuItem contextSensitiveHelpToolStripMenuItem;
        private ToolStripMenuItem websiteToolStripMenuItem;
        private ToolStripMenuItem homePageToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        /// <summary>
        /// These Edit items are internal so that other classes can enable or show them;
        /// InitializeComponent starts Undo disabled and hides the move, clipboard and delete items.
        /// </summary>
        internal ToolStripMenuItem saveToolStripMenuItem;
        private ToolStripMenuItem editToolStripMenuItem1;
        internal ToolStripMenuItem undoToolStripMenuItem;
        private ToolStripMenuItem contactSupportToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private HelpProvider helpProvider;
        private ToolStripMenuItem optionsToolStripMenuItem;
        internal ToolStripMenuItem previewBackgroundToolStripMenuItem;
        private ToolStripMenuItem checkVerMenuItem;
        internal ToolStripMenuItem moveUpToolStripMenuItem;
        internal ToolStripMenuItem moveDownToolStripMenuItem;
        internal ToolStripMenuItem cutToolStripMenuItem;
        internal ToolStripMenuItem copyToolStripMenuItem;
        internal ToolStripMenuItem pasteToolStripMenuItem;
        internal ToolStripMenuItem pasteAsSubMenuToolStripMenuItem;
        internal ToolStripMenuItem deleteToolStripMenuItem;
        internal ToolStripSeparator toolStripEditSeparator1;
        internal ToolStripSeparator toolStripEditSeparator2;
        private ToolStripMenuItem resetApplicationSettingsToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem yourLicensingInfoToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem fullLicenseToolStripMenuItem;
        private ToolStripMenuItem registerToolStripMenuItem;
        /// <summary>
        /// File dialog that registerToolStripMenuItem_Click uses to pick the license file.
        /// </summary>
        private OpenFileDialog binaryLicenseDialog;
        private ToolStripMenuItem convertXmlToJsToolStripMenuItem;
        private ToolStripMenuItem orderToolStripMenuItem;
        private ToolStripMenuItem usersGuideToolStripMenuItem;
        private Panel panel1;
        private PictureBox logo;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem generalToolStripMenuItem;
        private ToolStripMenuItem searchEngineToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem examplesToolStripMenuItem;
        /// <summary>
        /// CheckOnClick item, so its checked state has already flipped when
        /// ie6PreviewToolStripMenuItem_Click runs.
        /// </summary>
        internal ToolStripMenuItem ie6PreviewToolStripMenuItem;
        /// <summary>
        /// SaveProject clears this flag; while it is true, FormMain_FormClosing asks whether to
        /// save before the program exits.
        /// </summary>
        internal bool changesMade = false;
        /// <summary>
        /// Set by ie6PreviewToolStripMenuItem_Click on the start or project page in place of an
        /// immediate refresh, leaving the refresh pending.
        /// </summary>
        internal bool flagUpdateIEPreviewMode = false;

        // bodies
        internal string headText = null;
        internal string bodyText = null;

        // ---------------------------------------------------------------------
        // controls created at runtime
        // ---------------------------------------------------------------------
        internal PreviewOptionsControl previewOptionsControl = new PreviewOptionsControl();
        /// <summary>
        /// The preview browser is created here rather than in InitializeComponent; the constructor
        /// docks it and wires its status-text and navigation handlers.
        /// </summary>
        internal RestrictedWebBrowser browser = new RestrictedWebBrowser();
        /// <summary>
        /// Shows the preview browser's status text through MyStatusStrip.Output.
        /// </summary>
        internal MyStatusStrip statusStrip = new MyStatusStrip();

        // ---------------------------------------------------------------------
        // app-level variables that are persisted on the system
        // ---------------------------------------------------------------------
        internal bool resumeProj = false;
        /// <summary>
        /// Field initializers run before the constructor body, so every registry-backed value is
        /// already loaded when InitializeComponent starts. This one is the semicolon-joined list of
        /// project folders that CreateHistoryList splits.
        /// </summary>
        private string projFldrHist = Reg.GetKeyAsString(REG_KEY_PROJ_FOLDER_HISTORY, string.Empty);
        internal string projFldr;
        /// <summary>
        /// In-memory folder history; FormMain_FormClosed turns it back into a semicolon string
        /// capped at HISTORY_BUF_MAX entries.
        /// </summary>
        internal ArrayList projFldrHistList;
        /// <summary>
        /// Semicolon-joined list of XML sources used by the converter; the constructor parses it
        /// into converterXmlSrcHistList.
        /// </summary>
        private string xmlSrcHist = Reg.GetKeyAsString(REG_KEY_CONVERTER_XML_SRC_HISTORY, string.Empty);
        internal ArrayList converterXmlSrcHistList;
        // 'browserPreviewLocation' used to return form to original location from a move operation
        internal Point browserPreviewLocation = Point.Empty;
        /// <summary>
        /// Falls back to "newProj" when the key is absent.
        /// </summary>
        internal string startOp = Reg.GetKeyAsString(REG_KEY_START_OP, "newProj");
        /// <summary>
        /// Stored as the decimal string of Color.ToArgb, so opaque white is "-1";
        /// GetBrowserBackgroundColor parses it back.
        /// </summary>
        internal string browserBackground = Reg.GetKeyAsString(REG_KEY_BROWSER_BACKGROUND, DEF_BROWSER_COLOR.ToArgb().ToString());
        internal string converterJsDataName = Reg.GetKeyAsString(REG_KEY_CONVERTER_JS_DATA_NAME, Rmm.Properties.Resources.DEF_JS_DATA_NAME);
        /// <summary>
        /// The Navigating handler skips the relative-URL warning only when this equals "true"; the
        /// empty default means the warning is shown.
        /// </summary>
        internal string ignoreRelativeUrlWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_RELATIVE_URL_WARN, string.Empty);
        internal string ignoreLeftPosPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG, string.Empty);
        internal string ignoreTopPosPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG, string.Empty);
        internal string ignoreCenterPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_CENTER_PROP_SET_MSG, string.Empty);
        internal string ignoreProjOverwrite = Reg.GetKeyAsString(REG_KEY_IGNORE_PROJ_OVERWRITE, string.Empty);
        internal string ignoreAnimationSetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_ANIMATION_SET_WARN, string.Empty);
        internal string ignoreOpacitySetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_OPACITY_SET_WARN, string.Empty);
        internal string ignoreShadowSetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_SHADOW_SET_WARN, string.Empty);
        /// <summary>
        /// The FTP settings default to empty strings and are written back when the form closes.
        /// </summary>
        internal string ftpHost = Reg.GetKeyAsString(REG_KEY_FTP_HOST, string.Empty);
        internal string ftpHostDirectory = Reg.GetKeyAsString(REG_KEY_FTP_HOST_DIRECTORY, string.Empty);
        internal string ftpUserName = Reg.GetKeyAsString(REG_KEY_FTP_USER_NAME, string.Empty);
        internal string ftpPassword = Reg.GetKeyAsString(REG_KEY_FTP_PASSWORD, string.Empty);

        // ---------------------------------------------------------------------
        // project level variables that are persisted in project's config file
        // ---------------------------------------------------------------------
        private Ruler rulerTop;
        private StartHead startHeader;
        private Ruler rulerBot;

        /// <summary>
        /// Class-name prefixes built from classPrefix at the end of LoadConfigFileValues.
        /// </summary>
        internal string basePrefix;
        internal string subPrefix;

        /// <summary>
        /// Read from the ver tag on load; SaveConfigFile writes the kernel version into that tag,
        /// not this field.
        /// </summary>
        internal float projVersion;
        internal string classPrefix;
        internal bool createSitemap;
        internal string sitemapSite;
        internal string menuDataType;
        internal string menuDataPathType;
        internal string projJsDataName;
        internal string dtd;
        /// <summary>
        /// LoadConfigFileValues resets this to false, and neither LoadConfigFileValues nor
        /// SaveConfigFile reads or writes it in rm-config.xml.
        /// </summary>
        internal bool compressData;
        internal uint menuContWidth;
        internal bool menuCenter;
        internal string menuType;
        internal uint menuPosLeft;
        internal uint menuPosTop;
        internal string deployOp;
        internal string menuDataPathAbsolute;
        internal string menuDataPathRelative;
        internal string menuAlign;
        internal string menuPosType;
        internal string baseLabelType;
        internal string subLabelType;
        internal bool scroller;
        internal uint scrollerOverDelay;
        internal uint scrollerDownDelay;
        /// <summary>
        /// The scroller and animation numbers start from Global defaults on load and are saved only
        /// when they differ from them.
        /// </summary>
        internal uint animationType;
        internal uint animationDelay;
        internal uint animationInc;
        internal bool animationTopLevelOnly;
        internal string animationOutlineColorName;
        internal bool rectangularTab;
        internal bool rectangularBaseMenu;
        internal bool rectangularSubMenu;

        // other
        private UrlViewer linkTestDlg = null;
        private StartBody startBody;
        private Nav nav;

        /// <summary>
        /// Disposes the designer components only on an explicit Dispose call, then lets Form
        /// release the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the designer layout: menu bar, logo panel, header, rulers, navigation strip and
        /// start body, with click handlers wired to the methods below. Layout is suspended while
        /// the properties are set and resumed once at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.undoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.moveDownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripEditSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.cutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pasteAsSubMenuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ie6PreviewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.previewBackgroundToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.convertXmlToJsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.resetApplicationSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.websiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.homePageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contactSupportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.orderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextSensitiveHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.usersGuideToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.generalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.searchEngineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.examplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.checkVerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.yourLicensingInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullLicenseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.registerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.logo = new System.Windows.Forms.PictureBox();
            this.binaryLicenseDialog = new System.Windows.Forms.OpenFileDialog();
            this.helpProvider = new System.Windows.Forms.HelpProvider();
            this.rulerTop = new Rmm.Ruler();
            this.startHeader = new Rmm.StartHead();
            this.rulerBot = new Rmm.Ruler();
            this.nav = new Rmm.Nav();
            this.startBody = new Rmm.StartBody();
            this.menuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.logo)).BeginInit();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.editToolStripMenuItem1,
            this.optionsToolStripMenuItem,
            this.websiteToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(8, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(772, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveToolStripMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // editToolStripMenuItem1
            // 
            this.editToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.undoToolStripMenuItem,
            this.toolStripEditSeparator1,
            this.moveUpToolStripMenuItem,
            this.moveDownToolStripMenuItem,
            this.toolStripEditSeparator2,
            this.cutToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.pasteToolStripMenuItem,
            this.pasteAsSubMenuToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.editToolStripMenuItem1.Name = "editToolStripMenuItem1";
            this.editToolStripMenuItem1.Size = new System.Drawing.Size(39, 20);
            this.editToolStripMenuItem1.Text = "Edit";
            // 
            // undoToolStripMenuItem
            // 
            this.undoToolStripMenuItem.Enabled = false;
            this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
            this.undoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
            this.undoToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.undoToolStripMenuItem.Text = "Undo";
            this.undoToolStripMenuItem.Click += new System.EventHandler(this.undoMenuItem_Click);
            // 
            // toolStripEditSeparator1
            // 
            this.toolStripEditSeparator1.Name = "toolStripEditSeparator1";
            this.toolStripEditSeparator1.Size = new System.Drawing.Size(200, 6);
            this.toolStripEditSeparator1.Visible = false;
            // 
            // moveUpToolStripMenuItem
            // 
            this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
            this.moveUpToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.moveUpToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.moveUpToolStripMenuItem.Tag = "up";
            this.moveUpToolStripMenuItem.Text = "Move Up";
            this.moveUpToolStripMenuItem.Visible = false;
            this.moveUpToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // moveDownToolStripMenuItem
            // 
            this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
            this.moveDownToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Back | System.Windows.Forms.Keys.Space) 
            | System.Windows.Forms.Keys.Control)));
            this.moveDownToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.moveDownToolStripMenuItem.Tag = "down";
            this.moveDownToolStripMenuItem.Text = "Move Down";
            this.moveDownToolStripMenuItem.Visible = false;
            this.moveDownToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // toolStripEditSeparator2
            // 
            this.toolStripEditSeparator2.Name = "toolStripEditSeparator2";
            this.toolStripEditSeparator2.Size = new System.Drawing.Size(200, 6);
            this.toolStripEditSeparator2.Visible = false;
            // 
            // cutToolStripMenuItem
            // 
            this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
            this.cutToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.cutToolStripMenuItem.Tag = "cut";
            this.cutToolStripMenuItem.Text = "Cut";
            this.cutToolStripMenuItem.Visible = false;
            this.cutToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.copyToolStripMenuItem.Tag = "copy";
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Visible = false;
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // pasteToolStripMenuItem
            // 
            this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
            this.pasteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.pasteToolStripMenuItem.Tag = "paste";
            this.pasteToolStripMenuItem.Text = "Paste At Same Level";
            this.pasteToolStripMenuItem.Visible = false;
            this.pasteToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // pasteAsSubMenuToolStripMenuItem
            // 
            this.pasteAsSubMenuToolStripMenuItem.Image = global::Rmm.Properties.Resources.add_sub;
            this.pasteAsSubMenuToolStripMenuItem.Name = "pasteAsSubMenuToolStripMenuItem";
            this.pasteAsSubMenuToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.pasteAsSubMenuToolStripMenuItem.Tag = "pasteAsSubMenu";
            this.pasteAsSubMenuToolStripMenuItem.Text = "Paste As Sub Menu";
            this.pasteAsSubMenuToolStripMenuItem.Visible = false;
            this.pasteAsSubMenuToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
            this.deleteToolStripMenuItem.Tag = "delete";
            this.deleteToolStripMenuItem.Text = "Delete";
            this.deleteToolStripMenuItem.Visible = false;
            this.deleteToolStripMenuItem.Click += new System.EventHandler(this.contentEdit_Click);
            // 
            // optionsToolStripMenuItem
            // 
            this.optionsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ie6PreviewToolStripMenuItem,
            this.previewBackgroundToolStripMenuItem,
            this.convertXmlToJsToolStripMenuItem,
            this.toolStripSeparator1,
            this.resetApplicationSettingsToolStripMenuItem});
            this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
            this.optionsToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.optionsToolStripMenuItem.Text = "Options";
            // 
            // ie6PreviewToolStripMenuItem
            // 
            this.ie6PreviewToolStripMenuItem.CheckOnClick = true;
            this.ie6PreviewToolStripMenuItem.Name = "ie6PreviewToolStripMenuItem";
            this.ie6PreviewToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.ie6PreviewToolStripMenuItem.Text = "IE 6 Preview Mode";
            this.ie6PreviewToolStripMenuItem.Click += new System.EventHandler(this.ie6PreviewToolStripMenuItem_Click);
            // 
            // previewBackgroundToolStripMenuItem
            // 
            this.previewBackgroundToolStripMenuItem.Enabled = false;
            this.previewBackgroundToolStripMenuItem.Name = "previewBackgroundToolStripMenuItem";
            this.previewBackgroundToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.previewBackgroundToolStripMenuItem.Text = "Menu Preview Background Color...";
            this.previewBackgroundToolStripMenuItem.Click += new System.EventHandler(this.menuPreviewBackgroundColorToolStripMenuItem_Click);
            // 
            // convertXmlToJsToolStripMenuItem
            // 
            this.convertXmlToJsToolStripMenuItem.Name = "convertXmlToJsToolStripMenuItem";
            this.convertXmlToJsToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.convertXmlToJsToolStripMenuItem.Text = "Convert XML Menu Data to JavaScript Data...";
            this.convertXmlToJsToolStripMenuItem.Click += new System.EventHandler(this.convertXmlToJsToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(306, 6);
            // 
            // resetApplicationSettingsToolStripMenuItem
            // 
            this.resetApplicationSettingsToolStripMenuItem.Name = "resetApplicationSettingsToolStripMenuItem";
            this.resetApplicationSettingsToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
            this.resetApplicationSettingsToolStripMenuItem.Text = "Reset Application Settings...";
            this.resetApplicationSettingsToolStripMenuItem.Click += new System.EventHandler(this.resetApplicationSettingsToolStripMenuItem_Click);
            // 
            // websiteToolStripMenuItem
            // 
            this.websiteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.homePageToolStripMenuItem,
            this.contactSupportToolStripMenuItem,
            this.orderToolStripMenuItem});
            this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
            this.websiteToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.websiteToolStripMenuItem.Text = "Website";
            // 
            // homePageToolStripMenuItem
            // 
            this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
            this.homePageToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.homePageToolStripMenuItem.Text = "Rounded Menu Home Page";
            this.homePageToolStripMenuItem.Click += new System.EventHandler(this.homePageToolStripMenuItem_Click);
            // 
            // contactSupportToolStripMenuItem
            // 
            this.contactSupportToolStripMenuItem.Name = "contactSupportToolStripMenuItem";
            this.contactSupportToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.contactSupportToolStripMenuItem.Text = "Contact Support";
            this.contactSupportToolStripMenuItem.Click += new System.EventHandler(this.contactSupportToolStripMenuItem_Click);
            // 
            // orderToolStripMenuItem
            // 
            this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
            this.orderToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.orderToolStripMenuItem.Text = "Order...";
            this.orderToolStripMenuItem.Click += new System.EventHandler(this.orderToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.contextSensitiveHelpToolStripMenuItem,
            this.usersGuideToolStripMenuItem,
            this.toolStripMenuItem1,
            this.examplesToolStripMenuItem,
            this.toolStripSeparator4,
            this.checkVerMenuItem,
            this.toolStripSeparator2,
            this.aboutToolStripMenuItem,
            this.yourLicensingInfoToolStripMenuItem,
            this.fullLicenseToolStripMenuItem,
            this.toolStripSeparator3,
            this.registerToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // contextSensitiveHelpToolStripMenuItem
            // 
            this.contextSensitiveHelpToolStripMenuItem.Name = "contextSensitiveHelpToolStripMenuItem";
            this.contextSensitiveHelpToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
            this.contextSensitiveHelpToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.contextSensitiveHelpToolStripMenuItem.Text = "Rounded Menu Maker Help";
            this.contextSensitiveHelpToolStripMenuItem.Click += new System.EventHandler(this.contextSensitiveHelpToolStripMenuItem_Click);
            // 
            // usersGuideToolStripMenuItem
            // 
            this.usersGuideToolStripMenuItem.Name = "usersGuideToolStripMenuItem";
            this.usersGuideToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.usersGuideToolStripMenuItem.Text = "User\'s Guide...";
            this.usersGuideToolStripMenuItem.Click += new System.EventHandler(this.usersGuideToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.generalToolStripMenuItem,
            this.searchEngineToolStripMenuItem});
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(246, 22);
            this.toolStripMenuItem1.Text = "FAQ";
            // 
            // generalToolStripMenuItem
            // 
            this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
            this.generalToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.generalToolStripMenuItem.Text = "General...";
            this.generalToolStripMenuItem.Click += new System.EventHandler(this.generalToolStripMenuItem_Click);
            // 
            // searchEngineToolStripMenuItem
            // 
            this.searchEngineToolStripMenuItem.Name = "searchEngineToolStripMenuItem";
            this.searchEngineToolStripMenuItem.Size = new System.Drawing.Size(157, 22);
            this.searchEngineToolStripMenuItem.Text = "Search Engine...";
            this.searchEngineToolStripMenuItem.Click += new System.EventHandler(this.searchEngineToolStripMenuItem_Click);
            // 
            // examplesToolStripMenuItem
            // 
            this.examplesToolStripMenuItem.Name = "examplesToolStripMenuItem";
            this.examplesToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.examplesToolStripMenuItem.Text = "Examples...";
            this.examplesToolStripMenuItem.Click += new System.EventHandler(this.examplesToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(243, 6);
            // 
            // checkVerMenuItem
            // 
            this.checkVerMenuItem.Name = "checkVerMenuItem";
            this.checkVerMenuItem.Size = new System.Drawing.Size(246, 22);
            this.checkVerMenuItem.Text = "Check for New Version...";
            this.checkVerMenuItem.Click += new System.EventHandler(this.checkVerMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(243, 6);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.aboutToolStripMenuItem.Text = "About...";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // yourLicensingInfoToolStripMenuItem
            // 
            this.yourLicensingInfoToolStripMenuItem.Name = "yourLicensingInfoToolStripMenuItem";
            this.yourLicensingInfoToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.yourLicensingInfoToolStripMenuItem.Text = "Your License Type...";
            this.yourLicensingInfoToolStripMenuItem.Click += new System.EventHandler(this.yourLicensingInfoToolStripMenuItem_Click);
            // 
            // fullLicenseToolStripMenuItem
            // 
            this.fullLicenseToolStripMenuItem.Name = "fullLicenseToolStripMenuItem";
            this.fullLicenseToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.fullLicenseToolStripMenuItem.Text = "License Agreement...";
            this.fullLicenseToolStripMenuItem.Click += new System.EventHandler(this.fullLicenseToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(243, 6);
            // 
            // registerToolStripMenuItem
            // 
            this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
            this.registerToolStripMenuItem.Size = new System.Drawing.Size(246, 22);
            this.registerToolStripMenuItem.Text = "Register Rounded Menu Maker...";
            this.registerToolStripMenuItem.Click += new System.EventHandler(this.registerToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.Controls.Add(this.logo);
            this.panel1.Location = new System.Drawing.Point(653, 24);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 1, 4, 1);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(120, 82);
            this.panel1.TabIndex = 21;
            // 
            // logo
            // 
            this.logo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.logo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.logo.Image = global::Rmm.Properties.Resources.icon_80x60;
            this.logo.Location = new System.Drawing.Point(26, 11);
            this.logo.Margin = new System.Windows.Forms.Padding(4);
            this.logo.Name = "logo";
            this.logo.Size = new System.Drawing.Size(80, 60);
            this.logo.TabIndex = 28;
            this.logo.TabStop = false;
            this.logo.Click += new System.EventHandler(this.logo_Click);
            // 
            // binaryLicenseDialog
            // 
            this.binaryLicenseDialog.DefaultExt = "dll";
            this.binaryLicenseDialog.Filter = "License Files (*.lic)|*.lic";
            this.binaryLicenseDialog.Title = "Select Binary License File";
            // 
            // rulerTop
            // 
            this.rulerTop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rulerTop.Location = new System.Drawing.Point(0, 107);
            this.rulerTop.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
            this.rulerTop.Name = "rulerTop";
            this.rulerTop.Size = new System.Drawing.Size(777, 2);
            this.rulerTop.TabIndex = 14;
            this.rulerTop.TabStop = false;
            // 
            // startHeader
            // 
            this.startHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startHeader.BackColor = System.Drawing.Color.White;
            this.startHeader.Location = new System.Drawing.Point(0, 24);
            this.startHeader.Margin = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.startHeader.Name = "startHeader";
            this.startHeader.Padding = new System.Windows.Forms.Padding(15);
            this.startHeader.Size = new System.Drawing.Size(653, 82);
            this.startHeader.TabIndex = 15;
            this.startHeader.TabStop = false;
            // 
            // rulerBot
            // 
            this.rulerBot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rulerBot.Location = new System.Drawing.Point(0, 499);
            this.rulerBot.Margin = new System.Windows.Forms.Padding(0);
            this.rulerBot.Name = "rulerBot";
            this.rulerBot.Size = new System.Drawing.Size(777, 2);
            this.rulerBot.TabIndex = 1;
            this.rulerBot.TabStop = false;
            // 
            // nav
            // 
            this.nav.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.nav.BackColor = System.Drawing.SystemColors.Control;
            this.nav.Location = new System.Drawing.Point(0, 499);
            this.nav.Margin = new System.Windows.Forms.Padding(0);
            this.nav.Name = "nav";
            this.nav.Padding = new System.Windows.Forms.Padding(0, 4, 0, 4);
            this.nav.Size = new System.Drawing.Size(745, 47);
            this.nav.TabIndex = 6;
            // 
            // startBody
            // 
            this.startBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.startBody.AutoScroll = true;
            this.startBody.BackColor = System.Drawing.SystemColors.Control;
            this.startBody.Location = new System.Drawing.Point(0, 107);
            this.startBody.Margin = new System.Windows.Forms.Padding(0);
            this.startBody.Name = "startBody";
            this.startBody.Size = new System.Drawing.Size(772, 391);
            this.startBody.TabIndex = 27;
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(772, 545);
            this.Controls.Add(this.rulerTop);
            this.Controls.Add(this.startHeader);
            this.Controls.Add(this.rulerBot);
            this.Controls.Add(this.nav);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.startBody);
            this.Controls.Add(this.menuStrip1);
            this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
            this.MainMenuStrip = this.menuStrip1;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormMain";
            this.helpProvider.SetShowHelp(this, true);
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormMain_FormClosed);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.logo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Builds the controls, restores the app icon, menu swatch, browser wiring, histories, help
        /// target and window placement, then runs the trial check on evaluation builds.
        /// </summary>
        internal FormMain()
        {
            // Must run first: SetBrowserBackgroundToolStripMenuItemIcon and later steps use
            // designer fields that this call creates.
            InitializeComponent();

            Icon = Rmm.Properties.Resources.ICO_APP;

            // tool strip items
            SetBrowserBackgroundToolStripMenuItemIcon();

            // controls
            previewOptionsControl.Dock = DockStyle.Top;

            // The status strip sits at the bottom and receives the browser's status text through
            // the handler below.
            statusStrip.Dock = DockStyle.Bottom;

            // 'browser'
            browser.Url = Global.ClientBrowserUrl;
                // 'TabStop' should be always false
            browser.TabStop = false;
            browser.Dock = DockStyle.Fill;
            // Copies each status-text change of the preview browser into the status strip.
            browser.StatusTextChanged +=
                delegate(object sender, EventArgs e)
                {
                    statusStrip.Output(browser.StatusText);
                };

            // ignore link clicks in the preview; show the target in the url viewer instead
            browser.Navigating +=
                delegate(object sender, WebBrowserNavigatingEventArgs e)
                {
                    // Only the preview page itself may load; navigation to any other URL is
                    // cancelled and the target is opened in a UrlViewer instead.
                    if (e.Url != Global.ClientBrowserUrl)
                    {
                        e.Cancel = true;

                        if (!Global.IsNetworkPath(e.Url.LocalPath) && e.Url.AbsoluteUri.StartsWith("file://") && ignoreRelativeUrlWarn != "true")
                        {
                            RelativeUrlWarnDialog relativeUrlWarnDialog = new RelativeUrlWarnDialog(this);
                            relativeUrlWarnDialog.ShowDialog();
                        }

                        // Reuses the viewer while it is visible; a closed or never-created viewer
                        // is replaced by a new one.
                        if (linkTestDlg == null || !linkTestDlg.Visible)
                            linkTestDlg = new UrlViewer();

                        linkTestDlg.Url = e.Url;
                        linkTestDlg.Show();
                        linkTestDlg.Focus();
                    }
                };

            // initialize
            saveToolStripMenuItem.Enabled = false;

            // read the persisted variables

            // history
            projFldrHistList = CreateHistoryList(projFldrHist);
            // Both histories come from the registry strings read by the field initializers.
            converterXmlSrcHistList = CreateHistoryList(xmlSrcHist);

            // help provider
            helpProvider.HelpNamespace = Global.HelpUrl;

            // Restores the last placement: a saved size, held to at least 300 by 300 through
            // Global.SetFormSize, and a saved location, or a maximized state. Any other placement
            // value keeps the designer size.
            if (Rmm.Properties.Settings.Default.mainFormPlacement == Global.FORM_PLACEMENT_SIZED)
            {
                Global.SetFormSize(this,
                    Rmm.Properties.Settings.Default.mainFormSize,
                    MIN_FORM_DIMENSION, MIN_FORM_DIMENSION);
                    // The size the form actually received is stored back, so the settings hold the
                    // adjusted value rather than the requested one; the location below is handled
                    // the same way.
                    Rmm.Properties.Settings.Default.mainFormSize = Size;

                Global.SetFormLocation(this, Rmm.Properties.Settings.Default.mainFormLocation);
                    Rmm.Properties.Settings.Default.mainFormLocation = Location;
            }

            else if(Rmm.Properties.Settings.Default.mainFormPlacement == Global.FORM_PLACEMENT_MAXIMIZED)
            {
                WindowState = FormWindowState.Maximized;
            }

            // Evaluation builds run the trial check each time the main form is constructed.
            if (Global.IsEvalKernel())
                EvaluationVersionHndlr();


        } // [fine constructor]

        /// <summary>
        /// Trial check. It compares the current time with the stored last-use and expiry times,
        /// updates the settings, saves them and always shows EvaluationDialog with the days left,
        /// or -1 once the trial is over.
        /// </summary>
        internal static void EvaluationVersionHndlr()
        {
            DateTime now = DateTime.Now;
            // Stays -1 when the period has expired or the clock was set back.
            int days = -1;

            try
            {
            	// Both timestamps are stored as longs produced by DateTime.ToBinary.
            	long lastUsedBinary = Rmm.Properties.Settings.Default.lastUsedBinary;
            	DateTime lastUsed = DateTime.FromBinary(lastUsedBinary);

            	long expireBinary = Rmm.Properties.Settings.Default.expireBinary;
            	DateTime expire = DateTime.FromBinary(expireBinary);

                // clock has been set back
            	if (lastUsed.CompareTo(now) > 0)
                    Rmm.Properties.Settings.Default.regStatus = REG_STATUS_EXPIRED;

                // ok
                else if (expire.CompareTo(now) > 0)
                {
                    // Last use moves forward only while the period is running, so a later clock
                    // set below this time is caught by the first test.
                    Rmm.Properties.Settings.Default.lastUsedBinary = now.ToBinary();
                    // A part day counts as a full day: 10 days 3 hours left gives Days 10 and a
                    // display of 11.
                    days = expire.Subtract(now).Days + 1;
                }

                // expired
                else    
                    Rmm.Properties.Settings.Default.regStatus = REG_STATUS_EXPIRED;
            }

            // first use
            catch
            {
            	// If reading or converting the stored times throws, the trial starts now and ends
            	// EVAL_DAYS (30) days later.
            	Rmm.Properties.Settings.Default.regStatus = REG_STATUS_UNDEFINED;
            	Rmm.Properties.Settings.Default.lastUsedBinary = now.ToBinary();
            	Rmm.Properties.Settings.Default.expireBinary = now.AddDays(EVAL_DAYS).ToBinary();
            	days = EVAL_DAYS;
            }

          	// Reached from every branch, including the first-use catch, so each outcome is
          	// persisted.
          	Rmm.Properties.Settings.Default.Save();

            // Shown on every path, including the expired one, where days is still -1.
            new EvaluationDialog(days).ShowDialog();

        } // [fine EvaluationVersionHndlr]

        /// <summary>
        /// Points the form's HelpProvider at this keyword, so F1 opens the topic for the current
        /// step.
        /// </summary>
        internal void SetStepHelp(string keyword)
        {
            helpProvider.SetHelpKeyword(this, keyword);
        }

        // colors
        internal Color GetBrowserBackgroundColor()
        {
            // int.Parse throws on a non-numeric registry value; "-1" gives opaque white.
            int color = int.Parse(browserBackground);
            return Color.FromArgb(color);
        }

        /// <summary>
        /// Draws a 16 by 16 swatch of the current preview color and uses it as the icon of the
        /// background-color menu item.
        /// </summary>
        private void SetBrowserBackgroundToolStripMenuItemIcon()
        {
            Color color = GetBrowserBackgroundColor();

            Bitmap bmp;
            // The bitmap is created from the form's Graphics to match its resolution, and that
            // Graphics is disposed right after.
            using (Graphics formGraphics = CreateGraphics())
                bmp = new Bitmap(16, 16, formGraphics);
            using (Graphics g = Graphics.FromImage(bmp))
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, 0, 0, bmp.Width, bmp.Height);
                // The outline uses width-1 and height-1 because DrawRectangle covers one pixel
                // more than the given size, so 15 keeps the border inside the 16-pixel image.
                g.DrawRectangle(Pens.Black, 0, 0, bmp.Width - 1, bmp.Height - 1);
            }
            previewBackgroundToolStripMenuItem.Image = bmp;
        }

        /// <summary>
        /// Updates the stored string, the live document background and the menu icon together;
        /// browser.Document must already be loaded.
        /// </summary>
        internal void SetBrowserBackgroundColor(Color c)
        {
            browserBackground = c.ToArgb().ToString();
            browser.Document.BackColor = c;
            SetBrowserBackgroundToolStripMenuItemIcon();
        }

        /// <summary>
        /// Fills the project option fields from rm-config.xml in the given folder, starting every
        /// field from its default.
        /// </summary>
        internal void LoadConfigFileValues(string configFileSourcePath)
        {
            string configFilePath = Global.BuildFilePath(configFileSourcePath, "rm-config.xml");

            // init all to default values

            // [with samples]
            projVersion = Global.DEF_PROJ_VERSION;
            // Every field is reset first, so a missing file or a missing tag leaves the same
            // default that SaveConfigFile treats as not worth writing.
            classPrefix = string.Empty;
            createSitemap = false;
            sitemapSite = Rmm.Properties.Resources.DEF_SITEMAP_SITE;
            menuDataType = Rmm.Properties.Resources.MENU_DATA_TYPE_JS;
            menuDataPathType = Rmm.Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE;
            projJsDataName = Rmm.Properties.Resources.DEF_JS_DATA_NAME;
            dtd = Rmm.Properties.Resources.DTD_NAME_HTML_401_TRANS;
            compressData = false;
            menuContWidth = DEF_MENU_WIDTH;
            menuCenter = false;
            // Null marks these three as unset, and SaveConfigFile writes them only when they are
            // non-null.
            menuType = baseLabelType = subLabelType = null;
            menuPosType = "static";
            menuPosLeft = DEF_MENU_POS_NUMBER;
            menuPosTop = DEF_MENU_POS_NUMBER;
            menuAlign = DEF_MENU_ALIGN;
            deployOp = "test";
            menuDataPathRelative = DEF_RELATIVE_DATA_PATH;
            menuDataPathAbsolute = DEF_ABSOLUTE_DATA_PATH;

            // [all frequencies]
            rectangularTab =
                rectangularBaseMenu =
                rectangularSubMenu =
                scroller = false;

            scrollerOverDelay = Global.DEF_SCROLLER_OVER_DELAY;
            scrollerDownDelay = Global.DEF_SCROLLER_DOWN_DELAY;
            animationType = Global.DEF_ANIMATION_TYPE;
            animationDelay = Global.DEF_ANIMATION_DELAY;
            animationInc = Global.DEF_ANIMATION_INC;
            animationTopLevelOnly = false;
            animationOutlineColorName = Global.DEF_ANIMATION_OUTLINE_COLOR_NAME;

            // When the file is absent, the defaults above stand and only the prefixes below are
            // computed.
            if (File.Exists(configFilePath))
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreWhitespace = true;
                // Ignoring whitespace and comments lets ReadString return just each element's
                // text.
                XmlReader xmlReader = XmlReader.Create(configFilePath, settings);

                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        // Element names that match no case, the root included, are passed over and
                        // keep their defaults.
                        switch (xmlReader.Name)
                        {
                            // [with samples]
                            case CONFIG_TAG_PROJ_VER: projVersion = International.StringToFloat(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_CLASS_PREFIX: classPrefix = xmlReader.ReadString().Trim(); break;
                            // Flags become true only for the exact text "true" after trimming;
                            // "True" or "1" gives false.
                            case CONFIG_TAG_SITEMAP: createSitemap = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_SITEMAP_SITE: sitemapSite = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_MENU_DATA_TYPE: menuDataType = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_MENU_DATA_PATH_TYPE: menuDataPathType = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_JS_DATA_NAME: projJsDataName = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_DTD: dtd = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_MENU_TYPE: menuType = xmlReader.ReadString().Trim(); break;
                            // uint.Parse throws on empty, negative or non-numeric text, and the
                            // exception leaves this method with only the fields read before it.
                            case CONFIG_TAG_MENU_CONT_WIDTH: menuContWidth = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_MENU_CENTER: menuCenter = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_MENU_POS_TYPE: menuPosType = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_MENU_POS_LEFT: menuPosLeft = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_MENU_POS_TOP: menuPosTop = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_MENU_ALIGN: menuAlign = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_DEPLOY_OP: deployOp = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_RELATIVE_DATA_PATH: menuDataPathRelative = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_ABSOLUTE_DATA_PATH: menuDataPathAbsolute = xmlReader.ReadString().Trim(); break;

                            // [all frequencies]
                            case CONFIG_TAG_BASE_LABEL_TYPE: baseLabelType = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_SUB_LABEL_TYPE: subLabelType = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_SCROLLER: scroller = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_SCROLLER_OVER_DELAY: scrollerOverDelay = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_SCROLLER_DOWN_DELAY: scrollerDownDelay = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_ANIMATION_TYPE: animationType = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_ANIMATION_DELAY: animationDelay = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_ANIMATION_INC: animationInc = uint.Parse(xmlReader.ReadString().Trim()); break;
                            case CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY: animationTopLevelOnly = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_ANIMATION_OUTLINE_COLOR: animationOutlineColorName = xmlReader.ReadString().Trim(); break;
                            case CONFIG_TAG_RECTANGULAR_TAB: rectangularTab = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_RECTANGULAR_BASE_MENU: rectangularBaseMenu = (xmlReader.ReadString().Trim() == "true"); break;
                            case CONFIG_TAG_RECTANGULAR_SUB_MENU: rectangularSubMenu = (xmlReader.ReadString().Trim() == "true"); break;
                        }
                    }
                }

                xmlReader.Close();
            }

            // With classPrefix "my-" these become "my-rm-base-" and "my-rm-sub-"; an empty prefix
            // gives "rm-base-" and "rm-sub-".
            basePrefix = classPrefix + "rm-base-";
            subPrefix = classPrefix + "rm-sub-";

        } // [fine LoadConfigFileValues]

        /// <summary>
        /// Writes rm-config.xml into projFldr, replacing any existing file, with three-space
        /// indentation.
        /// </summary>
        internal void SaveConfigFile()
        {
            string filepath = Global.BuildFilePath(projFldr, "rm-config.xml");
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.IndentChars = "   ";
            XmlWriter xmlWriter = XmlWriter.Create(filepath, settings);

            xmlWriter.WriteStartDocument();
            xmlWriter.WriteStartElement(CONFIG_TAG_ROOT);

            // All values other than project version are only
            // stored if they don't contain defaults.  This
            // practice is followed throughout this method.

            // [with samples]
            xmlWriter.WriteStartElement(CONFIG_TAG_PROJ_VER);
                // This tag always takes the kernel version read through the preview browser, not
                // projVersion.
                xmlWriter.WriteString(Global.GetKernelVersion(browser));
            xmlWriter.WriteEndElement();

            if (classPrefix != string.Empty)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_CLASS_PREFIX);
                    xmlWriter.WriteString(classPrefix.ToString());
                xmlWriter.WriteEndElement();
            }

            if (createSitemap)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SITEMAP);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            // Compared with the resource default, so the default site never reaches the file.
            if (sitemapSite != Rmm.Properties.Resources.DEF_SITEMAP_SITE)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SITEMAP_SITE);
                    xmlWriter.WriteString(sitemapSite);
                xmlWriter.WriteEndElement();
            }

            if (menuType != null)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_TYPE);
                    xmlWriter.WriteString(menuType);
                xmlWriter.WriteEndElement();
            }

            if (menuCenter)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_CENTER);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            if (menuContWidth != DEF_MENU_WIDTH)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_CONT_WIDTH);
                    xmlWriter.WriteString(menuContWidth.ToString());
                xmlWriter.WriteEndElement();
            }

            if (menuPosType != "static")
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_POS_TYPE);
                    xmlWriter.WriteString(menuPosType);
                xmlWriter.WriteEndElement();
            }

            if (menuPosLeft != DEF_MENU_POS_NUMBER)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_POS_LEFT);
                    xmlWriter.WriteString(menuPosLeft.ToString()); 
                xmlWriter.WriteEndElement();
            }

            if (menuPosTop != DEF_MENU_POS_NUMBER)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_POS_TOP);
                    xmlWriter.WriteString(menuPosTop.ToString());
                xmlWriter.WriteEndElement();
            }

            // Only "right" is written; any other alignment is dropped and loads back as
            // DEF_MENU_ALIGN.
            if (menuAlign == "right")
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_ALIGN);
                    xmlWriter.WriteString(menuAlign);
                xmlWriter.WriteEndElement();
            }

            // Any deploy option other than "test" is stored.
            if (deployOp != "test") // [maintain this code]
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_DEPLOY_OP);
                    xmlWriter.WriteString(deployOp);
                xmlWriter.WriteEndElement();
            }

            if (menuDataPathRelative != DEF_RELATIVE_DATA_PATH)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_RELATIVE_DATA_PATH);
                xmlWriter.WriteString(menuDataPathRelative);
                xmlWriter.WriteEndElement();
            }

            if (menuDataPathAbsolute != DEF_ABSOLUTE_DATA_PATH)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ABSOLUTE_DATA_PATH);
                    xmlWriter.WriteString(menuDataPathAbsolute);
                xmlWriter.WriteEndElement();
            }

            // JS is the load default, so only another data type is written.
            if (menuDataType != Rmm.Properties.Resources.MENU_DATA_TYPE_JS) // [maintain this code]
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_DATA_TYPE);
                    xmlWriter.WriteString(menuDataType);
                xmlWriter.WriteEndElement();
            }

            if (menuDataPathType != Rmm.Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE) // [maintain this code]
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_MENU_DATA_PATH_TYPE);
                    xmlWriter.WriteString(menuDataPathType);
                xmlWriter.WriteEndElement();
            }

            if (projJsDataName != Rmm.Properties.Resources.DEF_JS_DATA_NAME) // [maintain this code]
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_JS_DATA_NAME);
                    xmlWriter.WriteString(projJsDataName);
                xmlWriter.WriteEndElement();
            }

            if (dtd != Rmm.Properties.Resources.DTD_NAME_HTML_401_TRANS)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_DTD);
                    xmlWriter.WriteString(dtd);
                xmlWriter.WriteEndElement();
            }

            // [all frequencies]
            if (baseLabelType != null)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_BASE_LABEL_TYPE);
                    xmlWriter.WriteString(baseLabelType);
                xmlWriter.WriteEndElement();
            }

            if (subLabelType != null)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SUB_LABEL_TYPE);
                    xmlWriter.WriteString(subLabelType);
                xmlWriter.WriteEndElement();
            }

            if (scroller)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SCROLLER);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            if (scrollerOverDelay != Global.DEF_SCROLLER_OVER_DELAY)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SCROLLER_OVER_DELAY);
                    xmlWriter.WriteString(scrollerOverDelay.ToString());
                xmlWriter.WriteEndElement();
            }

            if (scrollerDownDelay != Global.DEF_SCROLLER_DOWN_DELAY)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_SCROLLER_DOWN_DELAY);
                    xmlWriter.WriteString(scrollerDownDelay.ToString());
                xmlWriter.WriteEndElement();
            }

            if (animationType != Global.DEF_ANIMATION_TYPE)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ANIMATION_TYPE);
                    xmlWriter.WriteString(animationType.ToString());
                xmlWriter.WriteEndElement();
            }

            if (animationDelay != Global.DEF_ANIMATION_DELAY)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ANIMATION_DELAY);
                    xmlWriter.WriteString(animationDelay.ToString());
                xmlWriter.WriteEndElement();
            }

            if (animationInc != Global.DEF_ANIMATION_INC)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ANIMATION_INC);
                    xmlWriter.WriteString(animationInc.ToString());
                xmlWriter.WriteEndElement();
            }

            if (animationTopLevelOnly)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            // Compared through Global.IsCssPropertyColorEqual rather than plain string equality,
            // so a name that helper matches to the default is left out.
            if (!Global.IsCssPropertyColorEqual(animationOutlineColorName, Global.DEF_ANIMATION_OUTLINE_COLOR_NAME))
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_ANIMATION_OUTLINE_COLOR);
                    xmlWriter.WriteString(animationOutlineColorName);
                xmlWriter.WriteEndElement();
            }

            if (rectangularTab)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_RECTANGULAR_TAB);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            if (rectangularBaseMenu)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_RECTANGULAR_BASE_MENU);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            if (rectangularSubMenu)
            {
                xmlWriter.WriteStartElement(CONFIG_TAG_RECTANGULAR_SUB_MENU);
                    xmlWriter.WriteString("true");
                xmlWriter.WriteEndElement();
            }

            // done
            xmlWriter.WriteEndElement();
            // Closing the writer ends the document and flushes it to disk.
            xmlWriter.Close();

        } // [fine SaveConfigFile]

        /// <summary>
        /// Returns the first control of type Body in the form's Controls, or null when there is
        /// none; the callers in this class use the result without a null check.
        /// </summary>
        private Body GetBody()
        {
            foreach (Control c in Controls)
                if (c is Body)
                    return (Body) c;

            return null;
        }

        // ---------------------------------------------------------------------
        // History List Helper Functions
        // ---------------------------------------------------------------------
        private ArrayList CreateHistoryList(string histString)
        {
            // An empty string gives an empty list rather than a list with one empty entry, so an
            // empty history round-trips unchanged.
            if (histString != string.Empty)
            {
                // "a;b" gives two entries, so a single entry cannot itself contain ';' and survive
                // the round trip.
                string[] historyArray = histString.Split(';');
                return new ArrayList(historyArray);
            }
            else
                return new ArrayList();
        }

        /// <summary>
        /// Joins the entries with ';' in list order, keeping at most HISTORY_BUF_MAX of them.
        /// </summary>
        private string CreateHistoryString(ArrayList list)
        {
            IEnumerator enumerator = list.GetEnumerator();
            string histString = string.Empty;

            uint j = 0;
            // MoveNext runs before the counter test, and j counts the entries taken: with 31
            // entries j reaches 30 and the 31st is skipped. An empty list returns an empty string.
            while (enumerator.MoveNext() && j++ < HISTORY_BUF_MAX)
            {
                string histEntry = (string) enumerator.Current;

                if (histString == string.Empty)
                    histString = histEntry;

                else
                    histString = histString + ";" + histEntry;
            }

            return histString;
        }

        // ---------------------------------------------------------------------
        // Event Handlers
        // ---------------------------------------------------------------------
        private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The current page stores its settings first, before the registry writes that follow.
            GetBody().GetSettings();

            // Every registry-backed field is written here, including those blanked by Reset
            // Application Settings, which is when that reset reaches the registry.
            Reg.SetKeyAsString(REG_KEY_START_OP, startOp);
            Reg.SetKeyAsString(REG_KEY_BROWSER_BACKGROUND, browserBackground);
            Reg.SetKeyAsString(REG_KEY_CONVERTER_JS_DATA_NAME, converterJsDataName);
            Reg.SetKeyAsString(REG_KEY_PROJ_FOLDER_HISTORY, CreateHistoryString(projFldrHistList));
            Reg.SetKeyAsString(REG_KEY_CONVERTER_XML_SRC_HISTORY, CreateHistoryString(converterXmlSrcHistList));
            Reg.SetKeyAsString(REG_KEY_IGNORE_RELATIVE_URL_WARN, ignoreRelativeUrlWarn);
            Reg.SetKeyAsString(REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG, ignoreLeftPosPropSet);
            Reg.SetKeyAsString(REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG, ignoreTopPosPropSet);
            Reg.SetKeyAsString(REG_KEY_IGNORE_CENTER_PROP_SET_MSG, ignoreCenterPropSet);
            Reg.SetKeyAsString(REG_KEY_IGNORE_PROJ_OVERWRITE, ignoreProjOverwrite);
            Reg.SetKeyAsString(REG_KEY_IGNORE_ANIMATION_SET_WARN, ignoreAnimationSetWarn);
            Reg.SetKeyAsString(REG_KEY_IGNORE_OPACITY_SET_WARN, ignoreOpacitySetWarn);
            Reg.SetKeyAsString(REG_KEY_IGNORE_SHADOW_SET_WARN, ignoreShadowSetWarn);
            Reg.SetKeyAsString(REG_KEY_FTP_HOST, ftpHost);
            Reg.SetKeyAsString(REG_KEY_FTP_HOST_DIRECTORY, ftpHostDirectory);
            Reg.SetKeyAsString(REG_KEY_FTP_USER_NAME, ftpUserName);
            Reg.SetKeyAsString(REG_KEY_FTP_PASSWORD, ftpPassword);

            // placement/size
            if (Rmm.Properties.Settings.Default.resetToDefaultFormPlacement)
            {
                // A reset requested from the Options menu takes effect only now: the flag is
                // cleared and the default placement is stored, so the next start keeps the
                // designer size.
                Rmm.Properties.Settings.Default.resetToDefaultFormPlacement = false;
                Rmm.Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_DEFAULT;
                Rmm.Properties.Settings.Default.useDefaultPreviewFormPlacement = true;
            }

            else if (WindowState == FormWindowState.Normal)
            {
                // The normal state saves size and location; minimized and maximized both fall to
                // the else branch and store MAXIMIZED.
                Rmm.Properties.Settings.Default.mainFormSize = Size;
                Rmm.Properties.Settings.Default.mainFormLocation = Location;
                Rmm.Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_SIZED;
            }

            else
                Rmm.Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_MAXIMIZED;

            Rmm.Properties.Settings.Default.Save();

        } // [fine FormClosed]

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SaveProject(true);

        } // [fine saveToolStripMenuItem_Click

        /// <summary>
        /// Writes the current project into projFldr using the current page's browser, which shadows
        /// the form's preview browser field here. With full false, only the modules, CSS and data
        /// files are written; with full true, it also writes rm-config.xml and the sitemap, records
        /// the folder in the history and shows a confirmation.
        /// </summary>
        internal void SaveProject(bool full)
        {
            // browser is used in this method to save the menu data
            WebBrowser browser = GetBody().Browser;

            // save the config file
            if (full)
                SaveConfigFile();

            // Overwrite this default-created file with the one that supports
            // the configuration the user has selected for content preview.

            // scroller - copy always; pointless to check if flag false due to the 'refresh' calls which 
            // are used to guarantee accurate ie6 preview (scroll flag might have been switched on) 
            File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-scroller.js"),
                Global.BuildFilePath(projFldr, "m-scroller.js"), true);

            // fx - copy always; pointless to check if flag false due to the 'refresh' calls which 
            // are used to guarantee accurate ie6 preview (animation flag might have been switched on) 
            File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-fx.js"),
                Global.BuildFilePath(projFldr, "m-fx.js"), true);

            // kernel js
            File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-js.js"),
                Global.BuildFilePath(projFldr, "rm-kernel-js.js"), true);

            // kernel xml
            File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-xml.js"),
                Global.BuildFilePath(projFldr, "rm-kernel-xml.js"), true);

            // css
            string publishImagePath = Global.GetPublishImagePath(this);

            // css for the menu and for the scroller, using the publish image path
            string refreshedCssContent = Css.GetText(this, projFldr, publishImagePath, 0);
            // The last argument of Css.GetText selects the stylesheet: 0 produces rm-style.css and
            // 1 below produces m-scroller.css, both built with the publish image path.
            Global.WriteFile(Global.BuildFilePath(projFldr, "rm-style.css"), refreshedCssContent, false);

            string scrollerCssContent = Css.GetText(this, projFldr, publishImagePath, 1);
            Global.WriteFile(Global.BuildFilePath(projFldr, "m-scroller.css"), scrollerCssContent, false);

            // --save data---------------------------------------------------------------
            // point the data source to the publish path, serialize the data,
            // then restore the original data source
            string originalImagePath = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH);
            // The menu is re-rendered with the publish image path so the serialized data points at
            // the published images; the original path is put back after both data files are
            // written.
            ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, publishImagePath);

            // save the file
            string menuData = ClientUtil.SerializeToJs(browser, projJsDataName, false);
            Global.WriteFile(Global.BuildFilePath(projFldr, "rm-data.js"), menuData,
                true);

            // The same data is also written as XML, so both rm-data.js and rm-data.xml exist
            // whatever menuDataType holds.
            menuData = ClientUtil.SerializeToXml(browser);
            Global.WriteFile(Global.BuildFilePath(projFldr, "rm-data.xml"), menuData, true);

            // reset the data content to its original reference
            ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, originalImagePath);
            // --end save data-----------------------------------------------------------

            if (full)
            {
                // save site map data if site map saving is enabled
                if (createSitemap)
                {
                    string sitemapXml = Sitemap.GetText(this);
                    // The sitemap is written only on a full save with createSitemap set.
                    Global.WriteFile(Global.BuildFilePath(projFldr, "sitemap.xml"), sitemapXml, true);
                }

                // record the location of the last saved proj now that we know the save
                // completed without errors
                Global.AddToHistoryList(projFldr, projFldrHistList);

                // success
                Global.OkBox(string.Format(Rmm.Properties.Resources.SAVE, projFldr));
            }

            // Cleared at the end, so the flag stays set if a step throws.
            changesMade = false;

        } // [fine SaveProject]

        /// <summary>
        /// Application.Exit still raises FormClosing, so the unsaved-changes prompt and the
        /// temporary folder cleanup run.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Application.Exit();

        } // [fine exitToolStripMenuItem_Click

        private void undoMenuItem_Click(object sender, EventArgs e)
        {
            // Undo is handed to whichever page is current.
            GetBody().Undo();

        } // [fine undoMenuItem_Click

        private void contentEdit_Click(object sender, EventArgs e)
        {
            // The items' shortcut keys work on every page (Move Up and Move Down always keep theirs,
            // Start Over keeps them all), so the keys edit only on the content page.
            if (!(GetBody() is ContentBody))
                return;
            // The sender is forwarded unchanged; its Tag ("up", "down", "cut", "copy", "paste",
            // "pasteAsSubMenu", "delete") is set in InitializeComponent.
            ContentBody body = (ContentBody)GetBody();
            body.edit_Click(sender, e);

        } // [fine contentEdit_Click

        private void logo_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenPage();

        } // [fine logo_Click

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The About dialog receives the form's preview browser.
            new AboutDialog { browser = browser }.ShowDialog();

        } // [fine aboutToolStripMenuItem_Click]

        private void contextSensitiveHelpToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.SendF1();

        } // [fine contextSensitiveHelpToolStripMenuItem_Click]

        private void menuPreviewBackgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color previewBkColor = GetBrowserBackgroundColor();

            MyColorDialog colorDialog = new MyColorDialog(
                previewBkColor,
                false);

            // Applies the color from the dialog the same way SetBrowserBackgroundColor does:
            // stored string, live document and menu icon.
            colorDialog.ShowDialog();

            previewBkColor = colorDialog.GetColor();

            browserBackground = previewBkColor.ToArgb().ToString();

            browser.Document.BackColor = previewBkColor;

            SetBrowserBackgroundToolStripMenuItemIcon();

            // refresh the output settings so they show the current preview color
            if (GetBody() is OutputSettingsBody)
                ((OutputSettingsBody)GetBody()).RefreshPropertyGrid();

        } // [fine menuPreviewBackgroundColorToolStripMenuItem_Click]

        private void checkVerMenuItem_Click(object sender, EventArgs e)
        {
            // -1 survives when a tag is missing, and the check after the try reports that as an
            // error.
            int remoteMajor = -1;
            int remoteMinor = -1;

            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreComments = true;
            settings.IgnoreWhitespace = true;
            XmlReader xmlReader = null;

            try
            {
                // Any exception while downloading or parsing, int.Parse included, goes to the
                // catch, which shows an error and returns.
                xmlReader = XmlReader.Create("http://vendor-site.example/internal/ver/rmm-ver.xml", settings);

                while (xmlReader.Read())
                {
                    if (xmlReader.NodeType == XmlNodeType.Element)
                    {
                        switch (xmlReader.Name)
                        {
                            case VER_TAG_MAJOR: remoteMajor = int.Parse(xmlReader.ReadString().Trim()); break;
                            case VER_TAG_MINOR: remoteMinor = int.Parse(xmlReader.ReadString().Trim()); break;
                        }
                    }
                }
            }

            catch
            {
                Global.ErrorBox(Rmm.Properties.Resources.CHECK_VER_ERR);
                return;
            }

            finally
            {
                // Also runs when the catch returns, so the reader is closed on every path.
                if (xmlReader != null)
                    xmlReader.Close();
            }

            if (remoteMajor == -1 || remoteMinor == -1)
            {
                MyDebug.OutBox("missing tags");
                Global.ErrorBox(Rmm.Properties.Resources.CHECK_VER_ERR);
                return;
            }

            // The dialog receives true only when the remote version is strictly newer.
            CheckVerDialog verDialog = new CheckVerDialog(IsNewVerAvail(remoteMajor, remoteMinor));
            verDialog.ShowDialog();

        } // [fine checkVerMenuItem_Click]

        private bool IsNewVerAvail(int remoteMajor, int remoteMinor)
        {
            // Major, then minor are compared as whole numbers. For example, remote 2.0 against
            // current 1.9, or remote 1.10 against current 1.9, reports a new version.
            Version remote = new Version(remoteMajor, remoteMinor);
            Version current = new Version(Global.MajorVersion, Global.MinorVersion);

            // Equal versions give false, for example remote 1.9 against current 1.9.
            return remote > current;

        } // [fine IsNewVerAvail]

        private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenPage();

        } // [fine homePageToolStripMenuItem_Click

        private void contactSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenPage("/contact");

        } // [fine contactSupportToolStripMenuItem_Click]

        private void resetApplicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Global.QuestionBox(Rmm.Properties.Resources.APP_SETTINGS_QUESTION, MessageBoxIcon.Question))
            {
                // placement
                Rmm.Properties.Settings.Default.resetToDefaultFormPlacement = true;

                // background color
                browserBackground = DEF_BROWSER_COLOR.ToArgb().ToString();
                // The stored string and the live document return to white; the registry value
                // changes when the form closes.
                browser.Document.BackColor = DEF_BROWSER_COLOR;

                // lists
                projFldrHistList.Clear();
                // The lists are cleared in memory, and FormMain_FormClosed writes them back as
                // empty strings.
                converterXmlSrcHistList.Clear();
                xmlSrcHist = string.Empty;

                // warnings
                ignoreProjOverwrite =
                ignoreRelativeUrlWarn =
                ignoreLeftPosPropSet =
                ignoreTopPosPropSet =
                ignoreCenterPropSet =
                ignoreAnimationSetWarn =
                ignoreOpacitySetWarn =
                ignoreShadowSetWarn =

                // ftp
                ftpHost =
                ftpHostDirectory =
                ftpUserName =
                ftpPassword = string.Empty;

                // startOp and converterJsDataName keep their values.
                Global.OkBox(Rmm.Properties.Resources.APP_SETTINGS_RESET);

            } // [fine if user wants to override]

        } // [fine resetApplicationSettingsToolStripMenuItem_Click]

        private void yourLicensingInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            new LicensingTypeDialog().ShowDialog();

        } // [fine yourLicensingInfoToolStripMenuItem_Click]

        private void fullLicenseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            LicenseAgreementDialog dialog = new LicenseAgreementDialog();
            dialog.ShowDialog();

        } // [fine fullLicenseToolStripMenuItem_Click]

        // -------------------------------------------------------------------------
        // ensure the user saves their project when they exit
        // -------------------------------------------------------------------------
        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // if changes have been made
            if (changesMade)
            {
                // prompt to save the changes
                DialogResult r = MessageBox.Show(Rmm.Properties.Resources.SAVE_PROJECT_CHANGES, Global.PROG_TITLE_FULL, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);

                // save the project
                if (r == DialogResult.Yes)
                    SaveProject(true);

                // cancel: the program keeps running with its temporary images
                else if (r == DialogResult.Cancel)
                {
                    // Cancelling returns before the cleanup below, so the session's temporary
                    // files stay while the program keeps running.
                    e.Cancel = true;
                    return;
                }
            }

            // delete the session's temporary images
            string tempPathFull = Global.GetInstanceTempPath();

            // The files go first because Directory.Delete without the recursive flag needs an
            // empty folder.
            if (System.IO.Directory.Exists(tempPathFull))
            {
                //Delete all files from the Directory
                System.IO.FileInfo[] files = new System.IO.DirectoryInfo(tempPathFull).GetFiles();
                foreach (System.IO.FileInfo file in files)
                {
                    file.Delete();
                }

                //Then delete the Directory
                System.IO.Directory.Delete(tempPathFull);
            }

        } // [fine FormMain_FormClosing]

        // -------------------------------------------------------------------------
        // Reg license binary and kernel files handling:
        // -------------------------------------------------------------------------
        class KgenOldVersionException : Exception { } // Throws in case if kernel
                                                      // generator library is too old
        static string CallEncode(string param, Assembly assembly)
        {
            // A major version below MIN_KGEN_VER (1), that is 0, is rejected before any method is
            // invoked.
            if (assembly.GetName().Version.Major < MIN_KGEN_VER)
                throw new KgenOldVersionException();

            // Only the first type the assembly reports is used: its Encode method is invoked with
            // param and the result returned. An assembly with no types throws, and the caller
            // reports any such failure as a missing license.
            Type[] types = assembly.GetTypes();
            foreach (Type t in types)
            {
                MethodInfo method = t.GetMethod("Encode");
                string res = (string)method.Invoke(t, new object[] { param });
                return res;
            }
            throw new Exception();
        }

        /// <summary>
        /// Picks a license assembly, derives the kernel flag from its description, encodes a fixed
        /// domain string with it and rewrites both kernel scripts in the modules folder.
        /// </summary>
        private void registerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            binaryLicenseDialog.FileName = "license.lic";
            if (binaryLicenseDialog.ShowDialog() != DialogResult.OK)
                return; // Exit if user cancel

            string encoded; // Param we need to encode

            string regKernelModifier = string.Empty;
            try
            {
                // Loads the file the user chose.
                Assembly kgenAssembly = Assembly.LoadFile(binaryLicenseDialog.FileName);
                // Indexing [0] throws when the attribute is absent, and the generic catch below
                // then reports a missing license. The description's leading word picks the flag
                // that writeRegKernel puts in place of "kvx=1"; an unrecognized word keeps
                // "kvx=1".
                string licAssemblyDescription = ((AssemblyDescriptionAttribute)kgenAssembly.
                    GetCustomAttributes(typeof(AssemblyDescriptionAttribute), false)[0]).Description;
                // here we understand what type of license we use. required to use different kernel secure types

                if (licAssemblyDescription.StartsWith("Universal"))
                    regKernelModifier = "kvx=3";

                else if (licAssemblyDescription.StartsWith("Single"))
                    regKernelModifier = "kvx=4";

                else if (licAssemblyDescription.StartsWith("Site"))
                    regKernelModifier = "kvx=5";

                else
                    regKernelModifier = "kvx=1";

                // The encoded string is what writeRegKernel searches for between slashes in each
                // kernel.
                encoded = CallEncode("vendor-site.example", kgenAssembly);
            }

            catch (KgenOldVersionException)
            {
                Global.OkBox(string.Format(Rmm.Properties.Resources.KGEN_OLD_VER, MIN_KGEN_VER));
                return;
            }

            catch
            {
                Global.ErrorBox(Rmm.Properties.Resources.KGEN_MISSING);
                return;
            }

            // Kernels now embeded and distribyted with application, we attached it just now
            try
            {
                // The XML kernel is written first, so if the JS kernel write then throws, only the
                // XML kernel has been updated.
                writeRegKernel("rm-kernel-xml.js", encoded, regKernelModifier);
                writeRegKernel("rm-kernel-js.js", encoded, regKernelModifier);
            }

            catch
            {
                // User probably was unable to save on Vista,
                // they need to use File-Save-As Logic, or
                // the legacy write method
                if (Environment.OSVersion.Version.Major < 6)
                {
                    // A major version below 6 gets one message; newer systems get one naming the
                    // program folder.
                    Global.ErrorBox(Rmm.Properties.Resources.KGEN_FILE_ERROR_OLD);
                    return;
                }

                Global.ErrorBox(string.Format(
                    Rmm.Properties.Resources.KGEN_FILE_ERROR_VISTA_UP,
                    Global.ProgramFolder));
                return;
            }

            // done
            Global.OkBox(string.Format(
                Rmm.Properties.Resources.KGEN_CREATED,
                Global.BuildFilePath(Global.ModulesFolder, string.Empty)));

        } // [fine registerToolStripMenuItem_Click]

        /// <summary>
        /// Rewrites one kernel from its embedded resource: the encoded domain between slashes
        /// becomes "/./", "kvx=1" becomes the license flag, and the result is written to the
        /// modules folder.
        /// </summary>
        private void writeRegKernel(string kernelName, string websiteDomainEncoded, string newKernelFlag)
        {
            string kernelContentSource;

            // Any name other than rm-kernel-xml.js takes the JS kernel resource.
            if (kernelName == "rm-kernel-xml.js")
                kernelContentSource = Rmm.Properties.Resources.RUNTIME_KERNEL_XML;

            else
                kernelContentSource = Rmm.Properties.Resources.RUNTIME_KERNEL_JS;

            // replace the encoded domain path, and the evaluation kernel
            // flag with the user's license kernel's value
            kernelContentSource = kernelContentSource.Replace(
                "/" + websiteDomainEncoded + "/",
                "/./");

            // When newKernelFlag is itself "kvx=1", this replacement leaves the text unchanged.
            kernelContentSource = kernelContentSource.Replace(
                "kvx=1",
                newKernelFlag);

            string filePath = Global.BuildFilePath(Global.ModulesFolder, kernelName);
            // Written to the modules folder, from which SaveProject copies both kernels into each
            // project it saves.
            Global.WriteFile(filePath, kernelContentSource, false);

        } // [fine writeRegKernel]

        private void convertXmlToJsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DlgConvertXmlToJavaScript dlgConvert = new DlgConvertXmlToJavaScript(this);
            dlgConvert.ShowDialog();

        } // [fine convertXmlToJsToolStripMenuItem_Click]

        private void orderToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenPage("/order/");

        } // [fine orderToolStripMenuItem_Click

        private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenRemotePage("/doc/users-guide/");

        } // [fine usersGuideToolStripMenuItem_Click]

        private void generalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenRemotePage("/faq/general.htm/");

        } // [fine generalToolStripMenuItem_Click

        private void searchEngineToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenRemotePage("/faq/search-engine.htm/");

        } // [fine searchEngineToolStripMenuItem_Click

        private void examplesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Global.WebsiteOpenRemotePage("/examples/examples.htm");

        } // [fine examplesToolStripMenuItem_Click

        private void ie6PreviewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Applies the toggled IE 6 mode to the preview, or defers it on the start and project
            // pages.
            Body body = GetBody();

            // Don't do anything, just signal the need for a refreshment in 'WPreview'.
            // Refreshment is required to guarantee physical IE data integrity.
            if (body is StartBody || body is ProjectBody)
            {
                // On those two pages only the flag is set, so the refresh stays pending.
                flagUpdateIEPreviewMode = true;
                return;
            }

            // restore, if necessary
            CornerUtil.SaveAndResetRCImages(this);

            // On any other page the corner images are handled first, then the menu is redrawn and
            // its first menu opened so the new mode shows at once.
            ClientUtil.RefreshMenu(browser);
            ClientUtil.OpenFirstMenu(browser);

        } // [fine ie6PreviewToolStripMenuItem_Click]

    } // [fine FormMain]

} // [fine Rmm]
