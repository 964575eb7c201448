/*
 * Exposes the project's output settings to a property grid: menu data type and paths, doctype,
 * sitemap, base menu position and size, and names for multiple menus. Most getters read a field of
 * formMain, while MenuWidth and MenuStretchVert read the preview browser through ClientUtil. Each
 * setter stores the current value in lastVal and its name in lastProperty, and enables the undo
 * menu item, before storing the new value. Some setters also update the browser or show a dialog.
 * Nested converters either list drop-down choices or reject bad typed text with an
 * ArgumentException whose message comes from Resources.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rmm.Properties;

namespace Rmm
{
    class OutputSettingsData : Data
    {
        OutputSettingsBody body;

        bool isHor;
        /// <summary>
        /// Root menu node fetched once in the constructor; MenuPosType, MenuStretchVert and
        /// MenuWidth read or write the menu width attribute on it.
        /// </summary>
        object rootNode;
        /// <summary>
        /// Drop-down values for Positioning: the CSS position keywords static, absolute and fixed,
        /// which MenuPosType compares against.
        /// </summary>
        class MenuPosConverter : MyStringConverterValues
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(
                    new string[] { "static", "absolute", "fixed" });
            }
        }

        /// <summary>
        /// Drop-down values for Data Type, taken from Resources; MenuDataType compares the chosen
        /// value with the XML string.
        /// </summary>
        class DataTypeConverter : MyStringConverterValues
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(
                    new string[] { Resources.MENU_DATA_TYPE_JS, Resources.MENU_DATA_TYPE_XML });
            }
        }

        /// <summary>
        /// Drop-down values for Data Path Type; MenuDataType sets the relative one itself when XML
        /// is chosen.
        /// </summary>
        class DataPathTypeConverter : MyStringConverterValues
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(
                    new string[] { Resources.MENU_DATA_PATH_TYPE_ABSOLUTE, Resources.MENU_DATA_PATH_TYPE_RELATIVE });
            }
        }

        /// <summary>
        /// Doctype choices, all taken from Resources: two HTML 4.01 names and three XHTML names.
        /// </summary>
        class DtdConverter : MyStringConverterValues
        {
            public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
            {
                return new System.ComponentModel.TypeConverter.StandardValuesCollection(
                    new string[] { Resources.DTD_NAME_HTML_401_TRANS,
                        Resources.DTD_NAME_HTML_401_STRICT ,
                        Resources.DTD_NAME_XHTML_1_TRANS ,
                        Resources.DTD_NAME_XHTML_1_STRICT ,
                        Resources.DTD_NAME_XHTML_11});
            }
        }

        [DisplayName("Data Type")]
        [Category("Menu Data")]
        [Description("Determines the type of data that the menu uses.")]
        [TypeConverter(typeof(DataTypeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string MenuDataType
        {
            get
            {
                return this.formMain.menuDataType;
            }
            set
            {
                // Reading through the getter before the assignment keeps the old value for undo;
                // the same order holds in every setter below.
                this.lastVal = this.MenuDataType;
                this.lastProperty = "MenuDataType";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuDataType = value;
                // Choosing XML also forces the path type to relative without recording that change
                // for undo; RefreshProperties.All makes the grid re-read it.
                if (value == Resources.MENU_DATA_TYPE_XML)
                {
                    this.formMain.menuDataPathType = Resources.MENU_DATA_PATH_TYPE_RELATIVE;
                }
            }
        }

        [DisplayName("Data Path Type")]
        [Category("Menu Data")]
        [Description("Determines whether to use a relative or absolute data path.")]
        [TypeConverter(typeof(DataPathTypeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string MenuDataPathType
        {
            get
            {
                return this.formMain.menuDataPathType;
            }
            set
            {
                this.lastVal = this.MenuDataPathType;
                this.lastProperty = "MenuDataPathType";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuDataPathType = value;
             }
        }

        /// <summary>
        /// Validates a typed relative path. Empty text is rejected with FIELD_EMPTY, and anything
        /// Global.IsRelativeUrl refuses is rejected with MENU_DATA_RELATIVE_INVALID, so the setter
        /// never sees either.
        /// </summary>
        class MenuDataRelativeConverter : StringConverter
        {
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                string s = (string)value;
                if (s == string.Empty)
                {
                    throw new ArgumentException(Resources.FIELD_EMPTY);
                }
                if (!Global.IsRelativeUrl(s))
                {
                    throw new ArgumentException(Resources.MENU_DATA_RELATIVE_INVALID);
                }

                return base.ConvertFrom(context, culture, s);
            }
        }

        [DisplayName("Relative Data Path")]
        [Category("Menu Data")]
        [Description("Sets the path of the menu data relative to the website.")]
        [TypeConverter(typeof(MenuDataRelativeConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string RelativeDataPath
        {
            get
            {
                return this.formMain.menuDataPathRelative;
            }
            set
            {
                this.lastVal = this.RelativeDataPath;
                this.lastProperty = "RelativeDataPath";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuDataPathRelative = value;
            }
        }

        /// <summary>
        /// Same two checks as the relative converter, but with Global.IsAbsoluteUrl and the
        /// MENU_DATA_ABSOLUTE_INVALID message.
        /// </summary>
        class MenuDataAbsoluteConverter : StringConverter
        {
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                string s = (string)value;
                if (s == string.Empty)
                {
                    throw new ArgumentException(Resources.FIELD_EMPTY);
                }
                if (!Global.IsAbsoluteUrl(s))
                {
                    throw new ArgumentException(Resources.MENU_DATA_ABSOLUTE_INVALID);
                }
                return base.ConvertFrom(context, culture, s);
            }
        }

        [DisplayName("Absolute Data Path")]
        [Category("Menu Data")]
        [Description("Sets the absolute path of the menu data. This is for accessing menu data across domains.")]
        [TypeConverter(typeof(MenuDataAbsoluteConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string AbsoluteDataPath
        {
            get
            {
                return this.formMain.menuDataPathAbsolute;
            }
            set
            {
                this.lastVal = this.AbsoluteDataPath;
                this.lastProperty = "AbsoluteDataPath";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                // Removes one trailing slash: site/data/ is stored as site/data, and a value
                // ending in two slashes keeps one.
                this.formMain.menuDataPathAbsolute = Regex.Replace(value, "/$", string.Empty);
            }
        }

        [DisplayName("Doctype")]
        [Category("Miscellaneous")]
        [Description("Determines the Doctype used by the test page generated by Rounded Menu Maker.")]
        [TypeConverter(typeof(DtdConverter))]
        public string Dtd
        {
            get
            {
                return this.formMain.dtd;
            }
            set
            {
                this.lastVal = this.Dtd;
                this.lastProperty = "Dtd";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.dtd = value;
            }
        }

        [DisplayName("Generate Sitemap")]
        [Category("Search Engine Support")]
        [Description("Determines whether to generate a sitemap.")]
        [RefreshProperties(RefreshProperties.All)]
        public bool CreateSitemap
        {
            get
            {
                return this.formMain.createSitemap;
            }
            set
            {
                this.lastVal = this.CreateSitemap;
                this.lastProperty = "CreateSitemap";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.createSitemap = value;
            }
        }

        [DisplayName("Sitemap Site URL")]
        [Category("Search Engine Support")]
        [Description("URL of website associated with this sitemap.")]
        public string SitemapSite
        {
            get
            {
                return this.formMain.sitemapSite;
            }
            set
            {
                this.lastVal = this.SitemapSite;
                this.lastProperty = "SitemapSite";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.sitemapSite = value;
            }
        }

        [DisplayName("Positioning")]
        [Category("Base Menu")]
        [Description("Determines the CSS positioning type used by the Base Menu.")]
        [TypeConverter(typeof(MenuPosConverter))]
        [RefreshProperties(RefreshProperties.All)]
        public string MenuPosType
        {
            get
            {
                return this.formMain.menuPosType;
            }
            set
            {
                this.lastVal = this.MenuPosType;
                this.lastProperty = "MenuPosType";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuPosType = value;

                // For a vertical menu, static resets the root width attribute to 0 and refreshes
                // the preview, while absolute or fixed turns stretching off and updates the
                // container stretch. A horizontal menu only stores the value.
                if (!ClientUtil.IsHorizontalMenu(this.browser))
                {
                    if (value == "static")
                    {
                        ClientUtil.SetNodeAttrib(browser, rootNode, ClientConsts.IDX_ATR_MENU_WIDTH, 0);
                        ClientUtil.RefreshMenu(browser);
                    }
                    else
                    {
                        ClientUtil.SetMenuStretch(this.formMain.browser, false);
                        ClientUtil.SetVerticalMenuContainerStretch(this.formMain);
                    }
                }
            }
        }

        [DisplayName("Left Position")]
        [Category("Base Menu")]
        [Description("The amount in pixels to offset the menu from the left side of the page.")]
        [TypeConverter(typeof(MyUIntConverter))]
        public uint MenuPosLeft
        {
            get
            {
                return this.formMain.menuPosLeft;
            }
            set
            {
                this.lastVal = this.MenuPosLeft;
                this.lastProperty = "MenuPosLeft";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuPosLeft = value;
                // A nonzero offset opens a modal PropertyNotViewableDialog unless
                // ignoreLeftPosPropSet holds exactly the string true. Zero never opens it, and the
                // value is already stored before the dialog appears.
                if ((value != 0) && (this.formMain.ignoreLeftPosPropSet != "true"))
                {
                   (new PropertyNotViewableDialog("Left Position", this.formMain)).ShowDialog();
                }
            }
        }

        [DisplayName("Top Position")]
        [Category("Base Menu")]
        [Description("The amount in pixels to offset the menu from the top of the page.")]
        [TypeConverter(typeof(MyUIntConverter))]
        public uint MenuPosTop
        {
            get
            {
                return this.formMain.menuPosTop;
            }
            set
            {
                this.lastVal = this.MenuPosTop;
                this.lastProperty = "MenuPosTop";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuPosTop = value;
                // Same rule as MenuPosLeft, using ignoreTopPosPropSet and the Top Position title.
                if ((value != 0) && (this.formMain.ignoreTopPosPropSet != "true"))
                {
                   (new PropertyNotViewableDialog("Top Position", this.formMain)).ShowDialog();
                }
            }
        }

        [DisplayName("Center in Container")]
        [Category("Base Menu")]
        [Description("Centers menu within parent container.")]
        [RefreshProperties(RefreshProperties.All)]
        public bool MenuCenter
        {
            get
            {
                return this.formMain.menuCenter;
            }
            set
            {
                // Turning centering on switches stretching off for a vertical menu that is
                // stretched, keeping the two settings exclusive as MenuStretchVert does from its
                // side. It also shows the dialog unless ignoreCenterPropSet is true. Turning
                // centering off does neither.
                if (value)
                {
                    if (!ClientUtil.IsHorizontalMenu(this.formMain.browser) && ClientUtil.GetMenuStretch(this.formMain.browser))
                    {
                        ClientUtil.SetMenuStretch(this.formMain.browser, false);
                        ClientUtil.SetVerticalMenuContainerStretch(this.formMain);
                    }

                    if (this.formMain.ignoreCenterPropSet != "true")
                    {
                       (new PropertyNotViewableDialog("Center", this.formMain)).ShowDialog();
                    }
                }
                // Recorded after the stretch change, so lastVal holds only the previous centering
                // flag.
                this.lastVal = this.MenuCenter;
                this.lastProperty = "MenuCenter";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuCenter = value;
            }
        }

        [DisplayName("Stretch to Container")]
        [Category("Base Menu")]
        [Description("Determines whether the menu uses a default size or stretches to the width of its parent container.")]
        [RefreshProperties(RefreshProperties.All)]
        public bool MenuStretchVert
        {
            get
            {
                // Read from the preview browser rather than from formMain, so it always reflects
                // the menu's current state.
                return ClientUtil.GetMenuStretch(this.browser);
            }
            set
            {
                // Turning stretch on first sets MenuCenter to false through its setter, which
                // records its own lastVal and lastProperty. The lines below then overwrite both,
                // so the recorded entry belongs to MenuStretchVert. The root width attribute is
                // also zeroed and the menu refreshed.
                if (value)
                {
                    this.MenuCenter = false;
                    ClientUtil.SetNodeAttrib(browser, rootNode, ClientConsts.IDX_ATR_MENU_WIDTH, 0);
                    ClientUtil.RefreshMenu(browser);
                }
                // Still reads the old stretch flag, because SetMenuStretch runs only after this
                // line.
                this.lastVal = this.MenuStretchVert;
                this.lastProperty = "MenuStretchVert";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                ClientUtil.SetMenuStretch(this.browser, value);
                // Container stretch is recomputed in both directions once the flag has changed.
                ClientUtil.SetVerticalMenuContainerStretch(this.formMain);
            }
        }

        [DisplayName("Container Width")]
        [Category("Base Menu")]
        [Description("Sets menu parent container width in pixels. Menu will stretch to this width if it is smaller than the parent container.")]
        [TypeConverter(typeof(MyUIntConverter))]
        public uint MenuContainerWidth
        {
            get
            {
                return this.formMain.menuContWidth;
            }
            set
            {
                this.lastVal = this.MenuContainerWidth;
                this.lastProperty = "MenuContainerWidth";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.menuContWidth = value;
                // Applied to the preview as a CSS length, so 300 becomes 300px.
                ClientUtil.SetMenuContainerWidthStyle(this.browser, this.formMain.menuContWidth + "px");
            }
        }

        [DisplayName("Minimum Width")]
        [Category("Base Menu")]
        [Description("The minimum width of the menu in pixels.")]
        [TypeConverter(typeof(MyUIntConverter))]
        public uint MenuWidth
        {
            get
            {
                // Stored only as the root node's width attribute in the browser; nothing in
                // formMain holds it.
                return ClientUtil.GetNodeAttribAsUint(this.browser, rootNode, ClientConsts.IDX_ATR_MENU_WIDTH);
            }
            set
            {
                this.lastVal = this.MenuWidth;
                this.lastProperty = "MenuWidth";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                ClientUtil.SetNodeAttrib(this.browser, rootNode, ClientConsts.IDX_ATR_MENU_WIDTH, value);
                // The refresh makes the preview redraw with the new minimum width.
                ClientUtil.RefreshMenu(this.browser);
            }
        }

        [DisplayName("CSS Class Prefix")]
        [Category("Multiple Menu Support")]
        [Description("For use when there is more than one menu using different CSS stylesheets. Example: my-unique-menu-")]
        [TypeConverter(typeof(MyClassPrefixConverter))]
        public string ClassPrefix
        {
            get
            {
                return this.formMain.classPrefix;
            }
            set
            {
                this.lastVal = this.ClassPrefix;
                this.lastProperty = "ClassPrefix";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.classPrefix = value;
            }
        }

        [DisplayName("JavaScript Data Name")]
        [Category("Multiple Menu Support")]
        [Description("For use when there is more than one menu using different JavaScript data files. Example: _my_unique_data")]
        [TypeConverter(typeof(MyJsDataNameConverter))]
        public string JsDataName
        {
            get
            {
                return this.formMain.projJsDataName;
            }
            set
            {
                this.lastVal = this.JsDataName;
                this.lastProperty = "JsDataName";
                this.formMain.undoToolStripMenuItem.Enabled = true;
                this.formMain.projJsDataName = value;
            }
        }

        /// <summary>
        /// Empty text is allowed. Otherwise the prefix must start with a letter and continue with
        /// letters, digits or hyphens, so my-menu- passes while 1menu and my_menu fail with
        /// BAD_CLASS_PREFIX.
        /// </summary>
        class MyClassPrefixConverter : StringConverter
        {
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                string v = (string)value;

                if (v != string.Empty)
                {
                    if (!Regex.IsMatch(v, @"^[a-zA-Z][a-zA-Z\d-]*$"))
                    {
                        throw new ArgumentException(Resources.BAD_CLASS_PREFIX);
                    }
                }
                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// Empty names are rejected with MISSING_JS_DATA_NAME before Global.IsValidDataName is
        /// consulted, so each failure gets its own message.
        /// </summary>
        class MyJsDataNameConverter : StringConverter
        {
            public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
            {
                string v = (string)value;

                if (v == string.Empty)
                {
                    throw new ArgumentException(Resources.MISSING_JS_DATA_NAME);
                }

                if (!Global.IsValidDataName(v))
                {
                    throw new ArgumentException(Resources.BAD_JS_DATA_NAME);
                }

                return base.ConvertFrom(context, culture, value);
            }
        }

        /// <summary>
        /// Reads the horizontal flag and the root node from the browser once, here. rootNode then
        /// stays fixed for this object's life, and every later width change goes to that node.
        /// </summary>
        internal OutputSettingsData(WebBrowser browser, FormMain formMain, OutputSettingsBody body)
        {
            this.browser = browser;
            this.formMain = formMain;
            this.body = body;
            this.isHor = ClientUtil.IsHorizontalMenu(this.browser);
            this.rootNode = ClientUtil.GetRootNode(this.browser);
        }
    }
}
