/*
 * Shows the deploy step as a panel holding a RestrictedWebBrowser that loads Global.DeployUrl.
 * When the page finishes loading, the code fills named page fields through the script functions
 * InitElems and InitClipboard and reveals sections by element id. Which sections appear depends on
 * FormMain.deployOp and on the menu data path and data type settings. All page work waits for
 * DocumentCompleted, because the script functions and elements exist only once the page is loaded.
 */
using System;
using System.Windows.Forms;

namespace Rmm
{
    class DeployBody : Body
    {
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from the
            // finalizer; the base class then releases its own resources.
            if (disposing && (components != null))
                components.Dispose();

            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.Name = "DeployBody";
            this.Size = new System.Drawing.Size(404, 275);
        }

        internal DeployBody()
        {
            // The browser is built in the Load handler, so it is created only when the panel first
            // loads, not when the object is constructed.
            Load += delegate
            {
                FormMain.SetStepHelp("steps/deploy.htm");
                // Entering this step resets the form's changesMade flag.
                FormMain.changesMade = false;

                RestrictedWebBrowser deployBrowser = new RestrictedWebBrowser();
                // The browser's context menu is left enabled on this page.
                deployBrowser.IsWebBrowserContextMenuEnabled = true;

                deployBrowser.DocumentCompleted +=
                    delegate(object deploySender, WebBrowserDocumentCompletedEventArgs deployArgs)
                    {
                        HtmlDocument doc = deployBrowser.Document;
                        InitElems(deployBrowser, "output_folder", FormMain.projFldr);
                        // The "test" operation shows only the local test section; every other
                        // value goes through the web-folder branch.
                        if (FormMain.deployOp == "test")
                        {
                            ForceIEtoOpen(deployBrowser);
                            ShowElement(deployBrowser, "id_test");
                        }
                        else
                        {
                            string webFolder;
                            if (FormMain.menuDataPathType == Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
                            {
                                webFolder = FormMain.menuDataPathRelative;
                                if (webFolder == "/")
                                    webFolder = "http://" + Properties.Resources.DOMAIN_PLACEHOLDER;
                                else
                                    webFolder = "http://" + Properties.Resources.DOMAIN_PLACEHOLDER + webFolder;
                            }
                            else
                            {
                                webFolder = FormMain.menuDataPathAbsolute;
                            }

                            string dataFileName;
                            // The data file name follows the chosen data type: XML gives
                            // rm-data.xml, and any other type gives rm-data.js.
                            if (FormMain.menuDataType == Properties.Resources.MENU_DATA_TYPE_XML)
                                dataFileName = "rm-data.xml";
                            else
                                dataFileName = "rm-data.js";

                            InitElems(deployBrowser, "data_file_name", dataFileName);
                            
                            InitElems(deployBrowser, "web_folder", webFolder);
                           
                            InitElems(deployBrowser, "css_url", Global.BuildUrlPath(webFolder, "rm-style.css"));

                            // The stylesheet URL and the remote test page URL are both built under
                            // the same web folder with Global.BuildUrlPath.
                            string remoteTestPage = Global.BuildUrlPath(webFolder, "rounded-menu-test.htm");                            
                            InitElems(deployBrowser, "remote_test_page", remoteTestPage);

                            // For relative paths, the page is also given the full test URL and the
                            // placeholder text, and the relative-URL section is shown instead of
                            // the absolute one.
                            if (FormMain.menuDataPathType == Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
                            {
                                doc.GetElementById("relative_remote_test_page").InnerText = remoteTestPage;
                                doc.GetElementById("domain_placeholder").InnerText = Properties.Resources.DOMAIN_PLACEHOLDER;
                                ShowElement(deployBrowser, "id_test_relative_url");
                            }
                            else
                            {
                                ShowElement(deployBrowser, "id_test_absolute_url");
                            }                                

                            // "auto" shows the automatic upload section; any other value shows
                            // both manual upload sections.
                            if (FormMain.deployOp == "auto")
                            {
                                ShowElement(deployBrowser, "id_auto_upload");
                            }
                            else
                            {
                                ShowElement(deployBrowser, "id_manual_upload");
                                ShowElement(deployBrowser, "id_manual_upload_info");
                            }

                            ShowElement(deployBrowser, "id_non_test");
                        }

                        // The clipboard text is set up in both the test and non-test branches,
                        // from FormMain.headText and FormMain.bodyText.
                        InitClipboard(deployBrowser, FormMain.headText, FormMain.bodyText);

                        return;

                    };

                deployBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
                // The DocumentCompleted handler is attached before Url is assigned, so the first
                // load finds it in place.
                deployBrowser.Url = Global.DeployUrl;

                Controls.Add(deployBrowser);
            };

            InitializeComponent();
        }

        private void ForceIEtoOpen(RestrictedWebBrowser deployBrowser)
        {
            // An existing scripting object is kept; one is created only when none is set, so that
            // window.external in the page resolves to it.
            if (deployBrowser.ObjectForScripting == null)
                deployBrowser.ObjectForScripting = new MyObjectForScripting();

            // Call window.external so caller can launch test page
            string testUrl = Global.ConvertFileNameToUrl(Global.BuildFilePath(FormMain.projFldr, "rounded-menu-test.htm"));
            // The file URL of the test page is embedded in a single-quoted JavaScript string
            // inside a double-quoted href, each escaped for its quotes.
            string clickHtml = @"javascript:window.external.OpenTestLink('" + testUrl.Replace(@"\", @"\\").Replace("'", @"\'") + @"')";
            // HtmlEncode escapes the characters that are special inside the double-quoted href
            // (such as ", & and '), so the attribute cannot end early; the browser decodes them
            // again before running the javascript: URL.
            string testLink = @"<a href=" + '"' + System.Net.WebUtility.HtmlEncode(clickHtml) + '"' + @">rounded-menu-test.htm</a>";

            // The finished anchor markup is handed to the page's InsertTestPageLink script
            // function rather than written into the DOM directly.
            InsertTestPageLink(deployBrowser, testLink);
        }

        private static void InsertTestPageLink(WebBrowser browser, string html)
        {
            browser.Document.InvokeScript("InsertTestPageLink", new object[] { html });
        }

        private static void ShowElement(WebBrowser deployBrowser, string elemId)
        {
            // Replaces the element's whole inline style with display: block; an id that is missing
            // from the page makes GetElementById return null and this line throw.
            deployBrowser.Document.GetElementById(elemId).Style = "display: block";
        }

        private static void SetAnchorElem(WebBrowser browser, string id, string text, string url)
        {
            browser.Document.InvokeScript("SetAnchorElem", new object[] { id, text, url });
        }

        private static void InitElems(WebBrowser browser, string targClassName, string text)
        {
            // The page's InitElems function receives a target name and text; the deploy step uses
            // it for every value it fills in.
            browser.Document.InvokeScript("InitElems", new object[] { targClassName, text });
        }

        private static void InitClipboard(WebBrowser browser, string headText, string bodyText)
        {
            browser.Document.InvokeScript("InitClipboard", new object[] { headText, bodyText });
        }
		
		private void DeployBody_Load(object sender, EventArgs e)
		{
            FormMain.SetStepHelp("steps/deploy.htm");
            FormMain.changesMade = false;

            RestrictedWebBrowser deployBrowser = new RestrictedWebBrowser();
            deployBrowser.IsWebBrowserContextMenuEnabled = true;

            deployBrowser.DocumentCompleted +=
                delegate(object deploySender, WebBrowserDocumentCompletedEventArgs deployArgs)
                {
                    HtmlDocument doc = deployBrowser.Document;
                    InitElems(deployBrowser, "output_folder", FormMain.projFldr);
                    if (FormMain.deployOp == "test")
                    {
                        ForceIEtoOpen(deployBrowser);
                        ShowElement(deployBrowser, "id_test");
                    }
                    else
                    {
                        string webFolder;
                        if (FormMain.menuDataPathType == Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
                        {
                            webFolder = FormMain.menuDataPathRelative;
                            if (webFolder == "/")
                                webFolder = "http://" + Properties.Resources.DOMAIN_PLACEHOLDER;
                            else
                                webFolder = "http://" + Properties.Resources.DOMAIN_PLACEHOLDER + webFolder;
                        }
                        else
                        {
                            webFolder = FormMain.menuDataPathAbsolute;
                        }

                        string dataFileName;
                        if (FormMain.menuDataType == Properties.Resources.MENU_DATA_TYPE_XML)
                            dataFileName = "rm-data.xml";
                        else
                            dataFileName = "rm-data.js";

                        InitElems(deployBrowser, "data_file_name", dataFileName);
						
                        InitElems(deployBrowser, "web_folder", webFolder);
						
                        InitElems(deployBrowser, "css_url", Global.BuildUrlPath(webFolder, "rm-style.css"));

                        string remoteTestPage = Global.BuildUrlPath(webFolder, "rounded-menu-test.htm");

                        InitElems(deployBrowser, "remote_test_page", remoteTestPage);

                        if (FormMain.menuDataPathType == Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE)
                        {
                            doc.GetElementById("relative_remote_test_page").InnerText = remoteTestPage;
                            doc.GetElementById("domain_placeholder").InnerText = Properties.Resources.DOMAIN_PLACEHOLDER;
                            ShowElement(deployBrowser, "id_test_relative_url");
                        }
                        else
                        {
                            ShowElement(deployBrowser, "id_test_absolute_url");
                        }

                        if (FormMain.deployOp == "auto")
                        {
                            ShowElement(deployBrowser, "id_auto_upload");
                        }
                        else
                        {
                            ShowElement(deployBrowser, "id_manual_upload");
                            ShowElement(deployBrowser, "id_manual_upload_info");
                        }

                        ShowElement(deployBrowser, "id_non_test");
                    }

                    InitClipboard(deployBrowser, FormMain.headText, FormMain.bodyText);

                    return;

                };

            deployBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            deployBrowser.Url = Global.DeployUrl;

            Controls.Add(deployBrowser);
		}
    }
}
