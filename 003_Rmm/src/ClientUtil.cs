/*
 * Wraps every call from the WinForms side into the menu page hosted in a WebBrowser: most members
 * call Document.InvokeScript with a function name and an argument array, then unbox the result
 * into a C# type. Menu-wide attributes (the Inf getters and setters) and per-node attributes are
 * addressed by integer indices from ClientConsts. Nodes are opaque script objects that are passed
 * back into later calls, for example through TreeNode.Tag. Every call needs the page to be loaded
 * and to define the named script function. Several setters also rebuild the menu or reopen its
 * first menu, so their changes show at once.
 */
using System.Windows.Forms;
using System;
using System.Drawing;
using Rmm.Properties;
using System.Xml.XPath;

namespace Rmm
{
    static class ClientUtil
    {
        internal const string BASE_MENU_PREFIX = "rm-base-";
        internal const string SUB_MENU_PREFIX = "rm-sub-";

        // for client code
        internal const uint CSS_STYLE_INDEX = 0;
        /// <summary>
        /// CSS_STYLE_INDEX (0) and CSS_SCROLLER_INDEX (1) are the cssIndex values passed to
        /// GetSelectors, SetCssAttribValue and GetCssText to pick a style sheet; the four-argument
        /// SetCssAttribValue uses CSS_STYLE_INDEX.
        /// </summary>
        internal const uint CSS_SCROLLER_INDEX = 1;

        // Attribute accessor methods

        internal static string GetAttribAsString(WebBrowser browser, object node,
            int attribIdxNode, int attribIdxInf)
        {
            // Returns the node's own attribute when the script hands back a string for it, and
            // otherwise the menu-wide attribute at attribIdxInf. A node value that is not a
            // string, including null, counts as absent. On the success path the node attribute is
            // fetched twice, so two script calls are made.
            if (ClientUtil.GetNodeAttribAsString(browser, node, attribIdxNode) == null)
                return ClientUtil.GetInfAttribAsString(browser, attribIdxInf);

            return ClientUtil.GetNodeAttribAsString(browser, node, attribIdxNode);
        }

        internal static void MaybeOffsetBrowserBody(WebBrowser browser)
        {
            // Horizontal menus get a zero margin and skip the offset lookup.
            if (ClientUtil.IsHorizontalMenu(browser))
            {
                // Horiztonal is always positioned at top
                browser.Document.Body.Style = "margin: 0";
                return;
            }

            int body_top = ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y);

            // A positive offset is clamped to 0, so only a negative offset moves the body: -15
            // gives "margin: 15px 0", while 8 becomes 0 and gives "margin: 0px 0".
            if (body_top > 0)
                body_top = 0;

            if (body_top <= 0)
                browser.Document.Body.Style = String.Format("margin: {0}px 0", Math.Abs(body_top));
        }

        internal static uint GetTabStyle(WebBrowser browser)
        {
            return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_TAB_STYLE);
        }

        internal static bool IsHorizontalMenu(WebBrowser browser)
        {
            // Menu type 0 counts as horizontal and any other value does not; the script value must
            // unbox to int.
            return (ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_TYPE) == 0);
        }

        internal static void SetMenuContainerAlignment(FormMain f, string alignValue)
        {
            MyDebug.Assert(alignValue == "left" ||
                alignValue == "right");

            // Apart from the assert, any value other than "left" is stored as given and takes the
            // right-alignment branch.
            f.menuAlign = alignValue;

            if (alignValue == "left")
            {
                f.browser.Document.InvokeScript("SetMenuAlignLeft", new object[] { });
            }
            else
            {
                f.browser.Document.InvokeScript("SetMenuAlignRight", new object[] { });
            }
        }

        internal static void SetVerticalMenuContainerStretch(FormMain formMain)
        {
            WebBrowser browser = formMain.browser;

            // Only a stretched menu gets an explicit width; for example, a menuContWidth of 180
            // sets "width:180px" on the left-aligned container. With stretch off, the container's
            // style is left unchanged.
            if (ClientUtil.GetMenuStretch(browser) == true)
            {
                ClientUtil.SetMenuContainerWidthStyle(browser, formMain.menuContWidth + "px");
            }
        }

        internal static void SetMenuStretch(WebBrowser browser, bool value)
        {
            // Stores the flag as the menu-wide stretch attribute and rebuilds the menu without
            // reopening a submenu.
            SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_STRETCH, value);
        }

        internal static bool GetMenuStretch(WebBrowser browser)
        {
            return (ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_STRETCH));
        }

        internal static void SetMenuContainerWidthStyle(WebBrowser browser, string widthValue)
        {
            // Assigning Style replaces the element's whole inline style, so any other inline
            // properties on it are dropped.
            browser.Document.GetElementById("id_menu_cont_align_left").Style = "width:" + widthValue;
        }
        
        internal static bool LoadData(WebBrowser browser, string src)
        {
            // The result is unboxed to bool, so the script must return a real boolean; a null or
            // non-boolean result throws.
            return (bool)browser.Document.InvokeScript("LoadData", new object[] { src });
        }

        internal static void OpenFirstMenu(WebBrowser browser)
        {
            // Same as OpenFirstMenu(browser, false): the first menu opens without animation.
            browser.Document.InvokeScript("OpenFirstMenu", new object[] { false });
        }

        internal static void OpenFirstMenu(WebBrowser browser, bool animate)
        {
            browser.Document.InvokeScript("OpenFirstMenu", new object[] { animate });
        }

        internal static void OpenMenu(WebBrowser browser, TreeNode tn, bool selectFlag)
        {
            // tn.Tag must hold a script node object, because it is passed straight back to
            // GetNodeAttrib and to the OpenMenu script.
            int tagId = ClientUtil.GetNodeAttribAsInt(browser, tn.Tag, ClientConsts.IDX_TAG_ID);

            // A node that is not a column is opened directly. For a column node, the previous
            // sibling is tried first and then the next, and the first one that is not a column is
            // opened. If both are missing or are columns, nothing opens.
            if (tagId != ClientConsts.TAG_ID_COL)
            {
                browser.Document.InvokeScript("OpenMenu", new object[] { tn.Tag, selectFlag });
                return;
            }

            if (tn.PrevNode != null &&
                ClientUtil.GetNodeAttribAsInt(browser, tn.PrevNode.Tag, ClientConsts.IDX_TAG_ID) != ClientConsts.TAG_ID_COL)
            {
                browser.Document.InvokeScript("OpenMenu", new object[] { tn.PrevNode.Tag, selectFlag });
                return;
            } 

            if (tn.NextNode != null &&
                ClientUtil.GetNodeAttribAsInt(browser, tn.NextNode.Tag, ClientConsts.IDX_TAG_ID) != ClientConsts.TAG_ID_COL)
            {
                browser.Document.InvokeScript("OpenMenu", new object[] { tn.NextNode.Tag, selectFlag });
                return;
            }         
               
            return;
        }

        internal static string[] GetLinks(WebBrowser browser)
        {
            string result = (string)browser.Document.InvokeScript("GetLinks", new object[] { });

            // Splits the comma-joined result: an empty result gives a one-element array holding
            // "", and a link that contains a comma comes back as two entries.
            return result.Split(new char[] { ',' });
        }

        internal static string SerializeToXml(WebBrowser browser)
        {
            return (string)browser.Document.InvokeScript("SerializeToXml", new object[] { });
        }

        internal static string SerializeToJs(WebBrowser browser, string varName, bool compress)
        {
            object[] args = new object[] { varName, compress };
            // Prefixes the generated script text with the GENERATOR_BRAND resource; because string
            // concatenation is used, a null script result leaves just the prefix.
            return Resources.GENERATOR_BRAND + browser.Document.InvokeScript("SerializeToJs", args);
        }

        internal static void SetInfCornerAttrib(WebBrowser browser, int idx, object val)
        {
            // Calls the same script function as SetInfAttrib, with a third argument of true.
            browser.Document.InvokeScript("SetInfAttrib", new object[] { idx, val, true });
        }
        
        internal static void SetInfAttrib(WebBrowser browser, int idx, object val)
        {
            browser.Document.InvokeScript("SetInfAttrib", new object[] { idx, val });
        }

        internal static void SetInfAttribAndRefreshMenu(WebBrowser browser, int idx, object val)
        {
            SetInfAttribAndRefreshMenu(browser, idx, val, false);
        }

        internal static void SetInfAttribAndRefreshMenu(WebBrowser browser, int idx, object val, bool openSubMenu)
        {
            // One script call writes the attribute and refreshes the menu; the optional
            // OpenFirstMenu afterwards opens the first menu without animation.
            browser.Document.InvokeScript("SetInfAttribAndRefreshMenu", new object[] { idx, val });

            if (openSubMenu == true)
                ClientUtil.OpenFirstMenu(browser);
        }

        /// <summary>
        /// Single read path for menu-wide attributes; the typed getters below unbox its result
        /// without a null check, so a missing value or a value of another type throws.
        /// </summary>
        private static object GetInfAttrib(WebBrowser browser, int idx)
        {
            return browser.Document.InvokeScript("GetInfAttrib", new object[] { idx });
        }

        internal static Color GetInfAttribAsColor(WebBrowser browser, int idx)
        {
            // The script returns a CSS color string, which Global.ConvertCssPropertyToColor turns
            // into a Color.
            return Global.ConvertCssPropertyToColor((string)(GetInfAttrib(browser, idx)));
        }

        internal static bool GetInfAttribAsBool(WebBrowser browser, int idx)
        {
            return (bool)(GetInfAttrib(browser, idx));
        }

        internal static int GetInfAttribAsInt(WebBrowser browser, int idx)
        {
            return (int)(GetInfAttrib(browser, idx));
        }

        internal static uint GetInfAttribAsUint(WebBrowser browser, int idx)
        {
            // Script numbers arrive boxed as int, and unboxing must name the exact type, so the
            // value is unboxed to int and then converted to uint; in an unchecked context, -1
            // becomes 4294967295.
            return (uint)((int)(GetInfAttrib(browser, idx)));
        }

        internal static string GetInfAttribAsString(WebBrowser browser, int idx)
        {
            return (string)(GetInfAttrib(browser, idx));
        }

        internal static void SetCss(WebBrowser browser, string dataCss, string scrollerCss, string imagePathUrl)
        {
            browser.Document.InvokeScript("SetCss", new object[] { dataCss, scrollerCss, imagePathUrl });
        }

        internal static void SetClassPrefix(WebBrowser browser, string classPrefix)
        {
            object[] args = new object[] { classPrefix };
            browser.Document.InvokeScript("SetClassPrefix", args);
        }

        private static object GetNodeAttrib(WebBrowser browser, object node, int attribIdx)
        {
            return browser.Document.InvokeScript("GetNodeAttrib", new object[] { node, attribIdx });
        }

        internal static bool GetNodeAttribAsBool(WebBrowser browser, object node, int attribIdx)
        {
            object o = GetNodeAttrib(browser, node, attribIdx);

            // A missing attribute (null) reads as false instead of throwing.
            if (o == null)
                return false;

            return (bool)(o);
        }

        internal static uint GetNodeAttribAsUint(WebBrowser browser, object node, int attribIdx)
        {
            object o = GetNodeAttrib(browser, node, attribIdx);

            // A missing attribute reads as 0; otherwise the value is unboxed through int, as in
            // GetInfAttribAsUint.
            if (o == null)
                return 0;

            return (uint)((int)(o));
        }

        internal static int GetNodeAttribAsInt(WebBrowser browser, object node, int attribIdx )
        {
            // There is no null check here, so a missing attribute makes the unbox throw.
            return (int)(GetNodeAttrib(browser, node, attribIdx));
        }

        internal static string GetNodeAttribAsString(WebBrowser browser, object node, int attribIdx)
        {
            object o =  GetNodeAttrib(browser, node, attribIdx);

            // Any result that is not a string, including null, comes back as null, which is what
            // lets GetAttribAsString fall back to the menu-wide value.
            if (o is string)
                return (string)(o);
            else
                return null;
        }

        internal static void SetNodeCornerAttrib(WebBrowser browser, 
            object node, int attribIdx, object value)
        {
            // Calls the same script function as SetNodeAttrib, with an extra argument of true.
            browser.Document.InvokeScript("SetNodeAttrib",
                 new object[] { node, attribIdx, value, true });
        }

        internal static void SetNodeAttrib(WebBrowser browser, 
            object node, int attribIdx, object value)
        {
            browser.Document.InvokeScript("SetNodeAttrib",
                 new object[] { node, attribIdx, value });
        }

        internal static object CreateNode(WebBrowser browser)
        {
            // The returned node is an opaque script object, meant to be passed back into the node
            // attribute calls.
            return browser.Document.InvokeScript("CreateNode", new object[] { });
        }

        internal static object CloneNode(WebBrowser browser, object srcNode)
        {
            return browser.Document.InvokeScript("CloneNode", new object[] { srcNode });
        }

        internal static uint GetNodeCount(WebBrowser browser)
        {
            return (uint)(int)(browser.Document.InvokeScript("GetNodeCount", new object[] { }));
        }

        internal static bool ContainsColumn(WebBrowser browser)
        {
            return (bool)(browser.Document.InvokeScript("ContainsColumn", new object[] { }));
        }
        
        internal static object GetNodeByIndex(WebBrowser browser, int idx)
        {
            return browser.Document.InvokeScript("GetNodeByIndex", new object[] { idx });
        }

        internal static object GetRootNode(WebBrowser browser)
        {
            // The root is the node at index 0 of the script's node list.
            return GetNodeByIndex(browser, 0);
        }
        
        internal static void AddToMemoryNodeList(WebBrowser browser, object node)
        {
            browser.Document.InvokeScript("AddToMemoryNodeList", new object[] { node });
        }

        internal static int GetIndexInMemoryNodeList(WebBrowser browser, object node)
        {
            return (int)(browser.Document.InvokeScript("GetIndexInMemoryNodeList", new object[] { node }));
        }

        internal static void RebuildMenuAndClearMemoryNodeList(WebBrowser browser)
        {
            browser.Document.InvokeScript("RebuildMenuAndClearMemoryNodeList", new object[] { });
        }

        internal static void RefreshMenu(WebBrowser browser)
        {
            browser.Document.InvokeScript("RefreshMenu", new object[] { });
        }

        internal static string[] GetSelectors(WebBrowser browser, uint cssIndex)
        {
            // cssIndex picks the style sheet (CSS_STYLE_INDEX or CSS_SCROLLER_INDEX); the
            // comma-joined selector names are split in the same way as in GetLinks.
            string result = (string) browser.Document.InvokeScript("GetSelectors", new object[] { cssIndex });

            return result.Split(new char[] { ',' });
        }

        internal static void SetCssAttribValue(WebBrowser browser, 
            string selectorName, string attrib, string attribValue, uint cssIndex)
        {
            browser.Document.InvokeScript("SetCssAttribValue", 
                new object[] { selectorName, attrib, attribValue, cssIndex  });

            // Rebuilds the menu and reopens the first menu without animation, so the new CSS value
            // shows at once; every call pays for that refresh.
            RefreshMenu(browser);
            OpenFirstMenu(browser);
        }
        internal static void SetCssAttribValue(WebBrowser browser,
            string selectorName, string attrib, string attribValue)
        {
            SetCssAttribValue(browser, selectorName, attrib, attribValue, CSS_STYLE_INDEX);
        }

        internal static string GetCurrentStyle(WebBrowser browser, string selectorName, string attrib)
        {
            // Drops the first character of selectorName, so it must not be empty; for example, "x"
            // becomes "".
            string selector = selectorName.Remove(0, 1);

            string adjustedAttrib;

            // if passed attrib is in hyphen format convert to camelcase
            // http://www.quirksmode.org/js/styles.html
            if (attrib.Contains("-"))
                {
                // borderLeftColor
                string[] splitAttrib = attrib.Split(new char[] { '-' });

                // Builds camel case from the parts: "padding-top" splits into padding and top and
                // becomes "paddingTop". Each part after the first needs at least one character,
                // because its first letter is read with Substring(0, 1).
                adjustedAttrib = splitAttrib[0];

                // unlikely that we will have > 2 components but code to handle it 
                for (int i = 1; i < splitAttrib.Length; i++)
                {
                    string s = splitAttrib[i];
                    adjustedAttrib = adjustedAttrib + 
                        s.Substring(0, 1).ToUpper() + s.Substring(1);
                }
            }
                else
            {
                adjustedAttrib = attrib;
            }

            return (string)browser.Document.InvokeScript("GetCurrentStyle",
                new object[] { selector, adjustedAttrib });
        }

        internal static string GetCssText(WebBrowser browser, uint cssIndex)
        {
            return (string)browser.Document.InvokeScript("GetCssText", new object[] { cssIndex });
        }

        internal static void ToggleScroller(WebBrowser browser, bool show)
        {
            browser.Document.InvokeScript("ToggleScroller", new object[] { show });
        }

        internal static void ResetRCImage(WebBrowser browser, string tempPathPrefix)
        {
            browser.Document.InvokeScript("ResetRCImage", new object[] { tempPathPrefix });
        }

        internal static double GetIEVersion(WebBrowser browser)
        {
            // The version must come back as a boxed double; an integer result would fail the
            // unbox.
            return (double)(browser.Document.InvokeScript("GetIEVersion", new object[] { }));
        }

        internal static void SetScrollerMouseOverDelay(WebBrowser browser, uint delay)
        {
            browser.Document.InvokeScript("SetScrollerMouseOverDelay", new object[] { delay});
        }

        internal static void SetScrollerMouseDownDelay(WebBrowser browser, uint delay)
        {
            browser.Document.InvokeScript("SetScrollerMouseDownDelay", new object[] { delay });
        }

        internal static void SetAnimationType(WebBrowser browser, uint type)
        {
            browser.Document.InvokeScript("SetAnimationType", new object[] { type });
        }

        internal static uint GetAnimationType(WebBrowser browser)
        {
            // Unboxed through int and then converted, as in GetInfAttribAsUint.
            return (uint)(int)(browser.Document.InvokeScript("GetAnimationType", new object[] { }));
        }

        internal static void SetAnimationDelay(WebBrowser browser, uint delay)
        {
            browser.Document.InvokeScript("SetAnimationDelay", new object[] { delay });
        }

        internal static uint GetAnimationDelay(WebBrowser browser)
        {
            return (uint)(int)(browser.Document.InvokeScript("GetAnimationDelay", new object[] { }));
        }


        internal static void SetAnimationInc(WebBrowser browser, uint inc)
        {
            browser.Document.InvokeScript("SetAnimationInc", new object[] { inc });
        }

        internal static uint GetAnimationInc(WebBrowser browser)
        {
            return (uint)(int)(browser.Document.InvokeScript("GetAnimationInc", new object[] { }));
        }

        internal static void SetAnimationOutlineColorName(WebBrowser browser, string colorName)
        {
            // The color name goes to the script unchanged, and GetAnimationOutlineColorName
            // returns whatever string the script holds.
            browser.Document.InvokeScript("SetAnimationOutlineColor", new object[] { colorName });
        }

        internal static string GetAnimationOutlineColorName(WebBrowser browser)
        {
            return (string)(browser.Document.InvokeScript("GetAnimationOutlineColor", new object[] { }));
        }

        internal static void SetAnimationTopLevelOnly(WebBrowser browser, bool flag)
        {
            browser.Document.InvokeScript("SetAnimationTopLevelOnly", new object[] { flag });
        }

        internal static bool GetAnimationTopLevelOnly(WebBrowser browser)
        {
            return (bool)(browser.Document.InvokeScript("GetAnimationTopLevelOnly", new object[] { }));
        }

        private static  bool IsColorNamesEqual(string colorName1, string colorName2)
        {
            Color color1 = Global.ConvertCssPropertyToColor(colorName1);
            Color color2 = Global.ConvertCssPropertyToColor(colorName2);

            // Two names match when they convert to the same ARGB value, so different spellings of
            // one color compare equal.
            return (color1.ToArgb() == color2.ToArgb());
        }

        internal static object Out(WebBrowser browser, object x)
        {
            return null;
        }
        internal static void Test(WebBrowser browser, object x)
        {
        }
    }
}
