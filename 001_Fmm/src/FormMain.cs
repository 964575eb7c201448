/*
 * Runs the application's main window: it holds the current project's menu settings as fields,
 * per-user preferences read from Reg, a preview browser, a status strip, a menu bar, and whichever
 * Body control fills the centre. Preferences are read by field initialisers at construction and
 * written back in FormMain_FormClosed. Project settings go the other way. LoadConfigFileValues
 * first resets every field to a default and then overrides it from rm-config.xml, and
 * SaveConfigFile writes back only the values that differ from those defaults. SaveProject
 * publishes runtime scripts, CSS, menu data and an optional sitemap into projFldr, and
 * FormMain_FormClosing asks about unsaved work before removing the instance temp folder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace Rmm
{
	class FormMain : Form
	{
		#region fields

		/// <summary>
		/// FormMain_FormClosing checks this flag to decide whether to ask about saving, and
		/// SaveProject clears it once every file has been written.
		/// </summary>
		internal bool changesMade = false;
		/// <summary>
		/// Set to true by the preview-mode menu handler when the active body is a StartBody or
		/// ProjectBody; in that case the menu is not refreshed immediately.
		/// </summary>
		internal bool flagUpdateIEPreviewMode = false;
		internal string headText;
		internal string bodyText;
		internal bool resumeProj = false;

		/// <summary>
		/// Value names for per-user preferences; each is read once through Reg.GetKeyAsString in a
		/// field initialiser and written back with Reg.SetKeyAsString in FormMain_FormClosed.
		/// </summary>
		const string REG_KEY_START_OP = "startOp";
		const string REG_KEY_BROWSER_BACKGROUND = "browserBackground";
		const string REG_KEY_CONVERTER_JS_DATA_NAME = "converterJsDataName";
		const string REG_KEY_CONVERTER_XML_SRC_HISTORY = "converterXmlSrcHist";
		const string REG_KEY_PROJ_FOLDER_HISTORY = "projFolderHist"; 
		const string REG_KEY_IGNORE_RELATIVE_URL_WARN = "ignoreRelativeUrlWarn"; 
		const string REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG = "ignoreLeftPosPropSetMsg";
		const string REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG = "ignoreTopPosPropSetMsg"; 
		const string REG_KEY_IGNORE_CENTER_PROP_SET_MSG = "ignoreCenterPropSetMsg";
		const string REG_KEY_IGNORE_PROJ_OVERWRITE = "ignoreProjOverwrite"; 
		const string REG_KEY_IGNORE_ANIMATION_SET_WARN = "ignoreAnimationSetWarn"; 
		const string REG_KEY_IGNORE_OPACITY_SET_WARN = "ignoreOpacitySetWarn";
		const string REG_KEY_IGNORE_SHADOW_SET_WARN = "ignoreShadowSetWarn"; 
		const string REG_KEY_FTP_HOST = "ftpHost"; 
		const string REG_KEY_FTP_HOST_DIRECTORY = "ftpHostDirectory";
		const string REG_KEY_FTP_USER_NAME = "ftpUserName"; 
		const string REG_KEY_FTP_PASSWORD = "ftpPassword"; 

		/// <summary>
		/// Defaults for the two menu data paths; SaveConfigFile omits the matching element when a
		/// path still equals its default, and LoadConfigFileValues restores these values when the
		/// element is absent.
		/// </summary>
		const string DEF_RELATIVE_DATA_PATH = "/fmenu";
		const string DEF_ABSOLUTE_DATA_PATH = "http://yourwebsite.com/fmenu";

		/// <summary>
		/// Element names in rm-config.xml. The reader matches them by name at any depth and ignores
		/// all other elements, so the root element only matters to the writer.
		/// </summary>
		const string CONFIG_TAG_PROJ_VER = "ver";
		const string CONFIG_TAG_CLASS_PREFIX = "classPrefix";
		const string CONFIG_TAG_SITEMAP = "sitemap";
		const string CONFIG_TAG_SITEMAP_SITE = "sitemapSite";
		const string CONFIG_TAG_DTD = "dtd";
		const string CONFIG_TAG_MENU_DATA_TYPE = "menuDataType";
		const string CONFIG_TAG_MENU_DATA_PATH_TYPE = "menuDataPathType";
		const string CONFIG_TAG_CONVERTER_JS_DATA_NAME = "converterJsDataName";
		const string CONFIG_TAG_JS_DATA_NAME = "jsDataName";
		const string CONFIG_TAG_MENU_CONT_WIDTH = "menuContWidth";
		const string CONFIG_TAG_MENU_CENTER = "menuCenter";
		const string CONFIG_TAG_MENU_STRETCH = "menuStretch";
		const string CONFIG_TAG_MENU_POS_TYPE = "menuPosType";
		const string CONFIG_TAG_MENU_POS_LEFT = "menuPosLeft";
		const string CONFIG_TAG_MENU_POS_TOP = "menuPosTop";
		const string CONFIG_TAG_MENU_ALIGN = "menuAlign";
		const string CONFIG_TAG_DEPLOY_OP = "deployOption";
		const string CONFIG_TAG_RELATIVE_DATA_PATH = "relativeDataPath";
		const string CONFIG_TAG_ABSOLUTE_DATA_PATH = "absoluteDataPath";
		const string CONFIG_TAG_ROOT = "menuConfig";
		const string CONFIG_TAG_MENU_TYPE = "menuType";
		const string CONFIG_TAG_NAME = "name";
		const string CONFIG_TAG_BASE_LABEL_TYPE = "baseLabelType";
		const string CONFIG_TAG_SUB_LABEL_TYPE = "subLabelType";
		const string CONFIG_TAG_SCROLLER = "scroller";
		const string CONFIG_TAG_SCROLLER_OVER_DELAY = "scrollerOverDelay";
		const string CONFIG_TAG_SCROLLER_DOWN_DELAY = "scrollerDownDelay";
		const string CONFIG_TAG_ANIMATION_TYPE = "animationType";
		const string CONFIG_TAG_ANIMATION_DELAY = "animationDelay";
		const string CONFIG_TAG_ANIMATION_INC = "animationInc";
		const string CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY = "animationTopLevelOnly";
		const string CONFIG_TAG_ANIMATION_OUTLINE_COLOR = "animationOutlineColor";
		const string CONFIG_TAG_RECTANGULAR_TAB = "rectangularTab";
		const string CONFIG_TAG_RECTANGULAR_BASE_MENU = "rectangularBaseMenu";
		const string CONFIG_TAG_RECTANGULAR_SUB_MENU = "rectangularSubMenu";

		internal const string MENU_TYPE_OFFICE = "office";
		internal const string MENU_TAG_TYPE_DEFAULT = "div";
		internal const string MENU_TAG_TYPE_TABLE = "table";
		internal const string LABEL_TYPE_IMAGE = "image";

		internal string projFldr;
		/// <summary>
		/// Raw history string, with entries joined by ';'. The constructor splits it into
		/// projFldrHistList, and the list is what gets saved on close.
		/// </summary>
		private string projFldrHist = Reg.GetKeyAsString(REG_KEY_PROJ_FOLDER_HISTORY, string.Empty);
		internal ArrayList projFldrHistList;
		/// <summary>
		/// Same format as projFldrHist, for the converter's XML source history list.
		/// </summary>
		private string xmlSrcHist = Reg.GetKeyAsString(REG_KEY_CONVERTER_XML_SRC_HISTORY, string.Empty);
		internal ArrayList converterXmlSrcHistList;
		/// <summary>
		/// Derived from classPrefix at the end of LoadConfigFileValues; for classPrefix "my" they
		/// become "myrm-base-" and "myrm-sub-".
		/// </summary>
		internal string basePrefix;
		internal string subPrefix;
		/// <summary>
		/// Parsed with International.StringToFloat on load. SaveConfigFile writes the kernel
		/// version reported by the browser instead of this field.
		/// </summary>
		internal float projVersion;

		internal string classPrefix;
		internal bool createSitemap;
		internal string sitemapSite;
		internal string menuDataType;
		internal string menuDataPathType;
		internal string projJsDataName;
		internal string dtd;
		internal bool compressData;
		/// <summary>
		/// The numeric project settings are unsigned and read with uint.Parse, so a negative or
		/// non-numeric value in rm-config.xml throws out of LoadConfigFileValues.
		/// </summary>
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
		internal uint animationType;
		internal uint animationDelay;
		internal uint animationInc;
		internal bool animationTopLevelOnly;
		internal string animationOutlineColorName;
		internal bool rectangularTab;
		internal bool rectangularBaseMenu;
		internal bool rectangularSubMenu;
		/// <summary>
		/// Viewer for links clicked in the preview. It is reused while it is still visible and
		/// replaced once it has been closed or hidden.
		/// </summary>
		private UrlViewer linkTestDlg;
		/// <summary>
		/// These three controls are created here and docked in the constructor; they are not added
		/// to this form's Controls in the code shown.
		/// </summary>
		internal PreviewOptionsControl previewOptionsControl =	new PreviewOptionsControl();
		internal RestrictedWebBrowser browser = new RestrictedWebBrowser();
		internal MyStatusStrip statusStrip = new MyStatusStrip();

		internal Point browserPreviewLocation = Point.Empty;
		const string DEF_MENU_ALIGN = "left";
		const string DEF_MENU_TAG_TYPE = "div";
		const uint DEF_MENU_WIDTH = 0;
		const uint DEF_MENU_POS_NUMBER = 0;
		/// <summary>
		/// Declared static rather than const because Color is a struct, which cannot be a
		/// compile-time constant.
		/// </summary>
		static Color DEF_BROWSER_COLOR = Color.White;

		internal string startOp = Reg.GetKeyAsString(REG_KEY_START_OP, "newProj");
		/// <summary>
		/// Stored as the decimal text of a signed ARGB int. White gives ToArgb() = 0xFFFFFFFF,
		/// which is stored as "-1". GetBrowserBackgroundColor parses it back.
		/// </summary>
		internal string browserBackground = Reg.GetKeyAsString(REG_KEY_BROWSER_BACKGROUND,
			DEF_BROWSER_COLOR.ToArgb().ToString());
		internal string converterJsDataName = Reg.GetKeyAsString(REG_KEY_CONVERTER_JS_DATA_NAME,
			Properties.Resources.DEF_JS_DATA_NAME);

	#region project overwrite and url warnings
		/// <summary>
		/// Each suppression flag is a string. The navigation handler treats only the exact value
		/// "true" as set, and an empty string means the warning still shows.
		/// </summary>
		internal string ignoreRelativeUrlWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_RELATIVE_URL_WARN,
			string.Empty);
		internal string ignoreLeftPosPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG,
			string.Empty);
		internal string ignoreTopPosPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG,
			string.Empty);
		internal string ignoreCenterPropSet = Reg.GetKeyAsString(REG_KEY_IGNORE_CENTER_PROP_SET_MSG,
			string.Empty);
		internal string ignoreProjOverwrite = Reg.GetKeyAsString(REG_KEY_IGNORE_PROJ_OVERWRITE,
			string.Empty);
		internal string ignoreAnimationSetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_ANIMATION_SET_WARN,
			string.Empty);
		internal string ignoreOpacitySetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_OPACITY_SET_WARN,
			string.Empty);
		internal string ignoreShadowSetWarn = Reg.GetKeyAsString(REG_KEY_IGNORE_SHADOW_SET_WARN,
			string.Empty);
	#endregion
	#region ftp settings
		/// <summary>
		/// FTP settings come from Reg, go back to Reg on close, and are cleared to empty strings by
		/// the reset-settings command.
		/// </summary>
		internal string ftpHost = Reg.GetKeyAsString(REG_KEY_FTP_HOST, 
			string.Empty);
		internal string ftpHostDirectory = Reg.GetKeyAsString(REG_KEY_FTP_HOST_DIRECTORY,
			string.Empty);
		internal string ftpUserName = Reg.GetKeyAsString(REG_KEY_FTP_USER_NAME,
			string.Empty);
		internal string ftpPassword = Reg.GetKeyAsString(REG_KEY_FTP_PASSWORD,
			string.Empty);
	#endregion
		#endregion

	#region constructor
	internal FormMain()
	{
		// Has to run first: the steps below use previewBackgroundToolStripMenuItem,
		// saveToolStripMenuItem and helpProvider, which are created inside it.
		InitializeComponent();
		this.Icon = Properties.Resources.ICO_APP;
		// Field initialisers have already run at this point, so browserBackground holds the stored
		// colour that the icon swatch is drawn from.
		this.SetBrowserBackgroundToolStripMenuItemIcon();
		this.previewOptionsControl.Dock = DockStyle.Top;
		this.statusStrip.Dock = DockStyle.Bottom;
		browser.Url = Global.ClientBrowserUrl;
		browser.TabStop = false;
		browser.Dock = DockStyle.Fill;
		browser.StatusTextChanged += new EventHandler(delegate(object sender, EventArgs e)
		{
			this.statusStrip.Output(browser.StatusText);
		});
		// The only navigation allowed in the preview is to Global.ClientBrowserUrl. Any other link
		// is cancelled and opened in the separate UrlViewer instead.
		browser.Navigating += new WebBrowserNavigatingEventHandler(
				delegate(object sender, WebBrowserNavigatingEventArgs e)
		{
			if(e.Url != Global.ClientBrowserUrl)
			{
				e.Cancel = true;
			}
			else
			{
				return;
			}
			if(!Global.IsNetworkPath(e.Url.LocalPath) && e.Url.AbsoluteUri.StartsWith("file://") 
				&& ignoreRelativeUrlWarn != "true")
			{
				RelativeUrlWarnDialog dlg = new RelativeUrlWarnDialog(this);
				dlg.ShowDialog();
			}
			// The viewer is created again when it has never been shown or has been closed, so
			// repeated clicks reuse a single open window.
			if(linkTestDlg == null || !linkTestDlg.Visible) 
			{
				linkTestDlg = new UrlViewer();
			}
			linkTestDlg.Url = e.Url;
			linkTestDlg.Show();
			linkTestDlg.Focus();
		});
			this.saveToolStripMenuItem.Enabled = false;
			projFldrHistList = this.CreateHistoryList(projFldrHist);
			converterXmlSrcHistList = this.CreateHistoryList(xmlSrcHist);
			helpProvider.HelpNamespace = Global.HelpUrl;
			// For the sized placement, size and location are restored with a 300 x 300 minimum,
			// and the values Global actually applied are stored back into the settings. The
			// maximized placement only changes WindowState, and any other placement keeps the
			// designer layout.
			if(Properties.Settings.Default.mainFormPlacement == Global.FORM_PLACEMENT_SIZED)
			{
				const int MIN_FORM_DIMENSION = 300;
				Global.SetFormSize(this, Properties.Settings.Default.mainFormSize, 
					MIN_FORM_DIMENSION, MIN_FORM_DIMENSION);
				Properties.Settings.Default.mainFormSize = this.Size;
				Global.SetFormLocation(this, Properties.Settings.Default.mainFormLocation);
				Properties.Settings.Default.mainFormLocation = this.Location;
			}
			else if(Properties.Settings.Default.mainFormPlacement == Global.FORM_PLACEMENT_MAXIMIZED)
			{
				this.WindowState = FormWindowState.Maximized;
			}
			// In the evaluation build the trial check and its dialog run during construction,
			// before the form is first shown.
			if(Global.IsEvalKernel())
			{
				FormMain.EvaluationVersionHndlr();
			}
		}
		#endregion

	#region evaluation version
		/// <summary>
		/// regStatus values kept in application settings; only EXPIRED is visible outside this
		/// class.
		/// </summary>
		internal const byte REG_STATUS_EXPIRED = 1;
		const byte REG_STATUS_UNDEFINED = 0;
		const byte REG_STATUS_REGISTERD = 2;
		const byte EVAL_DAYS = 30;
		/// <summary>
		/// Checks the stored trial dates against the clock. If the last-used time lies in the
		/// future, the clock has moved back and the status becomes expired. If the expiry lies
		/// ahead, the last-used time is updated and remainingDays is computed; for example, 2.5
		/// days left gives ts.Days = 2, so the dialog shows 3. Otherwise the status becomes expired
		/// and remainingDays stays -1. Any exception while reading the dates starts a new 30-day
		/// period.
		/// </summary>
		internal static void EvaluationVersionHndlr()
		{
			DateTime currentDateTime;
			currentDateTime = DateTime.Now;
			int remainingDays = -1;
			try
			{
				long lastUsedBinary = Properties.Settings.Default.lastUsedBinary;
				DateTime lastUsedDateTime = DateTime.FromBinary(lastUsedBinary);
				long expireBinary = Properties.Settings.Default.expireBinary;
				DateTime expireDateTime = DateTime.FromBinary(expireBinary);
				if(lastUsedDateTime.CompareTo(currentDateTime) > 0)
				{
					Properties.Settings.Default.regStatus = FormMain.REG_STATUS_EXPIRED;
				}
				else
				{
					if(expireDateTime.CompareTo(currentDateTime) > 0)
					{
						Properties.Settings.Default.lastUsedBinary = currentDateTime.ToBinary();
						TimeSpan ts = expireDateTime.Subtract(currentDateTime);
						remainingDays = ts.Days+1;
					}
					else
					{
						Properties.Settings.Default.regStatus = FormMain.REG_STATUS_EXPIRED;
					}          
				}
			}
			catch
			{
				Properties.Settings.Default.regStatus = FormMain.REG_STATUS_UNDEFINED;
				Properties.Settings.Default.lastUsedBinary = currentDateTime.ToBinary();
				Properties.Settings.Default.expireBinary = currentDateTime.AddDays(EVAL_DAYS).ToBinary();
				remainingDays = EVAL_DAYS;
			}
			// Settings are saved on every path, so the updated last-used time or the new trial
			// dates persist before the dialog appears.
			Properties.Settings.Default.Save();
			EvaluationDialog evalDialog = new EvaluationDialog(remainingDays);
			evalDialog.ShowDialog();
		}
		#endregion

	#region step help
		/// <summary>
		/// Sets the keyword the help provider opens for this form; InitializeComponent sets the
		/// navigator to Topic, so the keyword is treated as a topic.
		/// </summary>
		internal void SetStepHelp(string keyword)
		{
		  helpProvider.SetHelpKeyword(this, keyword);
		}
		#endregion

		#region background colors
		/// <summary>
		/// int.Parse throws when the stored string is not a decimal integer, for example after the
		/// preference was edited by hand.
		/// </summary>
		internal Color GetBrowserBackgroundColor()
		{
			int argb = int.Parse(browserBackground);
			return Color.FromArgb(argb);
		} 
		/// <summary>
		/// Draws a 16 x 16 colour swatch for the menu item. It fills the whole bitmap, then draws a
		/// black border at width-1 and height-1 so the outline stays inside the 16 pixels.
		/// </summary>
		void SetBrowserBackgroundToolStripMenuItemIcon()
		{
			Color c = GetBrowserBackgroundColor();
			Bitmap bm;
			using(Graphics formGraphics = CreateGraphics())
				bm = new Bitmap(16, 16, formGraphics);
			using(Graphics g = Graphics.FromImage(bm))
			using(Brush br = new SolidBrush(c))
			{
				g.FillRectangle(br, 0, 0, bm.Width, bm.Height);
				g.DrawRectangle(Pens.Black, 0, 0, bm.Width - 1, bm.Height -1);
			}
			previewBackgroundToolStripMenuItem.Image = bm;
		}
		/// <summary>
		/// Stores the colour as text, applies it to the loaded preview document, and redraws the
		/// swatch. browser.Document must already exist when this is called.
		/// </summary>
		internal void SetBrowserBackgroundColor(Color c)
		{
			browserBackground = c.ToArgb().ToString();
			browser.Document.BackColor = c;
			SetBrowserBackgroundToolStripMenuItemIcon();
		}
		#endregion

		#region read and write project config file
		/// <summary>
		/// Every project field is reset to its default before the file is read, so values from a
		/// previously opened project never carry over. If rm-config.xml is missing, the project
		/// keeps the defaults alone.
		/// </summary>
		internal void LoadConfigFileValues(string configFileSourcePath)
		{
			string configFilePath = Global.BuildFilePath(configFileSourcePath, "rm-config.xml");

			projVersion = Global.DEF_PROJ_VERSION;
			classPrefix = string.Empty;
			sitemapSite = Properties.Resources.DEF_SITEMAP_SITE;
			menuDataType = Properties.Resources.MENU_DATA_TYPE_JS;
			menuDataPathType = Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE;
			projJsDataName = Properties.Resources.DEF_JS_DATA_NAME;
			dtd = Properties.Resources.DTD_NAME_HTML_401_TRANS;
			compressData = false;
			menuCenter = false;
			menuContWidth = DEF_MENU_WIDTH;
			// Null here means "not set". SaveConfigFile writes these three only when they are
			// non-null.
			menuType = baseLabelType = subLabelType =  null;
			menuPosLeft = DEF_MENU_POS_NUMBER;
			menuPosTop = DEF_MENU_POS_NUMBER;
			menuAlign = DEF_MENU_ALIGN;
			menuPosType = "static";
			deployOp = "test";
			menuDataPathRelative = DEF_RELATIVE_DATA_PATH;
			menuDataPathAbsolute = DEF_ABSOLUTE_DATA_PATH;
			scroller = createSitemap = false;
			scrollerOverDelay = Global.DEF_SCROLLER_OVER_DELAY;
			scrollerDownDelay = Global.DEF_SCROLLER_DOWN_DELAY;
			animationType = Global.DEF_ANIMATION_TYPE;
			animationDelay = Global.DEF_ANIMATION_DELAY;
			animationInc = Global.DEF_ANIMATION_INC;
			animationTopLevelOnly = false;
			animationOutlineColorName = Global.DEF_ANIMATION_OUTLINE_COLOR_NAME;

			rectangularTab = rectangularBaseMenu = rectangularSubMenu = false;
			if(File.Exists(configFilePath))
			{
			XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.IgnoreComments = true;
			readerSettings.IgnoreWhitespace = true;
			XmlReader reader = XmlReader.Create(configFilePath, readerSettings);
			// ReadString returns the element's text content. Boolean settings become true only for
			// the exact text "true" after trimming, so "True" or "1" reads as false.
			while(reader.Read())
				{
					if(reader.NodeType == XmlNodeType.Element)
					{
						switch(reader.Name)
						{
							case CONFIG_TAG_PROJ_VER:
							{
								projVersion = International.StringToFloat(reader.ReadString().Trim());
								break;
							}

							case CONFIG_TAG_CLASS_PREFIX:
							{
								classPrefix = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_SITEMAP:
							{
								createSitemap = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_SITEMAP_SITE:
							{
								sitemapSite = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_MENU_DATA_TYPE:
							{
								menuDataType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_MENU_DATA_PATH_TYPE:
							{
								menuDataPathType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_JS_DATA_NAME:
							{
								projJsDataName = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_DTD:
							{
								dtd = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_MENU_TYPE:
							{
								menuType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_MENU_CONT_WIDTH:
							{
								menuContWidth = uint.Parse(reader.ReadString().Trim());
								break;
							}
							case CONFIG_TAG_MENU_CENTER:
							{
								menuCenter = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_MENU_POS_TYPE:
							{
								menuPosType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_MENU_POS_LEFT:
							{
								menuPosLeft = uint.Parse(reader.ReadString().Trim());
								break;
							}
							case CONFIG_TAG_MENU_POS_TOP:
							{
								menuPosTop = uint.Parse(reader.ReadString().Trim());
								break;
							}
							case CONFIG_TAG_MENU_ALIGN:
							{
								menuAlign = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_DEPLOY_OP:
							{
								deployOp = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_RELATIVE_DATA_PATH:
							{
								menuDataPathRelative = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_ABSOLUTE_DATA_PATH:
							{
								menuDataPathAbsolute = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_BASE_LABEL_TYPE:
							{
								baseLabelType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_SUB_LABEL_TYPE:
							{
								subLabelType = reader.ReadString().Trim();
								break;
							}
							case CONFIG_TAG_SCROLLER:
							{
								scroller = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_SCROLLER_OVER_DELAY:
							{
								scrollerOverDelay = uint.Parse(reader.ReadString().Trim());
								break;
							}
							case CONFIG_TAG_SCROLLER_DOWN_DELAY:
							{
								scrollerDownDelay = uint.Parse(reader.ReadString().Trim());
								break;
							}

							case CONFIG_TAG_ANIMATION_TYPE:
							{
								animationType = uint.Parse(reader.ReadString().Trim());
								break;
							}
							case CONFIG_TAG_ANIMATION_DELAY:
							{
								animationDelay = uint.Parse(reader.ReadString().Trim());
								break;
							}

							case CONFIG_TAG_ANIMATION_INC:
							{
								animationInc = uint.Parse(reader.ReadString().Trim());
								break;
							}

							case CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY:
							{
								animationTopLevelOnly = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_ANIMATION_OUTLINE_COLOR:
							{
								animationOutlineColorName = reader.ReadString().Trim();
								break;
							}

							case CONFIG_TAG_RECTANGULAR_TAB:
							{
								rectangularTab = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_RECTANGULAR_BASE_MENU:
							{
								rectangularBaseMenu = reader.ReadString().Trim() == "true";
								break;
							}
							case CONFIG_TAG_RECTANGULAR_SUB_MENU:
							{
								rectangularSubMenu = reader.ReadString().Trim() == "true";
								break;
							}
						}
					}
				}
				reader.Close();
			}
			// Runs whether or not the file existed, so the prefixes always follow the classPrefix
			// that was just loaded.
			basePrefix = classPrefix + "rm-base-";
			subPrefix = classPrefix + "rm-sub-";
		}
		/// <summary>
		/// Overwrites rm-config.xml in projFldr. Each setting is written only when it differs from
		/// the default that LoadConfigFileValues assigns, so a save followed by a load restores the
		/// same values. The version element is always written.
		/// </summary>
		internal void SaveConfigFile()
		{
			string configFilePath = Global.BuildFilePath(projFldr, "rm-config.xml");
			XmlWriterSettings writerSettings = new XmlWriterSettings();
			writerSettings.Indent = true;
			writerSettings.IndentChars = "   ";
			XmlWriter writer = XmlWriter.Create(configFilePath, writerSettings);
			writer.WriteStartDocument();
			writer.WriteStartElement(CONFIG_TAG_ROOT);

			writer.WriteStartElement(CONFIG_TAG_PROJ_VER);
			writer.WriteString(Global.GetKernelVersion(browser));
			writer.WriteEndElement();

			if(classPrefix != string.Empty)
			{
				writer.WriteStartElement(CONFIG_TAG_CLASS_PREFIX);
				writer.WriteString(classPrefix.ToString());
				writer.WriteEndElement();
			}
			if(createSitemap)
			{
				writer.WriteStartElement(CONFIG_TAG_SITEMAP);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			if(sitemapSite != Properties.Resources.DEF_SITEMAP_SITE)
			{
				writer.WriteStartElement(CONFIG_TAG_SITEMAP_SITE);
				writer.WriteString(sitemapSite);
				writer.WriteEndElement();
			}
			if(menuType != null)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_TYPE);
				writer.WriteString(menuType);
				writer.WriteEndElement();
			}
			if(menuCenter)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_CENTER);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			if(menuContWidth != DEF_MENU_WIDTH)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_CONT_WIDTH);
				writer.WriteString(menuContWidth.ToString());
				writer.WriteEndElement();
			}
			if(menuPosType != "static")
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_POS_TYPE);
				writer.WriteString(menuPosType);
				writer.WriteEndElement();
			}
			if(menuPosLeft != DEF_MENU_POS_NUMBER)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_POS_LEFT);
				writer.WriteString(menuPosLeft.ToString());
				writer.WriteEndElement();
			}
			if(menuPosTop != DEF_MENU_POS_NUMBER)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_POS_TOP);
				writer.WriteString(menuPosTop.ToString());
				writer.WriteEndElement();
			}
			// menuAlign is written only when it is "right". On load, an absent element gives the
			// default "left".
			if(menuAlign == "right")
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_ALIGN);
				writer.WriteString(menuAlign);
				writer.WriteEndElement();
			}
			if(deployOp != "test")
			{
				writer.WriteStartElement(CONFIG_TAG_DEPLOY_OP);
				writer.WriteString(deployOp);
				writer.WriteEndElement();
			}

			if(menuDataPathRelative != DEF_RELATIVE_DATA_PATH)
			{
				writer.WriteStartElement(CONFIG_TAG_RELATIVE_DATA_PATH);
				writer.WriteString(menuDataPathRelative);
				writer.WriteEndElement();
			}
			if(menuDataPathAbsolute != DEF_ABSOLUTE_DATA_PATH)
			{
				writer.WriteStartElement(CONFIG_TAG_ABSOLUTE_DATA_PATH);
				writer.WriteString(menuDataPathAbsolute);
				writer.WriteEndElement();
			}
			if(menuDataType != Properties.Resources.MENU_DATA_TYPE_JS)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_DATA_TYPE);
				writer.WriteString(menuDataType);
				writer.WriteEndElement();
			}
			if(menuDataPathType != Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
			{
				writer.WriteStartElement(CONFIG_TAG_MENU_DATA_PATH_TYPE);
				writer.WriteString(menuDataPathType);
				writer.WriteEndElement();
			}
			if(projJsDataName != Properties.Resources.DEF_JS_DATA_NAME)
			{
				writer.WriteStartElement(CONFIG_TAG_JS_DATA_NAME);
				writer.WriteString(projJsDataName);
				writer.WriteEndElement();
			}
			if(dtd != Properties.Resources.DTD_NAME_HTML_401_TRANS)
			{
				writer.WriteStartElement(CONFIG_TAG_DTD);
				writer.WriteString(dtd);
				writer.WriteEndElement();
			}
			if(baseLabelType != null)
			{
				writer.WriteStartElement(CONFIG_TAG_BASE_LABEL_TYPE);
				writer.WriteString(baseLabelType);
				writer.WriteEndElement();
			}
			if(subLabelType != null)
			{
				writer.WriteStartElement(CONFIG_TAG_SUB_LABEL_TYPE);
				writer.WriteString(subLabelType);
				writer.WriteEndElement();
			}
			if(scroller)
			{
				writer.WriteStartElement(CONFIG_TAG_SCROLLER);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			if(scrollerOverDelay != Global.DEF_SCROLLER_OVER_DELAY)
			{
				writer.WriteStartElement(CONFIG_TAG_SCROLLER_OVER_DELAY);
				writer.WriteString(scrollerOverDelay.ToString());
				writer.WriteEndElement();
			}
			if(scrollerDownDelay != Global.DEF_SCROLLER_DOWN_DELAY)
			{
				writer.WriteStartElement(CONFIG_TAG_SCROLLER_DOWN_DELAY);
				writer.WriteString(scrollerDownDelay.ToString());
				writer.WriteEndElement();
			}
			if(animationType != Global.DEF_ANIMATION_TYPE)
			{
				writer.WriteStartElement(CONFIG_TAG_ANIMATION_TYPE);
				writer.WriteString(animationType.ToString());
				writer.WriteEndElement();
			}
			if(animationDelay != Global.DEF_ANIMATION_DELAY)
			{
				writer.WriteStartElement(CONFIG_TAG_ANIMATION_DELAY);
				writer.WriteString(animationDelay.ToString());
				writer.WriteEndElement();
			}
			if(animationInc != Global.DEF_ANIMATION_INC)
			{
				writer.WriteStartElement(CONFIG_TAG_ANIMATION_INC);
				writer.WriteString(animationInc.ToString());
				writer.WriteEndElement();
			}
			if(animationTopLevelOnly)
			{
				writer.WriteStartElement(CONFIG_TAG_ANIMATION_TOP_LEVEL_ONLY);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			// Colour names are compared with Global.IsCssPropertyColorEqual rather than plain
			// string equality before deciding whether to write the element.
			if(!Global.IsCssPropertyColorEqual(animationOutlineColorName, Global.DEF_ANIMATION_OUTLINE_COLOR_NAME))
			{
				writer.WriteStartElement(CONFIG_TAG_ANIMATION_OUTLINE_COLOR);
				writer.WriteString(animationOutlineColorName);
				writer.WriteEndElement();
			}
			if(rectangularTab)
			{
				writer.WriteStartElement(CONFIG_TAG_RECTANGULAR_TAB);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			if(rectangularBaseMenu)
			{
				writer.WriteStartElement(CONFIG_TAG_RECTANGULAR_BASE_MENU);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			if(rectangularSubMenu)
			{
				writer.WriteStartElement(CONFIG_TAG_RECTANGULAR_SUB_MENU);
				writer.WriteString("true");
				writer.WriteEndElement();
			}
			// Closes the root element; Close then flushes and releases the file.
			writer.WriteEndElement();
			writer.Close();
		}
		#endregion
	#region get body
		/// <summary>
		/// Returns the first child control that is a Body, or null. Most callers use the result
		/// without a null check, so they assume a body is always present.
		/// </summary>
		private Body GetBody()
		{
			foreach(Control c in this.Controls)
			{
				if(c is Body)
				{
					return (Body)c;
				}
			}
			return null;
		}
		#endregion

		#region history lists
		/// <summary>
		/// Upper limit on the number of history entries written back by CreateHistoryString.
		/// </summary>
		const uint HISTORY_BUF_MAX = 30;
		/// <summary>
		/// An empty string gives an empty list, and "a;b" gives two entries. A path that contains
		/// ';' is split into separate entries.
		/// </summary>
		ArrayList CreateHistoryList(string histString)
		{
			if(histString != string.Empty)
			{
				string[] histArray = histString.Split(new char[] {';'});
				return new ArrayList(histArray); 
			}
			else
			{
				return new ArrayList();
			}
		}
		string CreateHistoryString(ArrayList list)
		{
			IEnumerator e = list.GetEnumerator();
			string s = string.Empty;
			uint count = 0;
			// MoveNext is evaluated before the counter test, and count increments after the
			// comparison. With 31 entries, the loop copies counts 0 through 29 and stops when
			// count reaches 30, so exactly 30 entries are kept.
			while(e.MoveNext() && count++ < HISTORY_BUF_MAX)
			{
				string p = (string)e.Current;
				// Any entries that are empty strings at the start of the list are absorbed,
				// because s is still empty when the next entry replaces it.
				if(s == string.Empty)
				{
					s = p;
				}
				else
				{
					s = s + ";" + p;
				}
			}
			return s;
		}
		#endregion

	#region event handlers    
		private void FormMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			// The active body's GetSettings runs before any Reg write, so anything it stores in
			// this form's fields is included in what gets persisted.
			this.GetBody().GetSettings();
			Reg.SetKeyAsString(REG_KEY_START_OP, this.startOp);
			Reg.SetKeyAsString(REG_KEY_BROWSER_BACKGROUND, this.browserBackground);
			Reg.SetKeyAsString(REG_KEY_CONVERTER_JS_DATA_NAME, this.converterJsDataName);

			Reg.SetKeyAsString(REG_KEY_PROJ_FOLDER_HISTORY, this.CreateHistoryString(this.projFldrHistList));
			Reg.SetKeyAsString(REG_KEY_CONVERTER_XML_SRC_HISTORY, 
				this.CreateHistoryString(this.converterXmlSrcHistList));
			Reg.SetKeyAsString(REG_KEY_IGNORE_RELATIVE_URL_WARN, this.ignoreRelativeUrlWarn);
			Reg.SetKeyAsString(REG_KEY_IGNORE_LEFT_POS_PROP_SET_MSG, 
				this.ignoreLeftPosPropSet);
			Reg.SetKeyAsString(REG_KEY_IGNORE_TOP_POS_PROP_SET_MSG, 
				this.ignoreTopPosPropSet);
			Reg.SetKeyAsString(REG_KEY_IGNORE_CENTER_PROP_SET_MSG, 
				ignoreCenterPropSet);
			Reg.SetKeyAsString(REG_KEY_IGNORE_PROJ_OVERWRITE, 
				ignoreProjOverwrite);
			Reg.SetKeyAsString(REG_KEY_IGNORE_ANIMATION_SET_WARN, 
				ignoreAnimationSetWarn);
			Reg.SetKeyAsString(REG_KEY_IGNORE_OPACITY_SET_WARN, 
				ignoreOpacitySetWarn);
			Reg.SetKeyAsString(REG_KEY_IGNORE_SHADOW_SET_WARN, 
				ignoreShadowSetWarn);
			Reg.SetKeyAsString(REG_KEY_FTP_HOST, this.ftpHost);
			Reg.SetKeyAsString(REG_KEY_FTP_HOST_DIRECTORY, this.ftpHostDirectory);
			Reg.SetKeyAsString(REG_KEY_FTP_USER_NAME, this.ftpUserName);
			Reg.SetKeyAsString(REG_KEY_FTP_PASSWORD, this.ftpPassword);
			// After a requested reset, the default placement is stored and the window size is not
			// saved. A normal window stores its size and location. Any other state, including
			// minimized, is stored as maximized.
			if(Properties.Settings.Default.resetToDefaultFormPlacement)
			{
				Properties.Settings.Default.resetToDefaultFormPlacement = false;
				Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_DEFAULT;
				Properties.Settings.Default.useDefaultPreviewFormPlacement = true;
			}
			else if(this.WindowState == FormWindowState.Normal)
			{
				Properties.Settings.Default.mainFormSize = this.Size;
				Properties.Settings.Default.mainFormLocation = this.Location;
				Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_SIZED;
			}
			else
			{
				Properties.Settings.Default.mainFormPlacement = Global.FORM_PLACEMENT_MAXIMIZED;
			}
			Properties.Settings.Default.Save();
		}
		private void saveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.SaveProject(true);
		}

		/// <summary>
		/// With full set, this also writes rm-config.xml, the optional sitemap, the folder history
		/// entry and the confirmation box; without it, only scripts, CSS and menu data are written.
		/// The four runtime scripts are copied over existing files. The client's image path is
		/// switched to the publish path while the JS and XML data are serialised, then set back to
		/// its earlier value.
		/// </summary>
		internal void SaveProject(bool full)
		{
			WebBrowser clientBrowser = GetBody().Browser;
			if(full) SaveConfigFile();
			File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-scroller.js"), 
				Global.BuildFilePath(projFldr, "m-scroller.js"), true);
			File.Copy(Global.BuildFilePath(Global.ModulesFolder, "m-fx.js"), 
				Global.BuildFilePath(projFldr, "m-fx.js"), true);
			File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-js.js"), 
				Global.BuildFilePath(projFldr, "rm-kernel-js.js"), true);
			File.Copy(Global.BuildFilePath(Global.ModulesFolder, "rm-kernel-xml.js"), 
				Global.BuildFilePath(projFldr, "rm-kernel-xml.js"), true);
			string imagePath = Global.GetPublishImagePath(this);
			// The last argument to Css.GetText selects the output: 0 produces rm-style.css and 1
			// produces m-scroller.css, both built with the same publish image path.
			string cssCode = Css.GetText(this, projFldr, imagePath, 0);
			Global.WriteFile(Global.BuildFilePath(projFldr, "rm-style.css"), cssCode, false);
			string scrollerCssCode = Css.GetText(this, projFldr, imagePath, 1);
			Global.WriteFile(Global.BuildFilePath(projFldr, "m-scroller.css"), scrollerCssCode, false);
			string originalImagePath = ClientUtil.GetInfAttribAsString(clientBrowser, ClientConsts.IDX_INF_ATR_IMAGE_PATH);
			ClientUtil.SetInfAttribAndRefreshMenu(clientBrowser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, imagePath);
			string menuData = ClientUtil.SerializeToJs(clientBrowser, projJsDataName, false);
			Global.WriteFile(Global.BuildFilePath(projFldr, "rm-data.js"), menuData, true);
			menuData = ClientUtil.SerializeToXml(clientBrowser);
			Global.WriteFile(Global.BuildFilePath(projFldr, "rm-data.xml"), menuData, true);
			ClientUtil.SetInfAttribAndRefreshMenu(clientBrowser, ClientConsts.IDX_INF_ATR_IMAGE_PATH, originalImagePath);
			if(full)
			{
				if(this.createSitemap)
				{
					string sitemapCode = Sitemap.GetText(this);
					Global.WriteFile(Global.BuildFilePath(projFldr, "sitemap.xml"), sitemapCode, true);
				}
				Global.AddToHistoryList(projFldr, this.projFldrHistList);
			Global.OkBox(string.Format(Properties.Resources.SAVE, projFldr));
			}
			// Reached only when every write above succeeded, because an exception leaves the flag
			// set and the close prompt still appears.
			this.changesMade = false;
		}

		private void exitToolStripMenuItem_Click(object sender, EventArgs e)
		{
		// Application.Exit raises the closing events of open forms, so the unsaved-changes prompt
		// in FormMain_FormClosing still runs and can cancel the exit.
		Application.Exit();
		}

		private void undoMenuItem_Click(object sender, EventArgs e)
		{
			GetBody().Undo();
		}

		/// <summary>
		/// Shared by the Move, Cut, Copy, Paste and Delete items, which differ only by their Tag
		/// ("up", "down", "cut" and so on). The sender is passed through unchanged, and the click
		/// is ignored unless the active body is a ContentBody.
		/// </summary>
		private void contentEdit_Click(object sender, EventArgs e)
		{
			if(this.GetBody() is ContentBody)
				((ContentBody)this.GetBody()).edit_Click(sender, e);
		}

		private void logo_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenPage();
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
			AboutDialog dialog = new AboutDialog();
			dialog.browser = this.browser;
			dialog.ShowDialog();
		}

		private void contextSensitiveHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
		Global.SendF1();
		}

		/// <summary>
		/// Repeats the steps of SetBrowserBackgroundColor with the dialog's colour, then refreshes
		/// the property grid when the output settings page is showing so it displays the new value.
		/// </summary>
		private void menuPreviewBackgroundColorToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Color c = this.GetBrowserBackgroundColor();
			MyColorDialog dialog = new MyColorDialog(c, false);
			dialog.ShowDialog();
			c = dialog.GetColor();
			this.browserBackground = c.ToArgb().ToString();
			this.browser.Document.BackColor = c;
			this.SetBrowserBackgroundToolStripMenuItemIcon();
			if(this.GetBody() is OutputSettingsBody) 
			{
				((OutputSettingsBody)GetBody()).RefreshPropertyGrid();
			}
		}

		#region check ver
		/// <summary>
		/// Element names expected in the remote version file.
		/// </summary>
		const string VER_TAG_MAJOR = "major";
		const string VER_TAG_MINOR = "minor";

		/// <summary>
		/// Both numbers start at -1 to mark "not found". A network or parse failure shows the error
		/// box and returns, and finally closes the reader in either case. A file missing either
		/// element also shows the error. Otherwise the dialog is told whether the remote version is
		/// newer.
		/// </summary>
		private void checkVerMenuItem_Click(object sender, EventArgs e)
		{
			int remoteMajor = -1;
			int remoteMinor = -1;
			 XmlReaderSettings readerSettings = new XmlReaderSettings();
			readerSettings.IgnoreComments = true;
			readerSettings.IgnoreWhitespace = true;
			XmlReader reader = null;
			try
			{
				reader = XmlReader.Create("http://vendor.example/internal/ver/fmm-ver.xml", 
					readerSettings);
				while(reader.Read())
				{
					if(reader.NodeType == XmlNodeType.Element)
					{
						switch(reader.Name)
						{
							case VER_TAG_MAJOR:
							{
								remoteMajor = int.Parse(reader.ReadString().Trim());
								break;
							}
							case VER_TAG_MINOR:
							{
								remoteMinor = int.Parse(reader.ReadString().Trim());
								break;
							}
						}
					}
				}
			}
			catch
			{
				Global.ErrorBox(Properties.Resources.CHECK_VER_ERR);
				return;
			}
			finally
			{
				if(reader != null) reader.Close();
			}
			if(remoteMajor == -1 || remoteMinor == -1)
			{
				MyDebug.OutBox("missing tags");
				Global.ErrorBox(Properties.Resources.CHECK_VER_ERR);
				return;
			}
			CheckVerDialog dlg = new CheckVerDialog(IsNewVerAvail(remoteMajor, remoteMinor));
			dlg.ShowDialog();
		}
		/// <summary>
		/// System.Version compares each component numerically, so a remote 2.10 is newer than a
		/// current 2.9 even though "2.10" sorts below "2.9" as text.
		/// </summary>
		bool IsNewVerAvail(int remoteMajor, int remoteMinor)
		{
			Version remoteVer = new Version(remoteMajor, remoteMinor);
			Version currentVer = new Version(Global.MajorVersion,
				Global.MinorVersion);
			return remoteVer > currentVer;
		}
		#endregion

		private void homePageToolStripMenuItem_Click(object sender, EventArgs e)
		{
		Global.WebsiteOpenPage();
		}

		private void contactSupportToolStripMenuItem_Click(object sender, EventArgs e)
		{
		Global.WebsiteOpenPage("/contact");
		}

		/// <summary>
		/// Clears the history lists, every suppression flag and the FTP settings, and resets the
		/// preview background immediately. The placement reset only takes effect in
		/// FormMain_FormClosed, through the resetToDefaultFormPlacement flag.
		/// </summary>
		private void resetApplicationSettingsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if(Global.QuestionBox(Properties.Resources.APP_SETTINGS_QUESTION, 
				MessageBoxIcon.Question))
			{
				Properties.Settings.Default.resetToDefaultFormPlacement = true;
				this.browserBackground = DEF_BROWSER_COLOR.ToArgb().ToString();
				this.browser.Document.BackColor = DEF_BROWSER_COLOR;
				this.projFldrHistList.Clear();
				this.converterXmlSrcHistList.Clear();
				this.xmlSrcHist = string.Empty;
				this.ignoreProjOverwrite = string.Empty;
				this.ignoreRelativeUrlWarn = string.Empty;
				this.ignoreLeftPosPropSet = string.Empty;
				this.ignoreTopPosPropSet = string.Empty;
				this.ignoreCenterPropSet = string.Empty;
				this.ignoreAnimationSetWarn = string.Empty;
				this.ignoreOpacitySetWarn = string.Empty;
				this.ignoreShadowSetWarn = string.Empty;
				this.ftpHost = string.Empty;
				this.ftpHostDirectory = string.Empty;
				this.ftpUserName = string.Empty;
				this.ftpPassword = string.Empty;
				Global.OkBox(Properties.Resources.APP_SETTINGS_RESET);
			}
		}

		private void yourLicensingInfoToolStripMenuItem_Click(object sender, EventArgs e)
		{
			(new LicensingTypeDialog()).ShowDialog();
		}

		private void fullLicenseToolStripMenuItem_Click(object sender, EventArgs e)
		{
			LicenseAgreementDialog dlg = new LicenseAgreementDialog();
			dlg.ShowDialog();
		}

		/// <summary>
		/// Yes saves the full project and lets the close continue, No discards the changes, and
		/// Cancel stops the close before any cleanup runs. The instance temp folder then loses its
		/// top-level files and is removed.
		/// </summary>
		private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
		{
			if(this.changesMade)
			{
				DialogResult res =	MessageBox.Show(
					Properties.Resources.SAVE_PROJECT_CHANGES,
					Global.PROG_TITLE_FULL,
					MessageBoxButtons.YesNoCancel,
					MessageBoxIcon.Exclamation);
				if(res == DialogResult.Yes)
				{
					this.SaveProject(true);
				}
				else if(res == DialogResult.Cancel)
				{
					e.Cancel = true;
					return;
				}
			}
			string tempInstPath = Global.GetInstanceTempPath();
			if(Directory.Exists(tempInstPath))
			{
				DirectoryInfo dirInfo = new DirectoryInfo(tempInstPath);
				FileInfo[] infos = dirInfo.GetFiles();
				foreach(FileInfo f in infos)
				{
					f.Delete();
				}
				Directory.Delete(tempInstPath);
			}
		}
		/// <summary>
		/// Picks the embedded XML or JS kernel by file name. It rewrites every "/&lt;encoded
		/// domain&gt;/" segment to "/./" and replaces every "kvx=1" with the given flag, then
		/// overwrites the file in the modules folder.
		/// </summary>
		void writeRegKernel(string kernelName, string websiteDomainEncoded, string newKernelFlag)
		{ 
			string kernelCode;
			if(kernelName == "rm-kernel-xml.js")
			{
				kernelCode = Properties.Resources.RUNTIME_KERNEL_XML;
			}
			else
			{
				kernelCode = Properties.Resources.RUNTIME_KERNEL_JS;
			}
			kernelCode = kernelCode.Replace("/"+websiteDomainEncoded+"/", "/./");
			//
			// replace flag kvx with proper value
			//
			kernelCode = kernelCode.Replace("kvx=1", newKernelFlag);
			string filePath = Global.BuildFilePath(Global.ModulesFolder, kernelName);
			Global.WriteFile(filePath, kernelCode, false);
		}

		/// <summary>
		/// Rejects assemblies whose major version is below 1. It then takes the first type from
		/// GetTypes and returns the result of calling its Encode method with one string argument.
		/// An assembly with no types throws a plain Exception, which the caller reports as a
		/// missing license.
		/// </summary>
		private static string CallEncode(string param, Assembly assembly)
		{
			if(assembly.GetName().Version.Major < 1)
			{
				throw new KgenOldVersionException();
			}
			Type t;
			MethodInfo m;
			string s;
			foreach(Type type in assembly.GetTypes())
			{
				t = type;
				m = t.GetMethod("Encode");
				s = (string)m.Invoke(t, new object[] {param});
				return s;
			}
			throw new Exception();
		}

		/// <summary>
		/// Used only in the old-version message; the check in CallEncode compares against its own
		/// literal 1, so changing this constant does not change the check.
		/// </summary>
		const uint MIN_KGEN_VER = 1;

		/// <summary>
		/// Loads the chosen .lic file as an assembly and picks a kernel flag from its description
		/// attribute. It encodes the domain with the assembly, then writes the XML kernel and after
		/// it the JS kernel. A write failure shows an error that depends on the OS version and
		/// returns. An old assembly shows the version message, and any other failure, including a
		/// missing description attribute, is reported as a missing license.
		/// </summary>
		private void registerToolStripMenuItem_Click(object sender, EventArgs e)
		{
			binaryLicenseDialog.FileName = "license.lic";
			if(binaryLicenseDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			string websiteDomainEncoded;
			string kvx = string.Empty;
			try
			{
				Assembly kgenEncode = Assembly.LoadFile(binaryLicenseDialog.FileName);
				string desc = ((AssemblyDescriptionAttribute)kgenEncode.GetCustomAttributes(
					typeof(AssemblyDescriptionAttribute), false)[0]).Description;
				// The prefixes are matched case-sensitively. Any other description keeps "kvx=1",
				// which writeRegKernel then replaces with the same text.
				if(desc.StartsWith("Universal"))
					{
						kvx = "kvx=3";
					}
					else if(desc.StartsWith("Single"))
					{
						kvx = "kvx=4";
					}
					else if(desc.StartsWith("Site"))
					{
						kvx = "kvx=5";
					}
					else
					{
						kvx = "kvx=1";
					}
				websiteDomainEncoded = CallEncode("vendor.example", kgenEncode);
				//
				// write xml first, then write js
				//
				try
				{
					writeRegKernel("rm-kernel-xml.js", websiteDomainEncoded, kvx); 
					writeRegKernel("rm-kernel-js.js", websiteDomainEncoded, kvx);
					Global.OkBox(string.Format(Properties.Resources.KGEN_CREATED, 
						Global.BuildFilePath(Global.ModulesFolder, string.Empty)));
				}
				catch
				{
					if(Environment.OSVersion.Version.Major < 6)
					{
						Global.ErrorBox(Properties.Resources.KGEN_FILE_ERROR_OLD);
					}
					else
					{
						Global.ErrorBox(string.Format(
							Properties.Resources.KGEN_FILE_ERROR_VISTA_UP,
							Global.ProgramFolder));
					}
					return;
				}
			}
			catch(KgenOldVersionException)
			{
				Global.OkBox(string.Format(Properties.Resources.KGEN_OLD_VER, MIN_KGEN_VER));
			}
			catch
			{
				Global.ErrorBox(Properties.Resources.KGEN_MISSING);
			}
		}

		private void convertXmlToJsToolStripMenuItem_Click(object sender, EventArgs e)
		{
			DlgConvertXmlToJavaScript dlg =	new DlgConvertXmlToJavaScript(this);
			dlg.ShowDialog();
		}

		private void orderToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenPage("/order/");
		}

		private void usersGuideToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenRemotePage("/doc/users-guide/");
		}

		private void generalToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenRemotePage("/faq/general.htm/");
		}

		private void searchEngineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenRemotePage("/faq/search-engine.htm/");
		}

		private void examplesToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Global.WebsiteOpenRemotePage("/examples/examples.htm");
		}

		/// <summary>
		/// CheckOnClick has already toggled the item by the time this runs. Outside the start and
		/// project pages, the rounded-corner images are handled and the preview menu is rebuilt
		/// with its first menu opened.
		/// </summary>
		private void ie6PreviewToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Body body = GetBody();

			// Don't do anything, just signal the need for a refreshment in 'WPreview'.
			// Refreshment is required to guarantee physical IE data integrity.
			if (body is StartBody || body is ProjectBody)
			{
				flagUpdateIEPreviewMode = true;
				return;
			}

			// restore, if necessary
			CornerUtil.SaveAndResetRCImages(this);

			ClientUtil.RefreshMenu(browser);
			ClientUtil.OpenFirstMenu(browser);
		}
		#endregion

	#region designer
		/// <summary>
		/// Holds components that need disposing; Dispose releases them only when it is non-null.
		/// </summary>
		private IContainer components = null;
		private MenuStrip menuStrip1;
		private ToolStripMenuItem fileToolStripMenuItem;
		private ToolStripMenuItem helpToolStripMenuItem;
		private ToolStripMenuItem contextSensitiveHelpToolStripMenuItem;
		private ToolStripMenuItem websiteToolStripMenuItem;
		private ToolStripMenuItem homePageToolStripMenuItem;
		private ToolStripMenuItem exitToolStripMenuItem;
		internal ToolStripMenuItem saveToolStripMenuItem;
		private PictureBox logo;
		private ToolStripMenuItem editToolStripMenuItem1;
		internal ToolStripMenuItem undoToolStripMenuItem;
		private ToolStripMenuItem contactSupportToolStripMenuItem;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private HelpProvider helpProvider;
		private ToolStripMenuItem optionsToolStripMenuItem;
		internal ToolStripMenuItem ie6PreviewToolStripMenuItem;
		private Ruler rulerTop;
		private StartHead startHeader;
		private Ruler rulerBot;
		private StartBody startBody;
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
		private OpenFileDialog binaryLicenseDialog;
		private ToolStripMenuItem convertXmlToJsToolStripMenuItem;
		private ToolStripMenuItem orderToolStripMenuItem;
		private ToolStripMenuItem usersGuideToolStripMenuItem;
		private ToolStripMenuItem toolStripMenuItem1;
		private ToolStripMenuItem generalToolStripMenuItem;
		private ToolStripMenuItem searchEngineToolStripMenuItem;
		private ToolStripMenuItem examplesToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator4;
		private Nav nav;
		private Panel panel2;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menu bar, header, rulers, start body and navigation strip. Undo and the
		/// preview background item start disabled, and the move, cut, copy, paste and delete items
		/// start hidden. Their Tag strings are what the content body receives through
		/// contentEdit_Click. Both closing events are wired here.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMain));
			this.menuStrip1 = new MenuStrip();
			this.fileToolStripMenuItem = new ToolStripMenuItem();
			this.saveToolStripMenuItem = new ToolStripMenuItem();
			this.exitToolStripMenuItem = new ToolStripMenuItem();
			this.editToolStripMenuItem1 = new ToolStripMenuItem();
			this.undoToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripEditSeparator1 = new ToolStripSeparator();
			this.moveUpToolStripMenuItem = new ToolStripMenuItem();
			this.moveDownToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripEditSeparator2 = new ToolStripSeparator();
			this.cutToolStripMenuItem = new ToolStripMenuItem();
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.pasteAsSubMenuToolStripMenuItem = new ToolStripMenuItem();
			this.deleteToolStripMenuItem = new ToolStripMenuItem();
			this.optionsToolStripMenuItem = new ToolStripMenuItem();
			this.ie6PreviewToolStripMenuItem = new ToolStripMenuItem();
			this.previewBackgroundToolStripMenuItem = new ToolStripMenuItem();
			this.convertXmlToJsToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator1 = new ToolStripSeparator();
			this.resetApplicationSettingsToolStripMenuItem = new ToolStripMenuItem();
			this.websiteToolStripMenuItem = new ToolStripMenuItem();
			this.homePageToolStripMenuItem = new ToolStripMenuItem();
			this.contactSupportToolStripMenuItem = new ToolStripMenuItem();
			this.orderToolStripMenuItem = new ToolStripMenuItem();
			this.helpToolStripMenuItem = new ToolStripMenuItem();
			this.contextSensitiveHelpToolStripMenuItem = new ToolStripMenuItem();
			this.usersGuideToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripMenuItem1 = new ToolStripMenuItem();
			this.generalToolStripMenuItem = new ToolStripMenuItem();
			this.searchEngineToolStripMenuItem = new ToolStripMenuItem();
			this.examplesToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator4 = new ToolStripSeparator();
			this.checkVerMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator2 = new ToolStripSeparator();
			this.aboutToolStripMenuItem = new ToolStripMenuItem();
			this.yourLicensingInfoToolStripMenuItem = new ToolStripMenuItem();
			this.fullLicenseToolStripMenuItem = new ToolStripMenuItem();
			this.toolStripSeparator3 = new ToolStripSeparator();
			this.registerToolStripMenuItem = new ToolStripMenuItem();
			this.logo = new PictureBox();
			this.helpProvider = new HelpProvider();
			this.binaryLicenseDialog = new OpenFileDialog();
			this.panel2 = new Panel();
			this.nav = new Nav();
			this.rulerTop = new Ruler();
			this.startHeader = new StartHead();
			this.rulerBot = new Ruler();
			this.startBody = new StartBody();
			this.menuStrip1.SuspendLayout();
			((ISupportInitialize)(this.logo)).BeginInit();
			this.panel2.SuspendLayout();
			this.SuspendLayout();
			// menuStrip1
			this.menuStrip1.Items.AddRange(new ToolStripItem[] {
				this.fileToolStripMenuItem,
				this.editToolStripMenuItem1,
				this.optionsToolStripMenuItem,
				this.websiteToolStripMenuItem,
				this.helpToolStripMenuItem});
			this.menuStrip1.Location = new Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new Size(772, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// fileToolStripMenuItem
			this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.saveToolStripMenuItem,
				this.exitToolStripMenuItem});
			this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
			this.fileToolStripMenuItem.Size = new Size(37, 20);
			this.fileToolStripMenuItem.Text = "File";
			// saveToolStripMenuItem
			this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
			this.saveToolStripMenuItem.Size = new Size(98, 22);
			this.saveToolStripMenuItem.Text = "Save";
			this.saveToolStripMenuItem.Click += new EventHandler(this.saveToolStripMenuItem_Click);
			// exitToolStripMenuItem
			this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
			this.exitToolStripMenuItem.Size = new Size(98, 22);
			this.exitToolStripMenuItem.Text = "Exit";
			this.exitToolStripMenuItem.Click += new EventHandler(this.exitToolStripMenuItem_Click);
			// editToolStripMenuItem1
			this.editToolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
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
			this.editToolStripMenuItem1.Size = new Size(39, 20);
			this.editToolStripMenuItem1.Text = "Edit";
			// undoToolStripMenuItem
			this.undoToolStripMenuItem.Enabled = false;
			this.undoToolStripMenuItem.Name = "undoToolStripMenuItem";
			this.undoToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Z;
			this.undoToolStripMenuItem.Size = new Size(203, 22);
			this.undoToolStripMenuItem.Text = "Undo";
			this.undoToolStripMenuItem.Click += new EventHandler(this.undoMenuItem_Click);
			// toolStripEditSeparator1
			this.toolStripEditSeparator1.Name = "toolStripEditSeparator1";
			this.toolStripEditSeparator1.Size = new Size(200, 6);
			this.toolStripEditSeparator1.Visible = false;
			// moveUpToolStripMenuItem
			this.moveUpToolStripMenuItem.Name = "moveUpToolStripMenuItem";
			this.moveUpToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Up;
			this.moveUpToolStripMenuItem.Size = new Size(203, 22);
			this.moveUpToolStripMenuItem.Tag = "up";
			this.moveUpToolStripMenuItem.Text = "Move Up";
			this.moveUpToolStripMenuItem.Visible = false;
			this.moveUpToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// moveDownToolStripMenuItem
			this.moveDownToolStripMenuItem.Name = "moveDownToolStripMenuItem";
			this.moveDownToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Down;
			this.moveDownToolStripMenuItem.Size = new Size(203, 22);
			this.moveDownToolStripMenuItem.Tag = "down";
			this.moveDownToolStripMenuItem.Text = "Move Down";
			this.moveDownToolStripMenuItem.Visible = false;
			this.moveDownToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// toolStripEditSeparator2
			this.toolStripEditSeparator2.Name = "toolStripEditSeparator2";
			this.toolStripEditSeparator2.Size = new Size(200, 6);
			this.toolStripEditSeparator2.Visible = false;
			// cutToolStripMenuItem
			this.cutToolStripMenuItem.Name = "cutToolStripMenuItem";
			this.cutToolStripMenuItem.Size = new Size(203, 22);
			this.cutToolStripMenuItem.Tag = "cut";
			this.cutToolStripMenuItem.Text = "Cut";
			this.cutToolStripMenuItem.Visible = false;
			this.cutToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// copyToolStripMenuItem
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.Size = new Size(203, 22);
			this.copyToolStripMenuItem.Tag = "copy";
			this.copyToolStripMenuItem.Text = "Copy";
			this.copyToolStripMenuItem.Visible = false;
			this.copyToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// pasteToolStripMenuItem
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.Size = new Size(203, 22);
			this.pasteToolStripMenuItem.Tag = "paste";
			this.pasteToolStripMenuItem.Text = "Paste At Same Level";
			this.pasteToolStripMenuItem.Visible = false;
			this.pasteToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// pasteAsSubMenuToolStripMenuItem
			this.pasteAsSubMenuToolStripMenuItem.Image = Properties.Resources.add_sub;
			this.pasteAsSubMenuToolStripMenuItem.Name = "pasteAsSubMenuToolStripMenuItem";
			this.pasteAsSubMenuToolStripMenuItem.Size = new Size(203, 22);
			this.pasteAsSubMenuToolStripMenuItem.Tag = "pasteAsSubMenu";
			this.pasteAsSubMenuToolStripMenuItem.Text = "Paste As Sub Menu";
			this.pasteAsSubMenuToolStripMenuItem.Visible = false;
			this.pasteAsSubMenuToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// deleteToolStripMenuItem
			this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
			this.deleteToolStripMenuItem.Size = new Size(203, 22);
			this.deleteToolStripMenuItem.Tag = "delete";
			this.deleteToolStripMenuItem.Text = "Delete";
			this.deleteToolStripMenuItem.Visible = false;
			this.deleteToolStripMenuItem.Click += new EventHandler(this.contentEdit_Click);
			// optionsToolStripMenuItem
			this.optionsToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.ie6PreviewToolStripMenuItem,
				this.previewBackgroundToolStripMenuItem,
				this.convertXmlToJsToolStripMenuItem,
				this.toolStripSeparator1,
				this.resetApplicationSettingsToolStripMenuItem});
			this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
			this.optionsToolStripMenuItem.Size = new Size(61, 20);
			this.optionsToolStripMenuItem.Text = "Options";
			// ie6PreviewToolStripMenuItem
			this.ie6PreviewToolStripMenuItem.CheckOnClick = true;
			this.ie6PreviewToolStripMenuItem.Name = "ie6PreviewToolStripMenuItem";
			this.ie6PreviewToolStripMenuItem.Size = new Size(309, 22);
			this.ie6PreviewToolStripMenuItem.Text = "IE 6 Preview Mode";
			this.ie6PreviewToolStripMenuItem.Click += new EventHandler(this.ie6PreviewToolStripMenuItem_Click);
			// previewBackgroundToolStripMenuItem
			this.previewBackgroundToolStripMenuItem.Enabled = false;
			this.previewBackgroundToolStripMenuItem.Name = "previewBackgroundToolStripMenuItem";
			this.previewBackgroundToolStripMenuItem.Size = new Size(309, 22);
			this.previewBackgroundToolStripMenuItem.Text = "Menu Preview Background Color...";
			this.previewBackgroundToolStripMenuItem.Click += new EventHandler(this.menuPreviewBackgroundColorToolStripMenuItem_Click);
			// convertXmlToJsToolStripMenuItem
			this.convertXmlToJsToolStripMenuItem.Name = "convertXmlToJsToolStripMenuItem";
			this.convertXmlToJsToolStripMenuItem.Size = new Size(309, 22);
			this.convertXmlToJsToolStripMenuItem.Text = "Convert XML Menu Data to JavaScript Data...";
			this.convertXmlToJsToolStripMenuItem.Click += new EventHandler(this.convertXmlToJsToolStripMenuItem_Click);
			// toolStripSeparator1
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new Size(306, 6);
			// resetApplicationSettingsToolStripMenuItem
			this.resetApplicationSettingsToolStripMenuItem.Name = "resetApplicationSettingsToolStripMenuItem";
			this.resetApplicationSettingsToolStripMenuItem.Size = new Size(309, 22);
			this.resetApplicationSettingsToolStripMenuItem.Text = "Reset Application Settings...";
			this.resetApplicationSettingsToolStripMenuItem.Click += new EventHandler(this.resetApplicationSettingsToolStripMenuItem_Click);
			// websiteToolStripMenuItem
			this.websiteToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
				this.homePageToolStripMenuItem,
				this.contactSupportToolStripMenuItem,
				this.orderToolStripMenuItem});
			this.websiteToolStripMenuItem.Name = "websiteToolStripMenuItem";
			this.websiteToolStripMenuItem.Size = new Size(61, 20);
			this.websiteToolStripMenuItem.Text = "Website";
			// homePageToolStripMenuItem
			this.homePageToolStripMenuItem.Name = "homePageToolStripMenuItem";
			this.homePageToolStripMenuItem.Size = new Size(194, 22);
			this.homePageToolStripMenuItem.Text = "Fast Menu Home Page";
			this.homePageToolStripMenuItem.Click += new EventHandler(this.homePageToolStripMenuItem_Click);
			// contactSupportToolStripMenuItem
			this.contactSupportToolStripMenuItem.Name = "contactSupportToolStripMenuItem";
			this.contactSupportToolStripMenuItem.Size = new Size(194, 22);
			this.contactSupportToolStripMenuItem.Text = "Contact Support";
			this.contactSupportToolStripMenuItem.Click += new EventHandler(this.contactSupportToolStripMenuItem_Click);
			// orderToolStripMenuItem
			this.orderToolStripMenuItem.Name = "orderToolStripMenuItem";
			this.orderToolStripMenuItem.Size = new Size(194, 22);
			this.orderToolStripMenuItem.Text = "Order...";
			this.orderToolStripMenuItem.Click += new EventHandler(this.orderToolStripMenuItem_Click);
			// helpToolStripMenuItem
			this.helpToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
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
			this.helpToolStripMenuItem.Size = new Size(44, 20);
			this.helpToolStripMenuItem.Text = "Help";
			// contextSensitiveHelpToolStripMenuItem
			this.contextSensitiveHelpToolStripMenuItem.Name = "contextSensitiveHelpToolStripMenuItem";
			this.contextSensitiveHelpToolStripMenuItem.ShortcutKeys = Keys.F1;
			this.contextSensitiveHelpToolStripMenuItem.Size = new Size(219, 22);
			this.contextSensitiveHelpToolStripMenuItem.Text = "Fast Menu Maker Help";
			this.contextSensitiveHelpToolStripMenuItem.Click += new EventHandler(this.contextSensitiveHelpToolStripMenuItem_Click);
			// usersGuideToolStripMenuItem
			this.usersGuideToolStripMenuItem.Name = "usersGuideToolStripMenuItem";
			this.usersGuideToolStripMenuItem.Size = new Size(219, 22);
			this.usersGuideToolStripMenuItem.Text = "User's Guide...";
			this.usersGuideToolStripMenuItem.Click += new EventHandler(this.usersGuideToolStripMenuItem_Click);
			// toolStripMenuItem1
			this.toolStripMenuItem1.DropDownItems.AddRange(new ToolStripItem[] {
				this.generalToolStripMenuItem,
				this.searchEngineToolStripMenuItem});
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new Size(219, 22);
			this.toolStripMenuItem1.Text = "FAQ";
			// generalToolStripMenuItem
			this.generalToolStripMenuItem.Name = "generalToolStripMenuItem";
			this.generalToolStripMenuItem.Size = new Size(157, 22);
			this.generalToolStripMenuItem.Text = "General...";
			this.generalToolStripMenuItem.Click += new EventHandler(this.generalToolStripMenuItem_Click);
			// searchEngineToolStripMenuItem
			this.searchEngineToolStripMenuItem.Name = "searchEngineToolStripMenuItem";
			this.searchEngineToolStripMenuItem.Size = new Size(157, 22);
			this.searchEngineToolStripMenuItem.Text = "Search Engine...";
			this.searchEngineToolStripMenuItem.Click += new EventHandler(this.searchEngineToolStripMenuItem_Click);
			// examplesToolStripMenuItem
			this.examplesToolStripMenuItem.Name = "examplesToolStripMenuItem";
			this.examplesToolStripMenuItem.Size = new Size(219, 22);
			this.examplesToolStripMenuItem.Text = "Examples...";
			this.examplesToolStripMenuItem.Click += new EventHandler(this.examplesToolStripMenuItem_Click);
			// toolStripSeparator4
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new Size(216, 6);
			// checkVerMenuItem
			this.checkVerMenuItem.Name = "checkVerMenuItem";
			this.checkVerMenuItem.Size = new Size(219, 22);
			this.checkVerMenuItem.Text = "Check for New Version...";
			this.checkVerMenuItem.Click += new EventHandler(this.checkVerMenuItem_Click);
			// toolStripSeparator2
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new Size(216, 6);
			// aboutToolStripMenuItem
			this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			this.aboutToolStripMenuItem.Size = new Size(219, 22);
			this.aboutToolStripMenuItem.Text = "About...";
			this.aboutToolStripMenuItem.Click += new EventHandler(this.aboutToolStripMenuItem_Click);
			// yourLicensingInfoToolStripMenuItem
			this.yourLicensingInfoToolStripMenuItem.Name = "yourLicensingInfoToolStripMenuItem";
			this.yourLicensingInfoToolStripMenuItem.Size = new Size(219, 22);
			this.yourLicensingInfoToolStripMenuItem.Text = "Your License Type...";
			this.yourLicensingInfoToolStripMenuItem.Click += new EventHandler(this.yourLicensingInfoToolStripMenuItem_Click);
			// fullLicenseToolStripMenuItem
			this.fullLicenseToolStripMenuItem.Name = "fullLicenseToolStripMenuItem";
			this.fullLicenseToolStripMenuItem.Size = new Size(219, 22);
			this.fullLicenseToolStripMenuItem.Text = "License Agreement...";
			this.fullLicenseToolStripMenuItem.Click += new EventHandler(this.fullLicenseToolStripMenuItem_Click);
			// toolStripSeparator3
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new Size(216, 6);
			// registerToolStripMenuItem
			this.registerToolStripMenuItem.Name = "registerToolStripMenuItem";
			this.registerToolStripMenuItem.Size = new Size(219, 22);
			this.registerToolStripMenuItem.Text = "Register Fast Menu Maker...";
			this.registerToolStripMenuItem.Click += new EventHandler(this.registerToolStripMenuItem_Click);
			// logo
			this.logo.Cursor = Cursors.Hand;
			this.logo.Image = ((Image)(resources.GetObject("logo.Image")));
			this.logo.Location = new Point(12, 11);
			this.logo.Name = "logo";
			this.logo.Size = new Size(80, 60);
			this.logo.TabIndex = 28;
			this.logo.TabStop = false;
			this.logo.Click += new EventHandler(this.logo_Click);
			// binaryLicenseDialog
			this.binaryLicenseDialog.DefaultExt = "dll";
			this.binaryLicenseDialog.Filter = "License Files (*.lic)|*.lic";
			this.binaryLicenseDialog.Title = "Select Binary License File";
			// panel2
			this.panel2.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			this.panel2.BackColor = Color.White;
			this.panel2.Controls.Add(this.logo);
			this.panel2.Location = new Point(668, 24);
			this.panel2.Margin = new Padding(1, 1, 4, 1);
			this.panel2.Name = "panel2";
			this.panel2.Size = new Size(103, 82);
			this.panel2.TabIndex = 29;
			// nav
			this.nav.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.nav.BackColor = SystemColors.Control;
			this.nav.Location = new Point(0, 501);
			this.nav.Margin = new Padding(0);
			this.nav.Name = "nav";
			this.nav.Padding = new Padding(0, 4, 0, 4);
			this.nav.Size = new Size(749, 45);
			this.nav.TabIndex = 28;
			// rulerTop
			this.rulerTop.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.rulerTop.Location = new Point(0, 107);
			this.rulerTop.Margin = new Padding(0, 0, 0, 1);
			this.rulerTop.Name = "rulerTop";
			this.rulerTop.Size = new Size(776, 2);
			this.rulerTop.TabIndex = 14;
			this.rulerTop.TabStop = false;
			// startHeader
			this.startHeader.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.startHeader.BackColor = Color.White;
			this.startHeader.Location = new Point(0, 24);
			this.startHeader.Margin = new Padding(0, 0, 1, 0);
			this.startHeader.Name = "startHeader";
			this.startHeader.Padding = new Padding(15);
			this.startHeader.Size = new Size(668, 82);
			this.startHeader.TabIndex = 15;
			this.startHeader.TabStop = false;
			// rulerBot
			this.rulerBot.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.rulerBot.Location = new Point(0, 499);
			this.rulerBot.Margin = new Padding(0);
			this.rulerBot.Name = "rulerBot";
			this.rulerBot.Size = new Size(776, 2);
			this.rulerBot.TabIndex = 1;
			this.rulerBot.TabStop = false;
			// startBody
			this.startBody.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.startBody.AutoScroll = true;
			this.startBody.BackColor = SystemColors.Control;
			this.startBody.Location = new Point(0, 107);
			this.startBody.Margin = new Padding(0);
			this.startBody.Name = "startBody";
			this.startBody.Size = new Size(772, 392);
			this.startBody.TabIndex = 27;
			// FormMain
			this.AutoScaleMode = AutoScaleMode.None;
			this.ClientSize = new Size(772, 545);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.nav);
			this.Controls.Add(this.rulerTop);
			this.Controls.Add(this.startHeader);
			this.Controls.Add(this.rulerBot);
			this.Controls.Add(this.startBody);
			this.Controls.Add(this.menuStrip1);
			this.helpProvider.SetHelpNavigator(this, HelpNavigator.Topic);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "FormMain";
			this.helpProvider.SetShowHelp(this, true);
			this.SizeGripStyle = SizeGripStyle.Show;
			this.FormClosed += new FormClosedEventHandler(this.FormMain_FormClosed);
			this.FormClosing += new FormClosingEventHandler(this.FormMain_FormClosing);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((ISupportInitialize)(this.logo)).EndInit();
			this.panel2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

	#region inner classes
		/// <summary>
		/// Thrown by CallEncode so that registerToolStripMenuItem_Click can show the old-version
		/// message instead of the generic missing-license error.
		/// </summary>
		class KgenOldVersionException : Exception
		{
			public KgenOldVersionException()
			{
			}
		}

		/// <summary>
		/// Status strip with a single label; Output replaces the label's text, and the constructor
		/// forwards the preview browser's status text to it.
		/// </summary>
		public class MyStatusStrip : StatusStrip
		{
			ToolStripStatusLabel label = new ToolStripStatusLabel();
			public MyStatusStrip()
			{
				this.Items.AddRange(new ToolStripItem[] {label});
			}
			internal void Output(string text)
			{
				label.Text = text;
			}
		}
		#endregion
	}
}
