using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Security.Permissions;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Rmm
{
    internal static class Global
    {
        //
        // core constants
        //

        private const string KERNEL_FLAG_BASE = "kvx=";
        internal const string KERNEL_FLAG_EVALUATION = KERNEL_FLAG_BASE + "1";
        internal const string KERNEL_FLAG_DOMAIN = KERNEL_FLAG_BASE + "2";
        internal const string KERNEL_FLAG_UNIVERSAL = KERNEL_FLAG_BASE + "3";
        internal const string KERNEL_FLAG_SINGLE = KERNEL_FLAG_BASE + "4";
        internal const string KERNEL_FLAG_SITE = KERNEL_FLAG_BASE + "5";
        internal const string PROG_TITLE_PREFIX = "Rounded Menu Maker";
        internal const string SEL_CURSOR_CLICKABLE = ".rm-cursor-clickable";
        internal const string SEL_CURSOR_INACTIVE = ".rm-cursor-inactive";
        internal const string HOME_PAGE = "http://www.vendor-site.example";
        internal const string REMOTE_PATH = "/remote/rmm";
        internal const string CHECK_VER_URL = "http://www.vendor-site.example/internal/ver/rmm-ver.xml";
        internal const string TRUE = "true";
        internal const string FALSE = "false";
        internal const string FNAME_CONFIG_XML = "rm-config.xml";
        internal const string FNAME_MENU_DATA_JS = "rm-data.js";
        internal const string FNAME_MENU_DATA_XML = "rm-data.xml";
        internal const string FNAME_SITEMAP_XML = "sitemap.xml";
        internal const string FOLDER_NAME_IMAGE = "rm-images";
        internal const string FOLDER_NAME_RC = "rc";
        internal const string FOLDER_NAME_SERVER_ROOT = "rmenu";
        internal const string FNAME_KERNEL_JS = "rm-kernel-js.js";
        internal const string FNAME_KERNEL_XML = "rm-kernel-xml.js";
        internal const string FNAME_STYLE_CSS = "rm-style.css";
        internal const string FNAME_SCROLLER_CSS = "m-scroller.css";
        internal const string FNAME_SCROLLER_JS = "m-scroller.js";
        internal const string FNAME_FX_JS = "m-fx.js";
        internal const string FNAME_COMPOSITE = "cp.png";
        internal const string FNAME_IE6_COMPOSITE = "cp6.png";
        internal const string FNAME_IE6_BORDER = "br6.png";
        internal const string FNAME_TEST = "rounded-menu-test.htm";
        internal const string DEF_MENU_CONT_ID_NAME = "id_rm";
        internal const uint DEF_SCROLLER_DOWN_DELAY = 50;
        internal const uint DEF_SCROLLER_OVER_DELAY = 500;
        internal const uint DEF_ANIMATION_TYPE = 0;
        internal const uint DEF_ANIMATION_DELAY = 20;
        internal const uint DEF_ANIMATION_INC = 20;
        internal const string DEF_ANIMATION_OUTLINE_COLOR_NAME = "#C7C7C7";
        internal const float DEF_PROJ_VERSION = 0.0f;
        internal const string TITLE = "<title>";
        internal const string SEPARATOR = "<separator>";
        internal const string COLUMN = "<column>";
        internal const string VAL_DEPLOY_TEST = "test";
        internal const string VAL_DEPLOY_MANUAL = "manual";
        internal const string VAL_DEPLOY_AUTO = "auto";
        internal const string VAL_START_NEW_PROJ = "newProj";
        internal const string VAL_START_OPEN_PROJ = "openProj";
        internal const string NONE = "(none)";
        internal const string PX = "px";
        internal const string FULL_WIDTH = "100%";
        //
        // help keywords
        //
        internal const string HELP_KEYWORD_START = "steps/start.htm";
        internal const string HELP_KEYWORD_PROJECT_SELECT = "steps/project-select.htm";
        internal const string HELP_KEYWORD_PROJECT_OPEN = "steps/project-open.htm";
        internal const string HELP_KEYWORD_TEMPLATE = "steps/template.htm";
        internal const string HELP_KEYWORD_MENU_SETTINGS = "steps/menu-settings.htm";
        internal const string HELP_KEYWORD_IMAGE_CONFIG = "steps/image-config.htm";
        internal const string HELP_KEYWORD_APPEARANCE = "steps/appearance.htm";
        internal const string HELP_KEYWORD_CONTENT = "steps/content.htm";
        internal const string HELP_KEYWORD_OUTPUT_SETTINGS = "steps/output-settings.htm";
        internal const string HELP_KEYWORD_PUBLISH = "steps/publish.htm";
        internal const string HELP_KEYWORD_DEPLOY = "steps/deploy.htm";
        internal const string HELP_KEYWORD_CONVERT_XML_TO_JS = "dialogs/convert-xml-to-js.htm";
        internal const string HELP_KEYWORD_SELECT_BACKGROUND_IMAGES = "dialogs/select-background-images.htm";
        internal const string HELP_KEYWORD_SELECT_IMAGES = "dialogs/select-images.htm";
        internal const string ALIGN_LEFT = "left";
        internal const string ALIGN_RIGHT = "right";
        internal const string CR = "\r\n";
        internal const string WS = " ";
        internal const uint FORM_PLACEMENT_DEFAULT = 0;
        internal const uint FORM_PLACEMENT_SIZED = 1;
        internal const uint FORM_PLACEMENT_MAXIMIZED = 2;
        //
        // program flags and arguments
        //
#if DEBUG
        private static string DebugString
        {
            get { return "-debug"; }
        }
#else
        private static string DebugString
        {
            get { return String.Empty; }
        }
#endif
        internal static string PROG_TITLE_FULL = PROG_TITLE_PREFIX + DebugString;
        //
        // build locations
        //
        internal static string ProgramFolder
        {
            get
            {
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            }
        }
        private static string ClientFolder
        {
            get { return BuildFilePath(ProgramFolder, "client"); }
        }
        //
        // build versions
        //
        internal static int MajorVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.Major; }
        }
        internal static int MinorVersion
        {
            get { return Assembly.GetExecutingAssembly().GetName().Version.Minor; }
        }
        //
        // folders and URLs
        //
        internal static string HelpUrl
        {
            get
            {
                // assumed to be in a subdirectory
                string path = BuildFilePath(ProgramFolder, "help");
                return BuildFilePath(path, "rmm.chm");
            }
        }
        private static string AddonFolder
        {
            get { return BuildFilePath(ProgramFolder, "addon"); }
        }
        internal static string ScrollerFolder
        {
            get { return BuildFilePath(AddonFolder, "scroller"); }
        }
        internal static string ModulesFolder
        {
            get { return BuildFilePath(ProgramFolder, "modules"); }
        }
        internal static string TemplateFolder
        {
            get { return BuildFilePath(ProgramFolder, "templates"); }
        }
        internal static Uri ClientBrowserUrl
        {
            get { return new Uri(BuildFilePath(ClientFolder, "browser.htm")); }
        }
        internal static Uri NoopUrl
        {
            get { return new Uri(BuildFilePath(ClientFolder, "noop.htm")); }
        }
        internal static Uri DeployUrl
        {
            get { return new Uri(BuildFilePath(ClientFolder, "deploy.htm")); }
        }
        //
        // libraries
        //
        internal static string BuildFilePath(string root, string leaf)
        {
            return root + @"\" + leaf;
        }
        internal static string BuildUrlPath(string root, string leaf)
        {
            return root + @"/" + leaf;
        }
        internal static void OkBox(string msg)
        {
            MessageBox.Show(msg, PROG_TITLE_FULL, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        internal static void OkBox(string msg, string title)
        {
            MessageBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        internal static bool CancelBox(string msg)
        {
            return MessageBox.Show(msg, PROG_TITLE_FULL, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning,
                                   MessageBoxDefaultButton.Button2) == DialogResult.Cancel;
        }
        internal static bool QuestionBox(string msg, MessageBoxIcon icon)
        {
            return MessageBox.Show(msg, PROG_TITLE_FULL, MessageBoxButtons.YesNo, icon) == DialogResult.Yes;
        }
        internal static void ErrorBox(string msg)
        {
            MessageBox.Show(msg, PROG_TITLE_FULL, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        internal static string GetFileContents(string path)
        {
            string contents = null;
            StreamReader reader = null;
            try
            {
                reader = new StreamReader(path);
                contents = reader.ReadToEnd();
            }
            finally
            {
                if (reader != null) reader.Close();
            }
            return contents;
        }
        internal static void WriteFile(string path, string txt, bool encodeUTF8)
        {
            StreamWriter writer;
            if (encodeUTF8)
            {
                writer = new StreamWriter(path, false, Encoding.UTF8);
            }
            else
            {
                writer = new StreamWriter(path);
            }
            writer.Write(txt);
            writer.Close();
        }
        internal static bool IsNetworkPath(string path)
        {
            return path.StartsWith(@"\\");
        }
        //
        // convert file and URL references for use in the browser
        //
        internal static string ConvertFileNameToUrl(string fName)
        {
            if (IsNetworkPath(fName))
            {
                // \\machine\folder\fName -> \\machine\folder\fName
                return fName;
            }
            else
            {
                // c:\folder\fName -> file:///c:/folder/fName
                return @"file:///" + fName.Replace(@"\", "/");
            }
        }
        internal static string ConvertUrlToFileName(string url)
        {
            // file:///c:/folder/page.htm => c:\folder\page.htm
            // file://COMPUTER/folder/page.htm => COMPUTER\folder\page.htm
            string path = Regex.Replace(url, @"^file:[\/]+", "");
            path = path.Replace("/", @"\");
            return path;
        }
        internal static string GetUrlFileName(string url)
        {
            return Regex.Match(url, @"[^\/]+$").Value;
        }
        internal static string GetDirectoryFileName(string url)
        {
            return Regex.Match(url, @"[^\\]+$").Value;
        }
        internal static string GetLocalExamplesIndex()
        {
            string exFldr = BuildFilePath(ProgramFolder, "examples");
            return BuildFilePath(exFldr, "examples.htm");
        }
        //
        // dealing with style colors
        //
        internal static string GetElementType(TreeNode treeNode)
        {
            return Regex.Replace(treeNode.Text, " .*", "");
        }
        internal static bool IsTransparent(Color c)
        {
            return c.A == 0;
        }
        internal static string ConvertColorToCssProperty(Color c)
        {
            return ColorTranslator.ToHtml(c);
        }
        internal static Color ConvertCssPropertyToColor(string s)
        {
            // ColorTranslator does not work with cssPropertyColor "rgb(r,g,b)"
            try
            {
                if (s.StartsWith("rgb("))
                {
                    MatchCollection numList = Regex.Matches(s, @"\d+");
                    return Color.FromArgb(int.Parse(numList[0].Value), int.Parse(numList[1].Value),
                                          int.Parse(numList[2].Value));
                }
                else
                {
                    return ColorTranslator.FromHtml(s);
                }
            }
            catch
            {
                // the style rule may use any CSS syntax, we have to catch errors
                return Color.Black;
            }
        }
        internal static bool IsCssPropertyColorEqual(string cssPropertyColor1, string cssPropertyColor2)
        {
            Color c1 = ConvertCssPropertyToColor(cssPropertyColor1);
            Color c2 = ConvertCssPropertyToColor(cssPropertyColor2);
            // compare the ARGB values only
            return c1.ToArgb() == c2.ToArgb();
        }
        //
        // borwser functions
        //
        internal static void OpenPage(string url)
        {
            Process.Start(url);
        }
        internal static void WebsiteOpenRemotePage(string relPath)
        {
            Process.Start(HOME_PAGE + REMOTE_PATH + relPath);
        }
        internal static void WebsiteOpenPage(string relPath)
        {
            Process.Start(HOME_PAGE + relPath);
        }
        internal static void WebsiteOpenPage()
        {
            Process.Start(HOME_PAGE);
        }
        internal static void SendF1()
        {
            SendKeys.Send("{F1}");
        }
        internal static bool IsAbsoluteUrl(string url)
        {
            return (url.StartsWith("http://") || url.StartsWith("https://"));
        }
        internal static bool IsRelativeUrl(string url)
        {
            return url.StartsWith("/");
        }
        internal static string SingleQuote(string s)
        {
            return "'" + s + "'";
        }
        internal static string Quote(string s)
        {
            return '"' + s + '"';
        }
        internal static bool IsFenmenoPa()
        {
            return true;
        }
        internal static void AddToHistoryList(string targ, ArrayList histList)
        {
            string duplicate = null;
            foreach (string file in histList)
            {
                if (targ.Equals(file, StringComparison.OrdinalIgnoreCase))
                {
                    duplicate = file;
                    break;
                }
            }
            if (duplicate != null) histList.Remove(duplicate);
            histList.Insert(0, targ);
        }
        private static bool IsKernelType(string type)
        {
            string kernelPath = BuildFilePath(Global.ModulesFolder, Global.FNAME_KERNEL_XML);
            //
            string content = Global.GetFileContents(kernelPath);
            return content.Contains(type);
        }
        internal static bool IsEvalKernel()
        {
            return IsKernelType(KERNEL_FLAG_EVALUATION);
        }
        internal static string GetKernelVersion(WebBrowser browser)
        {
            string kernelPath = BuildFilePath(Global.ModulesFolder, Global.FNAME_KERNEL_XML);
            //
            string content = Global.GetFileContents(kernelPath);
            string ver = Regex.Match(content, @"kvx=[\d.]+").Value;
            ver = Regex.Replace(ver, @"kvx=.", string.Empty);
            if (!ver.Contains(".")) ver = ver + ".0";
            return ver;
        }
        internal static string GetRemotePublishMenuDataPath(FormMain formMain)
        {
            // the remote path of the menu data file, which can be either XML or JS
            //
            // MENU_DATA_PATH_TYPE_RELATIVE
            // /css/rmenu
            // MENU_DATA_PATH_TYPE_ABSOLUTE
            // http://www.site.example/this/path/rmenu
            var path = (formMain.menuDataPathType == Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
                ? formMain.menuDataPathRelative
                : formMain.menuDataPathAbsolute;
            // /css/rmenu/ --> /css/rmenu
            return Regex.Replace(path, "/$", String.Empty);
        }
        internal static string GetGenericPublishMenuDataPath(FormMain formMain)
        {
            // the test deployment uses paths relative to the test page
            if (formMain.deployOp == VAL_DEPLOY_TEST)
            {
                return String.Empty;
            }

            return GetRemotePublishMenuDataPath(formMain);
        }
        internal static string GetPublishImagePath(FormMain formMain)
        {
            string md = Global.GetGenericPublishMenuDataPath(formMain);

            if (md.Length > 0)
            {
                return BuildUrlPath(md, Global.FOLDER_NAME_IMAGE);
            }
            else
            {
                return Global.FOLDER_NAME_IMAGE;
            }
        }
        internal static string GetProjectRCImageFileName(FormMain formMain, string fName)
        {
            string path = formMain.projFldr;
            path = BuildFilePath(path, Global.FOLDER_NAME_IMAGE);
            path = BuildFilePath(path, FOLDER_NAME_RC);
            path = BuildFilePath(path, fName);
            return path;
        }
        private static string GetMarkerText(string content, string startMarker, string endMarker)
        {
            int s = content.IndexOf(startMarker) + startMarker.Length;
            int e = content.IndexOf(endMarker);
            return content.Substring(s, e - s);
        }
        internal static string GetTestFileText(FormMain formMain, string publishUrl, string idName)
        {
            bool xhtml = false;
            if (publishUrl != String.Empty) publishUrl += "/";
            //
            string dtdText;
            if (formMain.dtd == Properties.Resources.DTD_NAME_HTML_401_STRICT)
            {
                dtdText = Properties.Resources.DTD_TEXT_HTML_401_STRICT;
            }
            else if (formMain.dtd == Properties.Resources.DTD_NAME_XHTML_1_TRANS)
            {
                dtdText = Properties.Resources.DTD_TEXT_XHTML_1_TRANS;
                xhtml = true;
            }
            else if (formMain.dtd == Properties.Resources.DTD_NAME_XHTML_1_STRICT)
            {
                dtdText = Properties.Resources.DTD_TEXT_XHTML_1_STRICT;
                xhtml = true;
            }
            else if (formMain.dtd == Properties.Resources.DTD_NAME_XHTML_11)
            {
                dtdText = Properties.Resources.DTD_TEXT_XHTML_11;
                xhtml = true;
            }
            else
            {
                dtdText = Properties.Resources.DTD_TEXT_HTML_401_TRANS;
            }

            //
            string txt = dtdText + Properties.Resources.TEST_PAGE;
            //
            txt = txt.Replace("@SCROLLER_INCLUDE",
                              formMain.scroller ? Properties.Resources.SCROLLER_INCLUDE : String.Empty);
            txt = txt.Replace("@SCROLLER_CSS", publishUrl + FNAME_SCROLLER_CSS);
            txt = txt.Replace("@SCROLLER_JS", publishUrl + FNAME_SCROLLER_JS);
            //
            string suffix;
            if (formMain.scrollerOverDelay != DEF_SCROLLER_OVER_DELAY)
            {
                suffix = Properties.Resources.SCROLLER_OVER_DELAY.Replace("@VAL",
                                                                          Convert.ToString(formMain.scrollerOverDelay));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@SCROLLER_OVER_DELAY", suffix);
            //
            if (formMain.scrollerDownDelay != DEF_SCROLLER_DOWN_DELAY)
            {
                suffix = Properties.Resources.SCROLLER_DOWN_DELAY.Replace("@VAL",
                                                                          Convert.ToString(formMain.scrollerDownDelay));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@SCROLLER_DOWN_DELAY", suffix);
            //
            txt = txt.Replace("@FX_INCLUDE",
                              formMain.animationType != DEF_ANIMATION_TYPE ? Properties.Resources.FX_INCLUDE : String.Empty);
            txt = txt.Replace("@FX_JS", publishUrl + FNAME_FX_JS);
            //
            if (formMain.animationType != DEF_ANIMATION_TYPE)
            {
                suffix = Properties.Resources.FX_INCLUDE_CONST;
                suffix = suffix.Replace("@VAR", "type");
                suffix = suffix.Replace("@VAL", Convert.ToString(formMain.animationType));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@FX_TYPE", suffix);
            //
            if (formMain.animationType != DEF_ANIMATION_TYPE && formMain.animationType != MenuSettingsData.ANIMATION_TYPE_FADE_UINT &&
                formMain.animationDelay != DEF_ANIMATION_DELAY)
            {
                suffix = Properties.Resources.FX_INCLUDE_CONST;
                suffix = suffix.Replace("@VAR", "delay");
                suffix = suffix.Replace("@VAL", Convert.ToString(formMain.animationDelay));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@FX_DELAY", suffix);
            //
            if (formMain.animationType != DEF_ANIMATION_TYPE && formMain.animationType != MenuSettingsData.ANIMATION_TYPE_FADE_UINT &&
                formMain.animationInc != DEF_ANIMATION_INC)
            {
                suffix = Properties.Resources.FX_INCLUDE_CONST;
                suffix = suffix.Replace("@VAR", "inc");
                suffix = suffix.Replace("@VAL", Convert.ToString(formMain.animationInc));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@FX_INC", suffix);
            //
            if (formMain.animationType != DEF_ANIMATION_TYPE && formMain.animationTopLevelOnly)
            {
                suffix = Properties.Resources.FX_INCLUDE_CONST;
                suffix = suffix.Replace("@VAR", "topLevelOnly");
                suffix = suffix.Replace("@VAL", TRUE);
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@FX_TOP_LEVEL_ONLY", suffix);
            //
            if (formMain.animationType == MenuSettingsData.ANIMATION_TYPE_OUTLINE_UINT)
            {
                suffix = Properties.Resources.FX_INCLUDE_CONST;
                suffix = suffix.Replace("@VAR", "outlineColor");
                suffix = suffix.Replace("@VAL", Quote(formMain.animationOutlineColorName));
            }
            else
            {
                suffix = String.Empty;
            }
            txt = txt.Replace("@FX_OUTLINE_COLOR", suffix);
            //
            string kernelName;
            if (formMain.menuDataType == Properties.Resources.MENU_DATA_TYPE_JS)
            {
                kernelName = Global.FNAME_KERNEL_JS;
                txt = txt.Replace("@JS_DATA_INCLUDE", Properties.Resources.JS_DATA_INCLUDE);
                txt = txt.Replace("@JS_DATA", publishUrl + Global.FNAME_MENU_DATA_JS);
            }
            else
            {
                kernelName = Global.FNAME_KERNEL_XML;
                txt = txt.Replace("@JS_DATA_INCLUDE", String.Empty);
            }
            //          
            txt = txt.Replace("@CLOSE_LINK", xhtml ? @"/>" : @">");
            //
            txt = txt.Replace("@STYLE_CSS", publishUrl + FNAME_STYLE_CSS);
            txt = txt.Replace("@KERNEL", publishUrl + kernelName);
            //
            Color c = formMain.GetBrowserBackgroundColor();
            txt = txt.Replace("@BACKGROUND", Global.ConvertColorToCssProperty(c));
            //
            string menuCont;
            if (formMain.menuPosType == "absolute" || formMain.menuPosType == "fixed")
            {
                string posStyle = "style=\"position:{0}; left:{1}px; top:{2}px\"";
                posStyle = String.Format(posStyle, formMain.menuPosType, formMain.menuPosLeft, formMain.menuPosTop);
                menuCont = "<div id=\"{0}\" {1}></div>";
                menuCont = String.Format(menuCont, idName, posStyle);
            }
            else
            {
                // <div id="id_rm"></div>
                menuCont = "<div id=\"{0}\"></div>";
                menuCont = String.Format(menuCont, idName);
                if (formMain.menuAlign == ALIGN_RIGHT)
                {
                    // <div id="id_rm" style="float:right; clear:right"></div>
                    menuCont = "<div id=\"{0}\" style=\"float:right; clear:right\"></div>";
                    menuCont = String.Format(menuCont, idName);
                    menuCont = String.Format(Properties.Resources.CONT_ALIGN_RIGHT, menuCont);
                }
                else
                {
                    if (ClientUtil.GetMenuStretch(formMain.browser))
                    {
                        string width;
                        if (ClientUtil.IsHorizontalMenu(formMain.browser))
                        {
                            width = FULL_WIDTH;
                        }
                        else
                        {
                            width = Convert.ToString(formMain.menuContWidth) + Global.PX;
                        }
                        menuCont = String.Format(Properties.Resources.CONT_STRETCH, width, menuCont);
                    }
                    else if (formMain.menuCenter)
                    {
                        menuCont = String.Format(Properties.Resources.CONT_CENTER, menuCont);
                    }
                }
            }
            txt = txt.Replace("@MENU_CONT", menuCont);
            //
            // the data file is either a JS variable name or a quoted XML file path
            //
            string dataFile = formMain.menuDataType == Properties.Resources.MENU_DATA_TYPE_JS
                                  ? formMain.projJsDataName
                                  : Global.Quote(publishUrl + Global.FNAME_MENU_DATA_XML);
            //
            string initParams = Global.Quote(idName) + ", " + dataFile;
            //
            if (formMain.classPrefix != String.Empty)
            {
                initParams = initParams + ", " + Global.Quote(formMain.classPrefix);
            }
            //
            txt = txt.Replace("@PARAMS", initParams);
            //
            formMain.headText = Global.GetMarkerText(txt, "@HEAD_START", "@HEAD_END");
            txt = txt.Replace("@HEAD_START", String.Empty);
            txt = txt.Replace("@HEAD_END", String.Empty);
            //
            formMain.bodyText = Global.GetMarkerText(txt, "@BODY_START", "@BODY_END");
            txt = txt.Replace("@BODY_START", String.Empty);
            txt = txt.Replace("@BODY_END", String.Empty);
            //
            return txt;
        }
        internal static void DisplayTestMenu(FormMain formMain)
        {
            formMain.SaveProject(false);
            string testFileText = GetTestFileText(formMain, String.Empty, DEF_MENU_CONT_ID_NAME);
            string path = Global.BuildFilePath(formMain.projFldr, FNAME_TEST);
            Global.WriteFile(path, testFileText, false);
            Process.Start(path);
        }
        internal static void SetFormSize(Form form, Size size, int minWidth, int minHeight)
        {
            Rectangle r = Screen.GetBounds(form);
            size.Width = Math.Max(size.Width, minWidth);
            size.Height = Math.Max(size.Height, minHeight);
            size.Width = Math.Min(size.Width, r.Width - 25);
            size.Height = Math.Min(size.Height, r.Height - 25);
            form.Size = size;
        }
        internal static void SetFormLocation(Form form, Point pt)
        {
            Rectangle r = Screen.GetBounds(form);
            if (pt.Y < 0)
            {
                pt.Y = 0;
            }
            else
            {
                if (pt.Y + form.Size.Height > r.Height) pt.Y = r.Height - form.Size.Height;
            }
            if (pt.X < 0)
            {
                pt.X = 0;
            }
            else
            {
                if (pt.X + form.Size.Width > r.Width) pt.X = r.Width - form.Size.Width;
            }
            form.Location = pt;
        }
        internal static string GetInstanceTempPath()
        {
            // NOTE create unique folder using program id
            // C:\Users\%USERNAME%\AppData\Local\Temp
            // Shell variable: %temp%
            return Path.GetTempPath() + PROG_TITLE_PREFIX + Process.GetCurrentProcess().Id;
        }
        internal static bool IsValidDataName(string s)
        {
            return Regex.IsMatch(s, @"^[a-zA-Z_\$][\w\$]*$");
        }
    }
}
