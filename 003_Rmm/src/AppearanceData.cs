/*
 * Maps the rows of the appearance grids onto the preview page held in browser: CSS values are read
 * through ClientUtil.GetCurrentStyle and written into the menu or scroller style sheet, while
 * menu-wide settings go to the page's inf attributes through SetInf. Setters call Record with the
 * value their getter returns before writing, so AppearanceBody holds one previous value for Undo.
 * Selectors are built from a prefix chosen in the constructor by the grid's type, so one class
 * serves both the base and the submenu levels, while the scroller selectors are constant. Settings
 * that shape the drawn corners go through ResetCorners, which redraws the corner images before the
 * menu is refreshed, and settings that decide which rows the tabs show end with grid.Refresh.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// Data that the appearance grids edit. Each of the nine grids gets its own instance; the grid
	/// decides whether the base menu or the submenu classes are edited. The values live in the
	/// preview page: CSS values of the menu and scroller style sheets, and menu-wide attributes.
	/// </summary>
	class AppearanceData : Data
	{
		#region Constants

		/// <summary>
		/// The CAT_ strings are the group headings of the rows and appear only in the Category
		/// attributes, so renaming one moves its rows under the new heading in every appearance
		/// grid.
		/// </summary>
		private const string CAT_MENU = "Menu";
		private const string CAT_SHAPE = "Menu Shape";
		private const string CAT_SHADOW = "Menu Shadow";
		private const string CAT_OFFSET = "Menu Offsets";
		private const string CAT_COL = "Column";
		private const string CAT_ELEM = "Element";
		private const string CAT_ELEM_OVER = "Element Rollover";
		private const string CAT_ELEM_DISABLED = "Element Disabled";
		private const string CAT_ICON_ARROW = "Icon and Arrow";
		private const string CAT_SEP = "Separator";
		private const string CAT_TAB = "Tab";
		private const string CAT_TITLE = "Title";
		private const string CAT_SCROLL_UP = "Scroll Up Button";
		private const string CAT_SCROLL_DOWN = "Scroll Down Button";

		/// <summary>
		/// The scroller selectors are constant strings, not built through Sel, so every grid that
		/// shows a scroller row edits the same classes whatever its prefix; their ".m-scroller"
		/// start is also what makes SetCss write them into the scroller style sheet.
		/// </summary>
		private const string SEL_SCROLL_UP = ".m-scroller-up";
		private const string SEL_SCROLL_DOWN = ".m-scroller-down";

		#endregion

		#region Fields

		/// <summary>
		/// Selectors that the appearance tabs read to decide which rows to show. They are built
		/// for the grid's menu level, e.g. ".rm-base-elem-over" or ".rm-sub-elem-over".
		/// </summary>
		internal readonly string SEL_MENU;
		/// <summary>
		/// Like the prefix, these selectors are set when the constructor runs; formMain's prefix
		/// string is copied then, so a later change to formMain.basePrefix or subPrefix is not seen
		/// by this object. Selectors built with Sel inside the property bodies use the same stored
		/// prefix, so both kinds agree.
		/// </summary>
		internal readonly string SEL_ELEM;
		internal readonly string SEL_ELEM_OVER;
		internal readonly string SEL_SEP_INNER;
		internal readonly string SEL_TITLE_ELEM;

		/// <summary>
		/// Owner body, which holds the undo record, and the grid that shows this object.
		/// </summary>
		private AppearanceBody body;
		/// <summary>
		/// grid is kept for the Refresh calls that rebuild the rows after a change to a style that
		/// decides which rows are shown, and is handed to Record so the undo record names this
		/// grid.
		/// </summary>
		private MyPropertyGrid grid;

		/// <summary>
		/// Class name prefix of the edited menu level, FormMain.basePrefix or subPrefix.
		/// </summary>
		private string prefix;

		#endregion

		#region Constructor

		/// <summary>
		/// The base grids edit the base menu classes; the submenu and scroller grids edit the
		/// submenu classes. The state (fixed, normal, over, disabled) needs no selector of its own,
		/// because each property name says which state it edits.
		/// </summary>
		internal AppearanceData(FormMain formMain, AppearanceBody body, MyPropertyGrid grid) : base(formMain)
		{
			this.body = body;
			this.grid = grid;
			// Only the three base grid types tested here get basePrefix; any other grid, the
			// submenu and scroller grids among them, gets subPrefix. A new grid type that should
			// edit the base menu must be added to this test, or its rows will change the submenu
			// classes.
			prefix = (grid is AppearancePropGridBaseFixed || grid is AppearancePropGridBaseNormal || grid is AppearancePropGridBaseOver) ? formMain.basePrefix : formMain.subPrefix;
			// prefix has to be assigned before these calls because Sel reads it; with a prefix of
			// "p-", for instance, SEL_ELEM_OVER becomes ".p-elem-over" and SEL_TITLE_ELEM becomes
			// ".p-title".
			SEL_MENU = Sel("menu");
			SEL_ELEM = Sel("elem");
			SEL_ELEM_OVER = Sel("elem-over");
			SEL_SEP_INNER = Sel("sep-inner");
			SEL_TITLE_ELEM = Sel("title");
		}

		#endregion

		#region Exposed Properties

		#region Menu

		/// <summary>
		/// The getter shows padding-top only, while the setter writes the padding shorthand, so all
		/// four sides get the new value. With top 2px and the other sides 6px the row shows 2,
		/// Record keeps 2, and setting 4 makes every side 4px.
		/// </summary>
		[Category(CAT_MENU), DisplayName("Padding"), Description("The space, in pixels, between the menu border and its elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuPaddingAll
		{
			get { return GetPx(SEL_MENU, "padding-top"); }
			set { Record("MenuPaddingAll", MenuPaddingAll); SetPx(SEL_MENU, "padding", value); }
		}

		[Category(CAT_MENU), DisplayName("Background Image"), Description("The background image of the menu.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo MenuBackgroundUrl
		{
			get { return GetImage(SEL_MENU); }
			// GetImage builds a new ImagesInfo on every read, so the getter never gives null. A
			// null value from the editor returns before Record, so neither the style nor the undo
			// record changes; the other image setters below use the same guard.
			set { if (value == null) return; Record("MenuBackgroundUrl", MenuBackgroundUrl); SetImage(SEL_MENU, value); }
		}

		[Category(CAT_MENU), DisplayName("Image Repeat"), Description("How the background image of the menu is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string MenuImageRepeat
		{
			// The repeat value is written as the text the row holds; RepeatConverter offers the
			// four CSS keywords, and the setter passes the chosen string on to SetCss as it is.
			get { return GetCss(SEL_MENU, "background-repeat"); }
			set { Record("MenuImageRepeat", MenuImageRepeat); SetCss(SEL_MENU, "background-repeat", value); }
		}

		[Category(CAT_MENU), DisplayName("Image Position X"), Description("The horizontal position of the background image of the menu.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string MenuImageImagePositionX
		{
			// The two position axes are separate CSS properties, so X and Y are read and written
			// one at a time and changing one leaves the other as it is.
			get { return GetCss(SEL_MENU, "background-position-x"); }
			set { Record("MenuImageImagePositionX", MenuImageImagePositionX); SetCss(SEL_MENU, "background-position-x", value); }
		}

		[Category(CAT_MENU), DisplayName("Image Position Y"), Description("The vertical position of the background image of the menu.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string MenuImageImagePositionY
		{
			get { return GetCss(SEL_MENU, "background-position-y"); }
			set { Record("MenuImageImagePositionY", MenuImageImagePositionY); SetCss(SEL_MENU, "background-position-y", value); }
		}

		[Category(CAT_MENU), DisplayName("Border Color"), Description("The color of all four borders of the menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuBorderColorAll
		{
			// The All row reads border-top-color, but the setter writes the border-color
			// shorthand. Before a change the row shows only the top colour; after it all four
			// sides match, and Record keeps the old top colour.
			get { return GetColor(SEL_MENU, "border-top-color"); }
			set { Record("MenuBorderColorAll", MenuBorderColorAll); SetColor(SEL_MENU, "border-color", value); }
		}

		[Category(CAT_MENU), DisplayName("Border Color Top"), Description("The color of the top border of the menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuBorderColorTop
		{
			// Top shares its getter with MenuBorderColorAll, so both rows show the same colour;
			// setting Top changes one side only, and the All row then shows that new top colour
			// too.
			get { return GetColor(SEL_MENU, "border-top-color"); }
			set { Record("MenuBorderColorTop", MenuBorderColorTop); SetColor(SEL_MENU, "border-top-color", value); }
		}

		[Category(CAT_MENU), DisplayName("Border Color Right"), Description("The color of the right border of the menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuBorderColorRight
		{
			get { return GetColor(SEL_MENU, "border-right-color"); }
			set { Record("MenuBorderColorRight", MenuBorderColorRight); SetColor(SEL_MENU, "border-right-color", value); }
		}

		[Category(CAT_MENU), DisplayName("Border Color Bottom"), Description("The color of the bottom border of the menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuBorderColorBottom
		{
			get { return GetColor(SEL_MENU, "border-bottom-color"); }
			set { Record("MenuBorderColorBottom", MenuBorderColorBottom); SetColor(SEL_MENU, "border-bottom-color", value); }
		}

		[Category(CAT_MENU), DisplayName("Border Color Left"), Description("The color of the left border of the menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuBorderColorLeft
		{
			get { return GetColor(SEL_MENU, "border-left-color"); }
			set { Record("MenuBorderColorLeft", MenuBorderColorLeft); SetColor(SEL_MENU, "border-left-color", value); }
		}

		#endregion

		#region Base Menu

		[Category(CAT_MENU), DisplayName("Hide Base Menu"), Description("Determines whether the Base Menu is hidden, so that only its Sub Menus are used.")]
		public bool BaseMenuHide
		{
			// Menu-wide settings are kept in inf attributes of the page, read by index through
			// ClientUtil and written through SetInf, which decides from the index whether the
			// corner images must be redrawn.
			get { return ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_HIDE); }
			set { Record("BaseMenuHide", BaseMenuHide); SetInf(ClientConsts.IDX_INF_ATR_BASE_MENU_HIDE, value); }
		}

		[Category(CAT_SHAPE), DisplayName("Corner Radius"), Description("The radius, in pixels, of the rounded corners of the Base Menu.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint BaseMenuRadius
		{
			// Being a uint, the radius cannot be negative when it reaches SetInf, which takes it
			// as a boxed object.
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_RADIUS); }
			set { Record("BaseMenuRadius", BaseMenuRadius); SetInf(ClientConsts.IDX_INF_ATR_BASE_MENU_RADIUS, value); }
		}

		[Category(CAT_SHAPE), DisplayName("Rectangular"), Description("Determines whether the Base Menu is drawn with square corners instead of rounded ones.")]
		public bool BaseMenuRectangular
		{
			get { return formMain.rectangularBaseMenu; }
			// The rectangular flag is a formMain field, not an inf attribute, so SetInf is not
			// involved and ResetCorners is called directly to redraw the corners with the new flag
			// and refresh the menu.
			set { Record("BaseMenuRectangular", BaseMenuRectangular); formMain.rectangularBaseMenu = value; ResetCorners(); }
		}

		[Category(CAT_SHAPE), DisplayName("Background Color"), Description("The background color of the Base Menu.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color BaseMenuBackgroundColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_BACKGROUND_COLOR); }
			// The setter converts the Color to CSS text with Global.ConvertColorToCssProperty
			// before SetInf, and the getter reads the stored attribute back as a Color through
			// GetInfAttribAsColor.
			set { Record("BaseMenuBackgroundColor", BaseMenuBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_MENU_BACKGROUND_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_SHAPE), DisplayName("Border Color"), Description("The border color of the Base Menu.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color BaseMenuBorderColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_MENU_BORDER_COLOR); }
			set { Record("BaseMenuBorderColor", BaseMenuBorderColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_MENU_BORDER_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_OFFSET), DisplayName("Base Menu Horizontal"), Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int BaseMenuOffX
		{
			get { return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_X); }
			// The horizontal base offset goes through SetInf like most inf attributes; unlike the
			// vertical one below, it does not touch the preview's body.
			set { Record("BaseMenuOffX", BaseMenuOffX); SetInf(ClientConsts.IDX_INF_ATR_BASE_OFFSET_X, value); }
		}

		/// <summary>
		/// The vertical base offset may shift the preview's body, as MenuSettingsData.BaseOffY does.
		/// </summary>
		[Category(CAT_OFFSET), DisplayName("Base Menu Vertical"), Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int BaseMenuOffY
		{
			get { return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y); }
			set
			{
				Record("BaseMenuOffY", BaseMenuOffY);
				// This setter bypasses SetInf and calls SetInfAttribAndRefreshMenu without its
				// last argument. The body is offset after the menu has been refreshed with the new
				// value, and OpenFirstMenu runs last so it acts on the page as both steps left it.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y, value);
				ClientUtil.MaybeOffsetBrowserBody(browser);
				ClientUtil.OpenFirstMenu(browser);
			}
		}

		#endregion

		#region Sub Menu

		[Category(CAT_SHADOW), DisplayName("Shadow Color"), Description("The color of the Sub Menu shadow.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color SubMenuShadowBackgroundColor
		{
			// Both shadow colours are menu-wide inf attributes stored as CSS text, like the Base
			// Menu colours above.
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_SHADOW_BACKGROUND_COLOR); }
			set { Record("SubMenuShadowBackgroundColor", SubMenuShadowBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_SHADOW_BACKGROUND_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_SHADOW), DisplayName("Shadow Border Color"), Description("The border color of the Sub Menu shadow.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SubMenuShadowBorderColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_SHADOW_BORDER_COLOR); }
			set { Record("SubMenuShadowBorderColor", SubMenuShadowBorderColor); SetInf(ClientConsts.IDX_INF_ATR_SHADOW_BORDER_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_SHADOW), DisplayName("Shadow Offset"), Description("The distance, in pixels, of the shadow from the Sub Menu. 0 turns the shadow off.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SubMenuShadowOffset
		{
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_SHADOW_OFFSET); }
			set
			{
				// An offset of 0 short-circuits the test, so turning the shadow off never prompts
				// and never changes the animation. For any other value ConfirmAnimationOff may
				// warn and turns an animated menu's animation off; if the user cancels, the setter
				// returns before Record, so nothing changes.
				if (value != 0 && !ConfirmAnimationOff(ref formMain.ignoreShadowSetWarn, Properties.Resources.WARN_SHADOW_SET))
				{
					return;
				}
				// Record keeps only the old offset; an animation turned off just above is not part
				// of the undo record.
				Record("SubMenuShadowOffset", SubMenuShadowOffset);
				SetInf(ClientConsts.IDX_INF_ATR_SHADOW_OFFSET, value);
				// The shadow colour rows are read-only while the offset is 0.
				grid.Refresh();
			}
		}

		[Category(CAT_SHAPE), DisplayName("Background Color"), Description("The background color of the Sub Menus.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color SubMenuBackgroundColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BACKGROUND_COLOR); }
			set { Record("SubMenuBackgroundColor", SubMenuBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_SUB_MENU_BACKGROUND_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_SHAPE), DisplayName("Border Color"), Description("The border color of the Sub Menus.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SubMenuBorderColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_BORDER_COLOR); }
			set { Record("SubMenuBorderColor", SubMenuBorderColor); SetInf(ClientConsts.IDX_INF_ATR_SUB_MENU_BORDER_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_SHAPE), DisplayName("Corner Radius"), Description("The radius, in pixels, of the rounded corners of the Sub Menus.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SubMenuRadius
		{
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_SUB_MENU_RADIUS); }
			set { Record("SubMenuRadius", SubMenuRadius); SetInf(ClientConsts.IDX_INF_ATR_SUB_MENU_RADIUS, value); }
		}

		[Category(CAT_SHAPE), DisplayName("Rectangular"), Description("Determines whether the Sub Menus are drawn with square corners instead of rounded ones.")]
		public bool SubMenuRectangular
		{
			get { return formMain.rectangularSubMenu; }
			set { Record("SubMenuRectangular", SubMenuRectangular); formMain.rectangularSubMenu = value; ResetCorners(); }
		}

		[Category(CAT_SHAPE), DisplayName("Opacity"), Description("The see-through effect of the Sub Menus, in percent. 0 turns the effect off.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SubMenuOpacity
		{
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_OPACITY); }
			set
			{
				// The same gate as the shadow offset: 0 never prompts, any other value may warn
				// and turns the animation off, and Cancel leaves everything as it was. Unlike the
				// shadow offset, no grid refresh follows.
				if (value != 0 && !ConfirmAnimationOff(ref formMain.ignoreOpacitySetWarn, Properties.Resources.WARN_OPACITY_SET))
				{
					return;
				}
				Record("SubMenuOpacity", SubMenuOpacity);
				// IDX_INF_ATR_OPACITY is the lower end of the index span that SetInf sends through
				// ResetCorners, so an opacity change also redraws the corner images.
				SetInf(ClientConsts.IDX_INF_ATR_OPACITY, value);
			}
		}

		[Category(CAT_OFFSET), DisplayName("Sub Menu Horizontal"), Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int SubMenuOffX
		{
			get { return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_X); }
			// The submenu offsets go through SetInf and, unlike BaseMenuOffY, do not offset the
			// preview's body.
			set { Record("SubMenuOffX", SubMenuOffX); SetInf(ClientConsts.IDX_INF_ATR_SUB_OFFSET_X, value); }
		}

		[Category(CAT_OFFSET), DisplayName("Sub Menu Vertical"), Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int SubMenuOffY
		{
			get { return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y); }
			set { Record("SubMenuOffY", SubMenuOffY); SetInf(ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y, value); }
		}

		#endregion

		#region Column

		[Category(CAT_COL), DisplayName("Width"), Description("The width, in pixels, of a menu column.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint ColWidth
		{
			// Sel("col") is built on each read and write rather than kept in a field like
			// SEL_ELEM; it uses the same stored prefix, e.g. ".p-col" for a prefix of "p-".
			get { return GetPx(Sel("col"), "width"); }
			set { Record("ColWidth", ColWidth); SetPx(Sel("col"), "width", value); }
		}

		[Category(CAT_COL), DisplayName("Background Color"), Description("The background color of a menu column.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ColBackgroundColor
		{
			get { return GetColor(Sel("col"), "background-color"); }
			// The column colour is a CSS value of the column class, written as CSS text by
			// SetColor; it is not an inf attribute like the Base Menu colours, so no corner images
			// are redrawn.
			set { Record("ColBackgroundColor", ColBackgroundColor); SetColor(Sel("col"), "background-color", value); }
		}

		[Category(CAT_COL), DisplayName("Background Image"), Description("The background image of a menu column.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ColBackgroundUrl
		{
			get { return GetImage(Sel("col")); }
			set { if (value == null) return; Record("ColBackgroundUrl", ColBackgroundUrl); SetImage(Sel("col"), value); }
		}

		#endregion

		#region Element

		[Category(CAT_ELEM), DisplayName("Font Family"), Description("The font family of the elements, e.g. Arial, Helvetica, sans-serif.")]
		public string MenuElemFontFamily
		{
			get { return GetCss(SEL_ELEM, "font-family"); }
			// Font family has no converter or list: the typed text, e.g. "Arial, Helvetica,
			// sans-serif", is written to font-family as it is, and the getter shows what
			// GetCurrentStyle returns.
			set { Record("MenuElemFontFamily", MenuElemFontFamily); SetCss(SEL_ELEM, "font-family", value); }
		}

		[Category(CAT_ELEM), DisplayName("Font Size"), Description("The font size, in pixels, of the elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemFontSize
		{
			// The size is the leading integer of the style value: "13.5px" shows as 13, and "1em"
			// shows as 1. Writing always appends "px", so setting that row back to 1 gives "1px".
			get { return GetPx(SEL_ELEM, "font-size"); }
			set { Record("MenuElemFontSize", MenuElemFontSize); SetPx(SEL_ELEM, "font-size", value); }
		}

		[Category(CAT_ELEM), DisplayName("Bold"), Description("Determines whether the text of the elements is bold.")]
		public bool MenuElemBold
		{
			// IsBold treats "bold" or a numeric weight of 700 or more as bold, but the setter
			// writes only "bold" or "normal"; a weight of 600 shows false, and setting false then
			// writes "normal".
			get { return IsBold(SEL_ELEM); }
			set { Record("MenuElemBold", MenuElemBold); SetCss(SEL_ELEM, "font-weight", value ? "bold" : "normal"); }
		}

		[Category(CAT_ELEM), DisplayName("Italic"), Description("Determines whether the text of the elements is italic.")]
		public bool MenuElemItalic
		{
			// Italic is an exact string test: only "italic" reads as true, so "oblique" shows
			// false; setting false writes "normal".
			get { return GetCss(SEL_ELEM, "font-style") == "italic"; }
			set { Record("MenuElemItalic", MenuElemItalic); SetCss(SEL_ELEM, "font-style", value ? "italic" : "normal"); }
		}

		[Category(CAT_ELEM), DisplayName("Capitals"), Description("Determines whether the text of the elements is shown in capital letters.")]
		public bool MenuElemCaps
		{
			// Only "uppercase" reads as true; "capitalize" or "lowercase" show false, and setting
			// false writes "none", which clears them.
			get { return GetCss(SEL_ELEM, "text-transform") == "uppercase"; }
			set { Record("MenuElemCaps", MenuElemCaps); SetCss(SEL_ELEM, "text-transform", value ? "uppercase" : "none"); }
		}

		[Category(CAT_ELEM), DisplayName("Underline"), Description("Determines whether the text of the elements is underlined.")]
		public bool MenuElemUnderline
		{
			// text-decoration must equal "underline" exactly; a value with more than one keyword,
			// e.g. "underline overline", reads as false.
			get { return GetCss(SEL_ELEM, "text-decoration") == "underline"; }
			set { Record("MenuElemUnderline", MenuElemUnderline); SetCss(SEL_ELEM, "text-decoration", value ? "underline" : "none"); }
		}

		[Category(CAT_ELEM), DisplayName("Text Align"), Description("The alignment of the element labels.")]
		[TypeConverter(typeof(TextAlignConverter))]
		public string MenuElemTextAlign
		{
			// The alignment text is written unchanged; TextAlignConverter offers left, center and
			// right.
			get { return GetCss(SEL_ELEM, "text-align"); }
			set { Record("MenuElemTextAlign", MenuElemTextAlign); SetCss(SEL_ELEM, "text-align", value); }
		}

		[Category(CAT_ELEM), DisplayName("Text Color"), Description("The text color of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemTextColor
		{
			// SetColor turns the chosen Color into CSS text, and GetColor reads the style back
			// through Global.ConvertCssPropertyToColor.
			get { return GetColor(SEL_ELEM, "color"); }
			set { Record("MenuElemTextColor", MenuElemTextColor); SetColor(SEL_ELEM, "color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Background Color"), Description("The background color of the elements.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color MenuElemBackgroundColor
		{
			get { return GetColor(SEL_ELEM, "background-color"); }
			set { Record("MenuElemBackgroundColor", MenuElemBackgroundColor); SetColor(SEL_ELEM, "background-color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Label Padding Width"), Description("The space, in pixels, on the left and right of an element's label.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemPaddingWidth
		{
			// The getter shows padding-left only, but the setter writes left and right as two
			// SetCss calls. With left 4px and right 10px the row shows 4 and Record keeps 4;
			// setting 6 makes both sides 6px.
			get { return GetPx(Sel("label"), "padding-left"); }
			set { Record("MenuElemPaddingWidth", MenuElemPaddingWidth); SetPx(Sel("label"), "padding-left", value); SetPx(Sel("label"), "padding-right", value); }
		}

		[Category(CAT_ELEM), DisplayName("Label Padding Height"), Description("The space, in pixels, above and below an element's label.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuLabelPaddingHeight
		{
			// Height works the same way on padding-top and padding-bottom, with the top value
			// shown and recorded.
			get { return GetPx(Sel("label"), "padding-top"); }
			set { Record("MenuLabelPaddingHeight", MenuLabelPaddingHeight); SetPx(Sel("label"), "padding-top", value); SetPx(Sel("label"), "padding-bottom", value); }
		}

		[Category(CAT_ELEM), DisplayName("Background Image"), Description("The background image of the elements.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo MenuElemBackgroundUrl
		{
			get { return GetImage(SEL_ELEM); }
			set { if (value == null) return; Record("MenuElemBackgroundUrl", MenuElemBackgroundUrl); SetImage(SEL_ELEM, value); }
		}

		[Category(CAT_ELEM), DisplayName("Image Repeat"), Description("How the background image of the elements is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string MenuElemImageRepeat
		{
			// These background rows act on the element class only; the rollover, icon and arrow
			// cells have background rows of their own below.
			get { return GetCss(SEL_ELEM, "background-repeat"); }
			set { Record("MenuElemImageRepeat", MenuElemImageRepeat); SetCss(SEL_ELEM, "background-repeat", value); }
		}

		[Category(CAT_ELEM), DisplayName("Image Position X"), Description("The horizontal position of the background image of the elements.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string MenuElemImagePositionX
		{
			get { return GetCss(SEL_ELEM, "background-position-x"); }
			set { Record("MenuElemImagePositionX", MenuElemImagePositionX); SetCss(SEL_ELEM, "background-position-x", value); }
		}

		[Category(CAT_ELEM), DisplayName("Image Position Y"), Description("The vertical position of the background image of the elements.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string MenuElemImagePositionY
		{
			get { return GetCss(SEL_ELEM, "background-position-y"); }
			set { Record("MenuElemImagePositionY", MenuElemImagePositionY); SetCss(SEL_ELEM, "background-position-y", value); }
		}

		[Category(CAT_ELEM), DisplayName("Border Color"), Description("The color of all four borders of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemBorderColorAll
		{
			get { return GetColor(SEL_ELEM, "border-top-color"); }
			// As with the menu, All reads the top colour and writes the border-color shorthand to
			// all four element borders.
			set { Record("MenuElemBorderColorAll", MenuElemBorderColorAll); SetColor(SEL_ELEM, "border-color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Border Color Top"), Description("The color of the top border of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemBorderColorTop
		{
			get { return GetColor(SEL_ELEM, "border-top-color"); }
			set { Record("MenuElemBorderColorTop", MenuElemBorderColorTop); SetColor(SEL_ELEM, "border-top-color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Border Color Right"), Description("The color of the right border of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemBorderColorRight
		{
			get { return GetColor(SEL_ELEM, "border-right-color"); }
			set { Record("MenuElemBorderColorRight", MenuElemBorderColorRight); SetColor(SEL_ELEM, "border-right-color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Border Color Bottom"), Description("The color of the bottom border of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemBorderColorBottom
		{
			get { return GetColor(SEL_ELEM, "border-bottom-color"); }
			set { Record("MenuElemBorderColorBottom", MenuElemBorderColorBottom); SetColor(SEL_ELEM, "border-bottom-color", value); }
		}

		[Category(CAT_ELEM), DisplayName("Border Color Left"), Description("The color of the left border of the elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemBorderColorLeft
		{
			get { return GetColor(SEL_ELEM, "border-left-color"); }
			set { Record("MenuElemBorderColorLeft", MenuElemBorderColorLeft); SetColor(SEL_ELEM, "border-left-color", value); }
		}

		#endregion

		#region Icon and Arrow

		[Category(CAT_ICON_ARROW), DisplayName("Icon Padding Left"), Description("The space, in pixels, on the left of an element's icon.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemIconPaddingLeft
		{
			// Icon and arrow cells have their own classes, Sel("icon") and Sel("arrow"), so their
			// padding is separate from the label padding rows above.
			get { return GetPx(Sel("icon"), "padding-left"); }
			set { Record("MenuElemIconPaddingLeft", MenuElemIconPaddingLeft); SetPx(Sel("icon"), "padding-left", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Padding Right"), Description("The space, in pixels, on the right of an element's icon.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemIconPaddingRight
		{
			get { return GetPx(Sel("icon"), "padding-right"); }
			set { Record("MenuElemIconPaddingRight", MenuElemIconPaddingRight); SetPx(Sel("icon"), "padding-right", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Padding Left"), Description("The space, in pixels, on the left of an element's arrow.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemArrowPaddingLeft
		{
			get { return GetPx(Sel("arrow"), "padding-left"); }
			set { Record("MenuElemArrowPaddingLeft", MenuElemArrowPaddingLeft); SetPx(Sel("arrow"), "padding-left", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Padding Right"), Description("The space, in pixels, on the right of an element's arrow.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint MenuElemArrowPaddingRight
		{
			get { return GetPx(Sel("arrow"), "padding-right"); }
			set { Record("MenuElemArrowPaddingRight", MenuElemArrowPaddingRight); SetPx(Sel("arrow"), "padding-right", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Bar Background Color"), Description("The background color of the icon cells of the elements.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color IconBarBackgroundColor
		{
			// The icon bar rows are the background of the icon cells: they edit the same
			// Sel("icon") class as the icon padding.
			get { return GetColor(Sel("icon"), "background-color"); }
			set { Record("IconBarBackgroundColor", IconBarBackgroundColor); SetColor(Sel("icon"), "background-color", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Bar Background Image"), Description("The background image of the icon cells of the elements.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo IconBarBackgroundUrl
		{
			get { return GetImage(Sel("icon")); }
			set { if (value == null) return; Record("IconBarBackgroundUrl", IconBarBackgroundUrl); SetImage(Sel("icon"), value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Bar Image Repeat"), Description("How the background image of the icon cells of the elements is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string IconBarImageRepeat
		{
			get { return GetCss(Sel("icon"), "background-repeat"); }
			set { Record("IconBarImageRepeat", IconBarImageRepeat); SetCss(Sel("icon"), "background-repeat", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Bar Image Position X"), Description("The horizontal position of the background image of the icon cells of the elements.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string IconBarImagePositionX
		{
			get { return GetCss(Sel("icon"), "background-position-x"); }
			set { Record("IconBarImagePositionX", IconBarImagePositionX); SetCss(Sel("icon"), "background-position-x", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Icon Bar Image Position Y"), Description("The vertical position of the background image of the icon cells of the elements.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string IconBarImagePositionY
		{
			get { return GetCss(Sel("icon"), "background-position-y"); }
			set { Record("IconBarImagePositionY", IconBarImagePositionY); SetCss(Sel("icon"), "background-position-y", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Background Color"), Description("The background color of the arrow cells of the elements.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color MenuElemArrowBackgroundColor
		{
			// The arrow cell background is separate from the element background and from the
			// rollover arrow cell below.
			get { return GetColor(Sel("arrow"), "background-color"); }
			set { Record("MenuElemArrowBackgroundColor", MenuElemArrowBackgroundColor); SetColor(Sel("arrow"), "background-color", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Background Image"), Description("The background image of the arrow cells of the elements.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo MenuElemArrowBackgroundUrl
		{
			get { return GetImage(Sel("arrow")); }
			set { if (value == null) return; Record("MenuElemArrowBackgroundUrl", MenuElemArrowBackgroundUrl); SetImage(Sel("arrow"), value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Image Repeat"), Description("How the background image of the arrow cells of the elements is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string MenuElemArrowImageRepeat
		{
			get { return GetCss(Sel("arrow"), "background-repeat"); }
			set { Record("MenuElemArrowImageRepeat", MenuElemArrowImageRepeat); SetCss(Sel("arrow"), "background-repeat", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Image Position X"), Description("The horizontal position of the background image of the arrow cells of the elements.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string MenuElemArrowImagePositionX
		{
			get { return GetCss(Sel("arrow"), "background-position-x"); }
			set { Record("MenuElemArrowImagePositionX", MenuElemArrowImagePositionX); SetCss(Sel("arrow"), "background-position-x", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Image Position Y"), Description("The vertical position of the background image of the arrow cells of the elements.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string MenuElemArrowImagePositionY
		{
			get { return GetCss(Sel("arrow"), "background-position-y"); }
			set { Record("MenuElemArrowImagePositionY", MenuElemArrowImagePositionY); SetCss(Sel("arrow"), "background-position-y", value); }
		}

		/// <summary>
		/// The kernel adds the arrow-over class to the arrow cell of the element under the mouse.
		/// </summary>
		[Category(CAT_ICON_ARROW), DisplayName("Arrow Rollover Background Color"), Description("The background color of the arrow cell of an element under the mouse.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color MenuElemArrowOverBackgroundColor
		{
			get { return GetColor(Sel("arrow-over"), "background-color"); }
			// Sel("arrow-over") is a class of its own, so the rollover background is edited apart
			// from the normal arrow background.
			set { Record("MenuElemArrowOverBackgroundColor", MenuElemArrowOverBackgroundColor); SetColor(Sel("arrow-over"), "background-color", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Rollover Background Image"), Description("The background image of the arrow cell of an element under the mouse.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo MenuElemArrowOverBackgroundUrl
		{
			get { return GetImage(Sel("arrow-over")); }
			set { if (value == null) return; Record("MenuElemArrowOverBackgroundUrl", MenuElemArrowOverBackgroundUrl); SetImage(Sel("arrow-over"), value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Rollover Image Repeat"), Description("How the background image of the arrow cell of an element under the mouse is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string MenuElemArrowOverImageRepeat
		{
			get { return GetCss(Sel("arrow-over"), "background-repeat"); }
			set { Record("MenuElemArrowOverImageRepeat", MenuElemArrowOverImageRepeat); SetCss(Sel("arrow-over"), "background-repeat", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Rollover Image Position X"), Description("The horizontal position of the background image of the arrow cell of an element under the mouse.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string MenuElemArrowOverImagePositionX
		{
			get { return GetCss(Sel("arrow-over"), "background-position-x"); }
			set { Record("MenuElemArrowOverImagePositionX", MenuElemArrowOverImagePositionX); SetCss(Sel("arrow-over"), "background-position-x", value); }
		}

		[Category(CAT_ICON_ARROW), DisplayName("Arrow Rollover Image Position Y"), Description("The vertical position of the background image of the arrow cell of an element under the mouse.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string MenuElemArrowOverImagePositionY
		{
			get { return GetCss(Sel("arrow-over"), "background-position-y"); }
			set { Record("MenuElemArrowOverImagePositionY", MenuElemArrowOverImagePositionY); SetCss(Sel("arrow-over"), "background-position-y", value); }
		}

		#endregion

		#region Element Rollover

		[Category(CAT_ELEM_OVER), DisplayName("Text Color"), Description("The text color of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverTextColor
		{
			// The rollover rows edit SEL_ELEM_OVER apart from SEL_ELEM, so an element under the
			// mouse can differ in colour, underline, background and borders.
			get { return GetColor(SEL_ELEM_OVER, "color"); }
			set { Record("MenuElemOverTextColor", MenuElemOverTextColor); SetColor(SEL_ELEM_OVER, "color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Background Color"), Description("The background color of an element under the mouse.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color MenuElemOverBackgroundColor
		{
			get { return GetColor(SEL_ELEM_OVER, "background-color"); }
			set { Record("MenuElemOverBackgroundColor", MenuElemOverBackgroundColor); SetColor(SEL_ELEM_OVER, "background-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Underline"), Description("Determines whether the text of an element under the mouse is underlined.")]
		public bool MenuElemOverUnderline
		{
			// As for the normal element, only an exact "underline" reads true; setting false
			// writes "none".
			get { return GetCss(SEL_ELEM_OVER, "text-decoration") == "underline"; }
			set { Record("MenuElemOverUnderline", MenuElemOverUnderline); SetCss(SEL_ELEM_OVER, "text-decoration", value ? "underline" : "none"); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Background Image"), Description("The background image of an element under the mouse.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo MenuElemOverBackgroundUrl
		{
			get { return GetImage(SEL_ELEM_OVER); }
			set { if (value == null) return; Record("MenuElemOverBackgroundUrl", MenuElemOverBackgroundUrl); SetImage(SEL_ELEM_OVER, value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Image Repeat"), Description("How the background image of an element under the mouse is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string MenuElemOverImageRepeat
		{
			get { return GetCss(SEL_ELEM_OVER, "background-repeat"); }
			set { Record("MenuElemOverImageRepeat", MenuElemOverImageRepeat); SetCss(SEL_ELEM_OVER, "background-repeat", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Image Position X"), Description("The horizontal position of the background image of an element under the mouse.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string MenuElemOverImagePositionX
		{
			get { return GetCss(SEL_ELEM_OVER, "background-position-x"); }
			set { Record("MenuElemOverImagePositionX", MenuElemOverImagePositionX); SetCss(SEL_ELEM_OVER, "background-position-x", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Image Position Y"), Description("The vertical position of the background image of an element under the mouse.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string MenuElemOverImagePositionY
		{
			get { return GetCss(SEL_ELEM_OVER, "background-position-y"); }
			set { Record("MenuElemOverImagePositionY", MenuElemOverImagePositionY); SetCss(SEL_ELEM_OVER, "background-position-y", value); }
		}

		/// <summary>
		/// The border rows that the tabs show depend on this style, so the grid is rebuilt.
		/// </summary>
		[Category(CAT_ELEM_OVER), DisplayName("Border Style"), Description("The style of the borders of an element under the mouse.")]
		[TypeConverter(typeof(BorderStyleConverter))]
		public string MenuElemOverBorderStyleAll
		{
			get { return GetCss(SEL_ELEM_OVER, "border-style"); }
			// grid.Refresh runs after SetCss, so the tabs read the new border style when the rows
			// are rebuilt.
			set { Record("MenuElemOverBorderStyleAll", MenuElemOverBorderStyleAll); SetCss(SEL_ELEM_OVER, "border-style", value); grid.Refresh(); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color"), Description("The color of all four borders of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorAll
		{
			get { return GetColor(SEL_ELEM_OVER, "border-top-color"); }
			set { Record("MenuElemOverBorderColorAll", MenuElemOverBorderColorAll); SetColor(SEL_ELEM_OVER, "border-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color Top"), Description("The color of the top border of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorTop
		{
			get { return GetColor(SEL_ELEM_OVER, "border-top-color"); }
			set { Record("MenuElemOverBorderColorTop", MenuElemOverBorderColorTop); SetColor(SEL_ELEM_OVER, "border-top-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color Right"), Description("The color of the right border of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorRight
		{
			get { return GetColor(SEL_ELEM_OVER, "border-right-color"); }
			set { Record("MenuElemOverBorderColorRight", MenuElemOverBorderColorRight); SetColor(SEL_ELEM_OVER, "border-right-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color Bottom"), Description("The color of the bottom border of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorBottom
		{
			get { return GetColor(SEL_ELEM_OVER, "border-bottom-color"); }
			set { Record("MenuElemOverBorderColorBottom", MenuElemOverBorderColorBottom); SetColor(SEL_ELEM_OVER, "border-bottom-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color Left"), Description("The color of the left border of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorLeft
		{
			get { return GetColor(SEL_ELEM_OVER, "border-left-color"); }
			set { Record("MenuElemOverBorderColorLeft", MenuElemOverBorderColorLeft); SetColor(SEL_ELEM_OVER, "border-left-color", value); }
		}

		[Category(CAT_ELEM_OVER), DisplayName("Border Color"), Description("The color of the borders of an element under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemOverBorderColorOffice
		{
			get { return GetColor(SEL_ELEM_OVER, "border-top-color"); }
			// This row reads and writes exactly the CSS of MenuElemOverBorderColorAll; only its
			// property name, which Record stores, and its description differ.
			set { Record("MenuElemOverBorderColorOffice", MenuElemOverBorderColorOffice); SetColor(SEL_ELEM_OVER, "border-color", value); }
		}

		#endregion

		#region Element Disabled

		[Category(CAT_ELEM_DISABLED), DisplayName("Text Color"), Description("The text color of a disabled element.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color MenuElemDisabledTextColor
		{
			// The disabled text colour is a CSS value of Sel("elem-disabled"), while the disabled
			// background below is a menu-wide inf attribute, so the two rows are stored in
			// different places.
			get { return GetColor(Sel("elem-disabled"), "color"); }
			set { Record("MenuElemDisabledTextColor", MenuElemDisabledTextColor); SetColor(Sel("elem-disabled"), "color", value); }
		}

		[Category(CAT_ELEM_DISABLED), DisplayName("Background Color"), Description("The background color of a disabled tab.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color MenuElemDisabledBackgroundColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_DISABLED_BACKGROUND_COLOR); }
			// The colour goes to SetInf as CSS text, so whether the corner images are redrawn
			// depends on where its index lies against SetInf's span.
			set { Record("MenuElemDisabledBackgroundColor", MenuElemDisabledBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_DISABLED_BACKGROUND_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		#endregion

		#region Separator

		[Category(CAT_SEP), DisplayName("Width"), Description("The width, in pixels, of a separator between Base Menu elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorWidth
		{
			// The outer class Sel("sep") holds the separator's width, background and left and
			// right borders; the top and bottom lines and the padding are on the inner class
			// SEL_SEP_INNER.
			get { return GetPx(Sel("sep"), "width"); }
			set { Record("SeparatorWidth", SeparatorWidth); SetPx(Sel("sep"), "width", value); }
		}

		[Category(CAT_SEP), DisplayName("Background Color"), Description("The background color of a separator.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color SeparatorBackgroundColor
		{
			get { return GetColor(Sel("sep"), "background-color"); }
			set { Record("SeparatorBackgroundColor", SeparatorBackgroundColor); SetColor(Sel("sep"), "background-color", value); }
		}

		[Category(CAT_SEP), DisplayName("Background Image"), Description("The background image of a separator.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo SeparatorBackgroundUrl
		{
			get { return GetImage(Sel("sep")); }
			set { if (value == null) return; Record("SeparatorBackgroundUrl", SeparatorBackgroundUrl); SetImage(Sel("sep"), value); }
		}

		[Category(CAT_SEP), DisplayName("Image Repeat"), Description("How the background image of a separator is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string SeparatorImageRepeat
		{
			get { return GetCss(Sel("sep"), "background-repeat"); }
			set { Record("SeparatorImageRepeat", SeparatorImageRepeat); SetCss(Sel("sep"), "background-repeat", value); }
		}

		[Category(CAT_SEP), DisplayName("Image Position Y"), Description("The vertical position of the background image of a separator.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string SeparatorImagePositionY
		{
			get { return GetCss(Sel("sep"), "background-position-y"); }
			set { Record("SeparatorImagePositionY", SeparatorImagePositionY); SetCss(Sel("sep"), "background-position-y", value); }
		}

		[Category(CAT_SEP), DisplayName("Border Color Left"), Description("The color of the left border of a separator between Base Menu elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SeparatorBorderLeft
		{
			get { return GetColor(Sel("sep"), "border-left-color"); }
			// Left and right separator borders have separate colour and width rows and no All row;
			// each row writes one side.
			set { Record("SeparatorBorderLeft", SeparatorBorderLeft); SetColor(Sel("sep"), "border-left-color", value); }
		}

		[Category(CAT_SEP), DisplayName("Border Width Left"), Description("The width, in pixels, of the left border of a separator between Base Menu elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorBorderWidthLeft
		{
			// Widths are read as the leading integer, e.g. "1px" shows as 1, and written back with
			// "px".
			get { return GetPx(Sel("sep"), "border-left-width"); }
			set { Record("SeparatorBorderWidthLeft", SeparatorBorderWidthLeft); SetPx(Sel("sep"), "border-left-width", value); }
		}

		[Category(CAT_SEP), DisplayName("Border Color Right"), Description("The color of the right border of a separator between Base Menu elements.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SeparatorBorderRight
		{
			get { return GetColor(Sel("sep"), "border-right-color"); }
			set { Record("SeparatorBorderRight", SeparatorBorderRight); SetColor(Sel("sep"), "border-right-color", value); }
		}

		[Category(CAT_SEP), DisplayName("Border Width Right"), Description("The width, in pixels, of the right border of a separator between Base Menu elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorBorderWidthRight
		{
			get { return GetPx(Sel("sep"), "border-right-width"); }
			set { Record("SeparatorBorderWidthRight", SeparatorBorderWidthRight); SetPx(Sel("sep"), "border-right-width", value); }
		}

		/// <summary>
		/// The border rows that the tabs show depend on this style, so the grid is rebuilt.
		/// </summary>
		[Category(CAT_SEP), DisplayName("Line Style Top"), Description("The style of the top line of a separator. none removes the line.")]
		[TypeConverter(typeof(BorderStyleConverter))]
		public string SeparatorBorderStyleTop
		{
			get { return GetCss(SEL_SEP_INNER, "border-top-style"); }
			// Setting "none" removes the top line; its colour and width rows keep their values in
			// the style sheet, since only border-top-style is written.
			set { Record("SeparatorBorderStyleTop", SeparatorBorderStyleTop); SetCss(SEL_SEP_INNER, "border-top-style", value); grid.Refresh(); }
		}

		[Category(CAT_SEP), DisplayName("Line Color Top"), Description("The color of the top line of a separator.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SeparatorBorderColorTop
		{
			get { return GetColor(SEL_SEP_INNER, "border-top-color"); }
			set { Record("SeparatorBorderColorTop", SeparatorBorderColorTop); SetColor(SEL_SEP_INNER, "border-top-color", value); }
		}

		[Category(CAT_SEP), DisplayName("Line Width Top"), Description("The width, in pixels, of the top line of a separator.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorBorderWidthTop
		{
			get { return GetPx(SEL_SEP_INNER, "border-top-width"); }
			// The line width is read from SEL_SEP_INNER, where the line style is set, not from the
			// outer separator class.
			set { Record("SeparatorBorderWidthTop", SeparatorBorderWidthTop); SetPx(SEL_SEP_INNER, "border-top-width", value); }
		}

		/// <summary>
		/// The border rows that the tabs show depend on this style, so the grid is rebuilt.
		/// </summary>
		[Category(CAT_SEP), DisplayName("Line Style Bottom"), Description("The style of the bottom line of a separator. none removes the line.")]
		[TypeConverter(typeof(BorderStyleConverter))]
		public string SeparatorBorderStyleBottom
		{
			get { return GetCss(SEL_SEP_INNER, "border-bottom-style"); }
			set { Record("SeparatorBorderStyleBottom", SeparatorBorderStyleBottom); SetCss(SEL_SEP_INNER, "border-bottom-style", value); grid.Refresh(); }
		}

		[Category(CAT_SEP), DisplayName("Line Color Bottom"), Description("The color of the bottom line of a separator.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color SeparatorBorderColorBottom
		{
			get { return GetColor(SEL_SEP_INNER, "border-bottom-color"); }
			set { Record("SeparatorBorderColorBottom", SeparatorBorderColorBottom); SetColor(SEL_SEP_INNER, "border-bottom-color", value); }
		}

		[Category(CAT_SEP), DisplayName("Line Width Bottom"), Description("The width, in pixels, of the bottom line of a separator.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorBorderWidthBottom
		{
			get { return GetPx(SEL_SEP_INNER, "border-bottom-width"); }
			set { Record("SeparatorBorderWidthBottom", SeparatorBorderWidthBottom); SetPx(SEL_SEP_INNER, "border-bottom-width", value); }
		}

		[Category(CAT_SEP), DisplayName("Padding Top"), Description("The space, in pixels, on the top of a separator line.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorPaddingTop
		{
			// Each side of the inner separator padding has its own row, so unlike the label
			// padding no value is copied to another side.
			get { return GetPx(SEL_SEP_INNER, "padding-top"); }
			set { Record("SeparatorPaddingTop", SeparatorPaddingTop); SetPx(SEL_SEP_INNER, "padding-top", value); }
		}

		[Category(CAT_SEP), DisplayName("Padding Right"), Description("The space, in pixels, on the right of a separator line.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorPaddingRight
		{
			get { return GetPx(SEL_SEP_INNER, "padding-right"); }
			set { Record("SeparatorPaddingRight", SeparatorPaddingRight); SetPx(SEL_SEP_INNER, "padding-right", value); }
		}

		[Category(CAT_SEP), DisplayName("Padding Bottom"), Description("The space, in pixels, on the bottom of a separator line.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorPaddingBottom
		{
			get { return GetPx(SEL_SEP_INNER, "padding-bottom"); }
			set { Record("SeparatorPaddingBottom", SeparatorPaddingBottom); SetPx(SEL_SEP_INNER, "padding-bottom", value); }
		}

		[Category(CAT_SEP), DisplayName("Padding Left"), Description("The space, in pixels, on the left of a separator line.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint SeparatorPaddingLeft
		{
			get { return GetPx(SEL_SEP_INNER, "padding-left"); }
			set { Record("SeparatorPaddingLeft", SeparatorPaddingLeft); SetPx(SEL_SEP_INNER, "padding-left", value); }
		}

		#endregion

		#region Tab

		[Category(CAT_TAB), DisplayName("Rendered Tabs"), Description("Determines whether the Base Menu elements are drawn as tabs. False clears the tab style.")]
		public bool TabStyleRendered
		{
			// TabStyleRendered and TabStyleClear read the same tab style and always show opposite
			// values; each records under its own property name.
			get { return IsTabStyleRendered(); }
			// Setting true while the style is rollover keeps rollover, and setting false while it
			// is custom keeps custom, because SetTabStyleRendered writes only when the rendered
			// state changes.
			set { Record("TabStyleRendered", TabStyleRendered); SetTabStyleRendered(value); }
		}

		[Category(CAT_TAB), DisplayName("Clear Tabs"), Description("Determines whether the Base Menu elements are drawn without tabs. False draws them as tabs.")]
		public bool TabStyleClear
		{
			get { return !IsTabStyleRendered(); }
			// Clear is the inverse: true passes false on, so a normal or rollover style becomes
			// none, while custom or none stay as they are.
			set { Record("TabStyleClear", TabStyleClear); SetTabStyleRendered(!value); }
		}

		[Category(CAT_TAB), DisplayName("Shape"), Description("The shape of the tabs: 0 rounded on all corners, 1 rounded on the top corners only.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabShape
		{
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_TAB_SHAPE); }
			// The shape is stored as the uint given; the row's description names 0 and 1, and the
			// setter passes the value to SetInf unchanged.
			set { Record("TabShape", TabShape); SetInf(ClientConsts.IDX_INF_ATR_TAB_SHAPE, value); }
		}

		[Category(CAT_TAB), DisplayName("Corner Radius"), Description("The radius, in pixels, of the rounded corners of the tabs.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabRadius
		{
			// The tab radius is the BASE_ELEM radius attribute; the Base Menu and Sub Menu radii
			// are separate attributes above.
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_RADIUS); }
			set { Record("TabRadius", TabRadius); SetInf(ClientConsts.IDX_INF_ATR_BASE_ELEM_RADIUS, value); }
		}

		[Category(CAT_TAB), DisplayName("Rectangular"), Description("Determines whether the tabs are drawn with square corners instead of rounded ones.")]
		public bool TabRectangular
		{
			get { return formMain.rectangularTab; }
			// Like the menu flags, the tab flag lives in formMain and ResetCorners is called
			// directly.
			set { Record("TabRectangular", TabRectangular); formMain.rectangularTab = value; ResetCorners(); }
		}

		[Category(CAT_TAB), DisplayName("Separation"), Description("The space, in pixels, between the Base Menu elements.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabSep
		{
			get { return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_TAB_SEP); }
			// Separation is an inf attribute, not a CSS margin, so it goes through SetInf.
			set { Record("TabSep", TabSep); SetInf(ClientConsts.IDX_INF_ATR_TAB_SEP, value); }
		}

		[Category(CAT_TAB), DisplayName("Padding Width"), Description("The space, in pixels, on the left and right inside a tab.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabPaddingWidth
		{
			get { return GetPx(Sel("tab"), "padding-left"); }
			// Padding width shows padding-left and writes both left and right, as the label
			// padding does; top and bottom have a row each.
			set { Record("TabPaddingWidth", TabPaddingWidth); SetPx(Sel("tab"), "padding-left", value); SetPx(Sel("tab"), "padding-right", value); }
		}

		[Category(CAT_TAB), DisplayName("Padding Top"), Description("The space, in pixels, at the top inside a tab.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabPaddingTop
		{
			get { return GetPx(Sel("tab"), "padding-top"); }
			set { Record("TabPaddingTop", TabPaddingTop); SetPx(Sel("tab"), "padding-top", value); }
		}

		[Category(CAT_TAB), DisplayName("Padding Bottom"), Description("The space, in pixels, at the bottom inside a tab.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TabPaddingBottom
		{
			get { return GetPx(Sel("tab"), "padding-bottom"); }
			set { Record("TabPaddingBottom", TabPaddingBottom); SetPx(Sel("tab"), "padding-bottom", value); }
		}

		[Category(CAT_TAB), DisplayName("Background Color"), Description("The background color of the tabs.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color TabBackgroundColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR); }
			// The tab colours are inf attributes stored as CSS text and read back as Color through
			// GetInfAttribAsColor.
			set { Record("TabBackgroundColor", TabBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_TAB), DisplayName("Border Color"), Description("The border color of the tabs.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TabBorderColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR); }
			set { Record("TabBorderColor", TabBorderColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_TAB), DisplayName("Rollover Background Color"), Description("The background color of a tab under the mouse.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color TabOverBackgroundColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR_OVER); }
			set { Record("TabOverBackgroundColor", TabOverBackgroundColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR_OVER, Global.ConvertColorToCssProperty(value)); }
		}

		[Category(CAT_TAB), DisplayName("Rollover Border Color"), Description("The border color of a tab under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TabOverBorderColor
		{
			get { return ClientUtil.GetInfAttribAsColor(browser, ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER); }
			// IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER is the upper end of the span SetInf sends
			// through ResetCorners, so this change redraws the corner images.
			set { Record("TabOverBorderColor", TabOverBorderColor); SetInf(ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER, Global.ConvertColorToCssProperty(value)); }
		}

		#endregion

		#region Title

		[Category(CAT_TITLE), DisplayName("Font Family"), Description("The font family of the titles, e.g. Arial, Helvetica, sans-serif.")]
		public string TitleFontFamily
		{
			// The title rows edit SEL_TITLE_ELEM with the same string tests and px handling as the
			// element rows.
			get { return GetCss(SEL_TITLE_ELEM, "font-family"); }
			set { Record("TitleFontFamily", TitleFontFamily); SetCss(SEL_TITLE_ELEM, "font-family", value); }
		}

		[Category(CAT_TITLE), DisplayName("Font Size"), Description("The font size, in pixels, of the titles.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleFontSize
		{
			get { return GetPx(SEL_TITLE_ELEM, "font-size"); }
			set { Record("TitleFontSize", TitleFontSize); SetPx(SEL_TITLE_ELEM, "font-size", value); }
		}

		[Category(CAT_TITLE), DisplayName("Bold"), Description("Determines whether the text of the titles is bold.")]
		public bool TitleBold
		{
			// Bold uses IsBold, so a numeric weight of 700 or more also reads as bold.
			get { return IsBold(SEL_TITLE_ELEM); }
			set { Record("TitleBold", TitleBold); SetCss(SEL_TITLE_ELEM, "font-weight", value ? "bold" : "normal"); }
		}

		[Category(CAT_TITLE), DisplayName("Italic"), Description("Determines whether the text of the titles is italic.")]
		public bool TitleItalic
		{
			get { return GetCss(SEL_TITLE_ELEM, "font-style") == "italic"; }
			set { Record("TitleItalic", TitleItalic); SetCss(SEL_TITLE_ELEM, "font-style", value ? "italic" : "normal"); }
		}

		[Category(CAT_TITLE), DisplayName("Capitals"), Description("Determines whether the text of the titles is shown in capital letters.")]
		public bool TitleCaps
		{
			get { return GetCss(SEL_TITLE_ELEM, "text-transform") == "uppercase"; }
			set { Record("TitleCaps", TitleCaps); SetCss(SEL_TITLE_ELEM, "text-transform", value ? "uppercase" : "none"); }
		}

		[Category(CAT_TITLE), DisplayName("Underline"), Description("Determines whether the text of the titles is underlined.")]
		public bool TitleUnderline
		{
			get { return GetCss(SEL_TITLE_ELEM, "text-decoration") == "underline"; }
			set { Record("TitleUnderline", TitleUnderline); SetCss(SEL_TITLE_ELEM, "text-decoration", value ? "underline" : "none"); }
		}

		[Category(CAT_TITLE), DisplayName("Text Align"), Description("The alignment of the title text.")]
		[TypeConverter(typeof(TextAlignConverter))]
		public string TitleTextAlign
		{
			get { return GetCss(SEL_TITLE_ELEM, "text-align"); }
			set { Record("TitleTextAlign", TitleTextAlign); SetCss(SEL_TITLE_ELEM, "text-align", value); }
		}

		[Category(CAT_TITLE), DisplayName("Text Color"), Description("The text color of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleTextColor
		{
			get { return GetColor(SEL_TITLE_ELEM, "color"); }
			set { Record("TitleTextColor", TitleTextColor); SetColor(SEL_TITLE_ELEM, "color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Background Color"), Description("The background color of the titles.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color TitleBackgroundColor
		{
			get { return GetColor(SEL_TITLE_ELEM, "background-color"); }
			set { Record("TitleBackgroundColor", TitleBackgroundColor); SetColor(SEL_TITLE_ELEM, "background-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Background Image"), Description("The background image of the titles.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo TitleBackgroundUrl
		{
			get { return GetImage(SEL_TITLE_ELEM); }
			set { if (value == null) return; Record("TitleBackgroundUrl", TitleBackgroundUrl); SetImage(SEL_TITLE_ELEM, value); }
		}

		[Category(CAT_TITLE), DisplayName("Image Repeat"), Description("How the background image of the titles is repeated.")]
		[TypeConverter(typeof(RepeatConverter))]
		public string TitleImageRepeat
		{
			get { return GetCss(SEL_TITLE_ELEM, "background-repeat"); }
			set { Record("TitleImageRepeat", TitleImageRepeat); SetCss(SEL_TITLE_ELEM, "background-repeat", value); }
		}

		[Category(CAT_TITLE), DisplayName("Image Position X"), Description("The horizontal position of the background image of the titles.")]
		[TypeConverter(typeof(PositionXConverter))]
		public string TitleImagePositionX
		{
			get { return GetCss(SEL_TITLE_ELEM, "background-position-x"); }
			set { Record("TitleImagePositionX", TitleImagePositionX); SetCss(SEL_TITLE_ELEM, "background-position-x", value); }
		}

		[Category(CAT_TITLE), DisplayName("Image Position Y"), Description("The vertical position of the background image of the titles.")]
		[TypeConverter(typeof(PositionYConverter))]
		public string TitleImagePositionY
		{
			get { return GetCss(SEL_TITLE_ELEM, "background-position-y"); }
			set { Record("TitleImagePositionY", TitleImagePositionY); SetCss(SEL_TITLE_ELEM, "background-position-y", value); }
		}

		[Category(CAT_TITLE), DisplayName("Padding Top"), Description("The space, in pixels, on the top of the title text.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleLabelPaddingTop
		{
			get { return GetPx(SEL_TITLE_ELEM, "padding-top"); }
			// Each side of the title padding has a row of its own, unlike the label padding, which
			// pairs left with right and top with bottom.
			set { Record("TitleLabelPaddingTop", TitleLabelPaddingTop); SetPx(SEL_TITLE_ELEM, "padding-top", value); }
		}

		[Category(CAT_TITLE), DisplayName("Padding Right"), Description("The space, in pixels, on the right of the title text.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleLabelPaddingRight
		{
			get { return GetPx(SEL_TITLE_ELEM, "padding-right"); }
			set { Record("TitleLabelPaddingRight", TitleLabelPaddingRight); SetPx(SEL_TITLE_ELEM, "padding-right", value); }
		}

		[Category(CAT_TITLE), DisplayName("Padding Bottom"), Description("The space, in pixels, on the bottom of the title text.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleLabelPaddingBottom
		{
			get { return GetPx(SEL_TITLE_ELEM, "padding-bottom"); }
			set { Record("TitleLabelPaddingBottom", TitleLabelPaddingBottom); SetPx(SEL_TITLE_ELEM, "padding-bottom", value); }
		}

		[Category(CAT_TITLE), DisplayName("Padding Left"), Description("The space, in pixels, on the left of the title text.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleLabelPaddingLeft
		{
			get { return GetPx(SEL_TITLE_ELEM, "padding-left"); }
			set { Record("TitleLabelPaddingLeft", TitleLabelPaddingLeft); SetPx(SEL_TITLE_ELEM, "padding-left", value); }
		}

		/// <summary>
		/// The border rows that the tabs show depend on this style, so the grid is rebuilt.
		/// </summary>
		[Category(CAT_TITLE), DisplayName("Border Style"), Description("The style of the borders of the titles. none removes the borders.")]
		[TypeConverter(typeof(BorderStyleConverter))]
		public string TitleBorderStyle
		{
			get { return GetCss(SEL_TITLE_ELEM, "border-style"); }
			// As with the separator lines, the refresh comes after the style is written so the
			// rebuilt rows see it; "none" removes the borders without changing their colour or
			// width values.
			set { Record("TitleBorderStyle", TitleBorderStyle); SetCss(SEL_TITLE_ELEM, "border-style", value); grid.Refresh(); }
		}

		[Category(CAT_TITLE), DisplayName("Border Color"), Description("The color of all four borders of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleBorderColorAll
		{
			get { return GetColor(SEL_TITLE_ELEM, "border-top-color"); }
			// All reads the top colour and writes the border-color shorthand, like the other All
			// rows.
			set { Record("TitleBorderColorAll", TitleBorderColorAll); SetColor(SEL_TITLE_ELEM, "border-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Border Color Top"), Description("The color of the top border of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleBorderColorTop
		{
			get { return GetColor(SEL_TITLE_ELEM, "border-top-color"); }
			set { Record("TitleBorderColorTop", TitleBorderColorTop); SetColor(SEL_TITLE_ELEM, "border-top-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Border Color Right"), Description("The color of the right border of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleBorderColorRight
		{
			get { return GetColor(SEL_TITLE_ELEM, "border-right-color"); }
			set { Record("TitleBorderColorRight", TitleBorderColorRight); SetColor(SEL_TITLE_ELEM, "border-right-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Border Color Bottom"), Description("The color of the bottom border of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleBorderColorBottom
		{
			get { return GetColor(SEL_TITLE_ELEM, "border-bottom-color"); }
			set { Record("TitleBorderColorBottom", TitleBorderColorBottom); SetColor(SEL_TITLE_ELEM, "border-bottom-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Border Color Left"), Description("The color of the left border of the titles.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color TitleBorderColorLeft
		{
			get { return GetColor(SEL_TITLE_ELEM, "border-left-color"); }
			set { Record("TitleBorderColorLeft", TitleBorderColorLeft); SetColor(SEL_TITLE_ELEM, "border-left-color", value); }
		}

		[Category(CAT_TITLE), DisplayName("Border Width"), Description("The width, in pixels, of all four borders of the titles.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint TitleBorderWidthAll
		{
			get { return GetPx(SEL_TITLE_ELEM, "border-top-width"); }
			// Border width reads border-top-width and writes the border-width shorthand: a top of
			// "3px" shows as 3, and setting 2 writes "2px" to all four sides.
			set { Record("TitleBorderWidthAll", TitleBorderWidthAll); SetPx(SEL_TITLE_ELEM, "border-width", value); }
		}

		#endregion

		#region Scroller

		[Category(CAT_SCROLL_UP), DisplayName("Background Color"), Description("The background color of the scroll up button.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollUpBackgroundColor
		{
			// The scroller rows write through SetCss, which sends any selector starting with
			// ".m-scroller" to the scroller style sheet instead of the menu style sheet.
			get { return GetColor(SEL_SCROLL_UP, "background-color"); }
			set { Record("ScrollUpBackgroundColor", ScrollUpBackgroundColor); SetColor(SEL_SCROLL_UP, "background-color", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Background Image"), Description("The background image of the scroll up button.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollUpBackgroundImage
		{
			// The scroller image rows use GetImage and SetImage like the others, so a relative
			// name gets the page's image path in front before it is written.
			get { return GetImage(SEL_SCROLL_UP); }
			set { if (value == null) return; Record("ScrollUpBackgroundImage", ScrollUpBackgroundImage); SetImage(SEL_SCROLL_UP, value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Border Color"), Description("The border color of the scroll up button.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollUpBorderColor
		{
			get { return GetColor(SEL_SCROLL_UP, "border-top-color"); }
			// The scroller border rows are All rows only: they show the top colour and write
			// border-color to every side.
			set { Record("ScrollUpBorderColor", ScrollUpBorderColor); SetColor(SEL_SCROLL_UP, "border-color", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Rollover Background Color"), Description("The background color of the scroll up button under the mouse.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollUpOverBackgroundColor
		{
			// Rollover and disabled classes append "-over" and "-disabled", e.g.
			// ".m-scroller-up-over"; the ".m-scroller" start is kept, so they go to the scroller
			// sheet as well.
			get { return GetColor(SEL_SCROLL_UP + "-over", "background-color"); }
			set { Record("ScrollUpOverBackgroundColor", ScrollUpOverBackgroundColor); SetColor(SEL_SCROLL_UP + "-over", "background-color", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Rollover Background Image"), Description("The background image of the scroll up button under the mouse.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollUpOverBackgroundImage
		{
			get { return GetImage(SEL_SCROLL_UP + "-over"); }
			set { if (value == null) return; Record("ScrollUpOverBackgroundImage", ScrollUpOverBackgroundImage); SetImage(SEL_SCROLL_UP + "-over", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Rollover Border Color"), Description("The border color of the scroll up button under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollUpOverBorderColor
		{
			get { return GetColor(SEL_SCROLL_UP + "-over", "border-top-color"); }
			set { Record("ScrollUpOverBorderColor", ScrollUpOverBorderColor); SetColor(SEL_SCROLL_UP + "-over", "border-color", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Disabled Background Color"), Description("The background color of the scroll up button when it cannot scroll.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollUpDisabledBackgroundColor
		{
			get { return GetColor(SEL_SCROLL_UP + "-disabled", "background-color"); }
			set { Record("ScrollUpDisabledBackgroundColor", ScrollUpDisabledBackgroundColor); SetColor(SEL_SCROLL_UP + "-disabled", "background-color", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Disabled Background Image"), Description("The background image of the scroll up button when it cannot scroll.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollUpDisabledBackgroundImage
		{
			get { return GetImage(SEL_SCROLL_UP + "-disabled"); }
			set { if (value == null) return; Record("ScrollUpDisabledBackgroundImage", ScrollUpDisabledBackgroundImage); SetImage(SEL_SCROLL_UP + "-disabled", value); }
		}

		[Category(CAT_SCROLL_UP), DisplayName("Disabled Border Color"), Description("The border color of the scroll up button when it cannot scroll.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollUpDisabledBorderColor
		{
			get { return GetColor(SEL_SCROLL_UP + "-disabled", "border-top-color"); }
			set { Record("ScrollUpDisabledBorderColor", ScrollUpDisabledBorderColor); SetColor(SEL_SCROLL_UP + "-disabled", "border-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Background Color"), Description("The background color of the scroll down button.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollDownBackgroundColor
		{
			// The scroll down rows mirror the scroll up rows on SEL_SCROLL_DOWN and its "-over"
			// and "-disabled" classes.
			get { return GetColor(SEL_SCROLL_DOWN, "background-color"); }
			set { Record("ScrollDownBackgroundColor", ScrollDownBackgroundColor); SetColor(SEL_SCROLL_DOWN, "background-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Background Image"), Description("The background image of the scroll down button.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollDownBackgroundImage
		{
			get { return GetImage(SEL_SCROLL_DOWN); }
			set { if (value == null) return; Record("ScrollDownBackgroundImage", ScrollDownBackgroundImage); SetImage(SEL_SCROLL_DOWN, value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Border Color"), Description("The border color of the scroll down button.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollDownBorderColor
		{
			get { return GetColor(SEL_SCROLL_DOWN, "border-top-color"); }
			set { Record("ScrollDownBorderColor", ScrollDownBorderColor); SetColor(SEL_SCROLL_DOWN, "border-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Rollover Background Color"), Description("The background color of the scroll down button under the mouse.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollDownOverBackgroundColor
		{
			get { return GetColor(SEL_SCROLL_DOWN + "-over", "background-color"); }
			set { Record("ScrollDownOverBackgroundColor", ScrollDownOverBackgroundColor); SetColor(SEL_SCROLL_DOWN + "-over", "background-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Rollover Background Image"), Description("The background image of the scroll down button under the mouse.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollDownOverBackgroundImage
		{
			get { return GetImage(SEL_SCROLL_DOWN + "-over"); }
			set { if (value == null) return; Record("ScrollDownOverBackgroundImage", ScrollDownOverBackgroundImage); SetImage(SEL_SCROLL_DOWN + "-over", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Rollover Border Color"), Description("The border color of the scroll down button under the mouse.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollDownOverBorderColor
		{
			get { return GetColor(SEL_SCROLL_DOWN + "-over", "border-top-color"); }
			set { Record("ScrollDownOverBorderColor", ScrollDownOverBorderColor); SetColor(SEL_SCROLL_DOWN + "-over", "border-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Disabled Background Color"), Description("The background color of the scroll down button when it cannot scroll.")]
		[Editor(typeof(MyColorEditor), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverter))]
		public Color ScrollDownDisabledBackgroundColor
		{
			get { return GetColor(SEL_SCROLL_DOWN + "-disabled", "background-color"); }
			set { Record("ScrollDownDisabledBackgroundColor", ScrollDownDisabledBackgroundColor); SetColor(SEL_SCROLL_DOWN + "-disabled", "background-color", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Disabled Background Image"), Description("The background image of the scroll down button when it cannot scroll.")]
		[Editor(typeof(BackgroundImageEditor), typeof(UITypeEditor)), TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo ScrollDownDisabledBackgroundImage
		{
			get { return GetImage(SEL_SCROLL_DOWN + "-disabled"); }
			set { if (value == null) return; Record("ScrollDownDisabledBackgroundImage", ScrollDownDisabledBackgroundImage); SetImage(SEL_SCROLL_DOWN + "-disabled", value); }
		}

		[Category(CAT_SCROLL_DOWN), DisplayName("Disabled Border Color"), Description("The border color of the scroll down button when it cannot scroll.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor)), TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color ScrollDownDisabledBorderColor
		{
			get { return GetColor(SEL_SCROLL_DOWN + "-disabled", "border-top-color"); }
			set { Record("ScrollDownDisabledBorderColor", ScrollDownDisabledBorderColor); SetColor(SEL_SCROLL_DOWN + "-disabled", "border-color", value); }
		}

		#endregion

		#endregion

		#region Helpers

		/// <summary>
		/// Selector of a kernel class on the grid's menu level, e.g. "label" gives ".rm-base-label".
		/// </summary>
		private string Sel(string name)
		{
			// The name follows the prefix with no separator added here, and the leading dot makes
			// a class selector.
			return "." + prefix + name;
		}

		/// <summary>
		/// Records the value before a change for Undo, which reverts this one change in this grid.
		/// </summary>
		private void Record(string propName, object val)
		{
			// The three fields are overwritten together by the next Record on this body, so only
			// the latest change is held for Undo.
			body.lastPropGrid = grid;
			body.lastPropName = propName;
			body.lastPropVal = val;
			// The Undo item is enabled here; nothing in this class disables it.
			formMain.undoToolStripMenuItem.Enabled = true;
		}

		private string GetCss(string sel, string attrib)
		{
			// All the typed getters, GetPx, GetColor, IsBold and GetImage, read through this one
			// call, which returns the style value as text.
			return ClientUtil.GetCurrentStyle(browser, sel, attrib);
		}

		/// <summary>
		/// The scroller classes are in the scroller style sheet, all others in the menu style sheet.
		/// </summary>
		private void SetCss(string sel, string attrib, string val)
		{
			// The sheet is chosen by selector text: ".m-scroller-up-over" goes to
			// CSS_SCROLLER_INDEX, while a Sel result such as ".p-elem" goes to CSS_STYLE_INDEX.
			// GetCss takes no sheet index.
			ClientUtil.SetCssAttribValue(browser, sel, attrib, val, sel.StartsWith(".m-scroller") ? ClientUtil.CSS_SCROLLER_INDEX : ClientUtil.CSS_STYLE_INDEX);
		}

		/// <summary>
		/// Reads the leading number of a length, e.g. "12px" gives 12. A value without one, such as
		/// "auto", gives 0.
		/// </summary>
		private uint GetPx(string sel, string attrib)
		{
			// Only digits at the very start count: "12px" gives 12, "12.5px" gives 12, and "-3px"
			// and "auto" give 0.
			Match m = Regex.Match(GetCss(sel, attrib), @"^\d+");
			// uint.Parse throws OverflowException for a digit run above uint.MaxValue.
			return m.Success ? uint.Parse(m.Value) : 0;
		}

		private void SetPx(string sel, string attrib, uint val)
		{
			// Only px is written, so 0 becomes "0px" and any other unit the style held is replaced
			// by px.
			SetCss(sel, attrib, val + "px");
		}

		private Color GetColor(string sel, string attrib)
		{
			// The CSS text is turned into a Color by Global.ConvertCssPropertyToColor.
			return Global.ConvertCssPropertyToColor(GetCss(sel, attrib));
		}

		private void SetColor(string sel, string attrib, Color val)
		{
			// The Color becomes CSS text through Global.ConvertColorToCssProperty, the same
			// conversion the inf colour setters use.
			SetCss(sel, attrib, Global.ConvertColorToCssProperty(val));
		}

		/// <summary>
		/// The computed font weight is "bold" or a number, where 700 is bold.
		/// </summary>
		private bool IsBold(string sel)
		{
			string weight = GetCss(sel, "font-weight");
			int n;
			// "bold" matches by text, and a number is parsed: "700" and "900" give true, "600"
			// gives false, and "bolder" fails the parse and gives false.
			return weight == "bold" || (int.TryParse(weight, out n) && n >= 700);
		}

		/// <summary>
		/// A background image in the preview is a url() to a file in the image folder, and is shown
		/// by its file name, the way Css.GetText maps file urls to the published image folder. Other
		/// urls are shown as they are.
		/// </summary>
		private ImagesInfo GetImage(string sel)
		{
			ImagesInfo info = new ImagesInfo();
			// The pattern takes the text after "url(" and an optional double quote, up to the next
			// double quote or closing bracket: url("a.png") gives a.png, and "none" does not
			// match.
			Match m = Regex.Match(GetCss(sel, "background-image"), "url[(]\"?([^\")]+)");
			if (m.Success)
			{
				string url = m.Groups[1].Value;
				// A file: url is cut down to its file name by Global.GetUrlFileName; any other
				// url, or a bare name, is kept whole.
				info.imageNormal = url.StartsWith("file:") ? Global.GetUrlFileName(url) : url;
			}
			// Without a match the new ImagesInfo is returned as it was built, so the row gets an
			// object even when there is no image.
			return info;
		}

		/// <summary>
		/// A name that is not an absolute url is relative to the image folder, as in MyImageEditor.
		/// No image sets "none".
		/// </summary>
		private void SetImage(string sel, ImagesInfo val)
		{
			string url = val.imageNormal;
			// imageNormal is the only field of val used here.
			if (url == null)
			{
				SetCss(sel, "background-image", "none");
			}
			else
			{
				// A relative name gets the page's image path in front: with an image path P,
				// "a.png" becomes P + "/a.png" and is written as url(P/a.png). An absolute url is
				// written unchanged.
				if (!Global.IsAbsoluteUrl(url))
				{
					url = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_IMAGE_PATH) + "/" + url;
				}
				SetCss(sel, "background-image", "url(" + url + ")");
			}
		}

		/// <summary>
		/// Sets a menu-wide attribute. CornerUtil draws the corner images from the attributes
		/// between the opacity and the tab colours, so those images are redrawn before the menu is
		/// refreshed.
		/// </summary>
		private void SetInf(int idx, object val)
		{
			// The test compares index numbers, so it depends on the order of the constants in
			// ClientConsts: any index from IDX_INF_ATR_OPACITY to
			// IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER, both ends included, takes this path, and a
			// new attribute placed in that span does too.
			if (idx >= ClientConsts.IDX_INF_ATR_OPACITY && idx <= ClientConsts.IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER)
			{
				// SetInfAttrib sets the value without a refresh; ResetCorners then redraws the
				// corner images and refreshes.
				ClientUtil.SetInfAttrib(browser, idx, val);
				ResetCorners();
			}
			else
			{
				// Outside the span the attribute is set and the menu refreshed in one ClientUtil
				// call, with no corner redraw.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, idx, val, true);
			}
		}

		/// <summary>
		/// Redraws the corner images, which must be loaded before the menu is refreshed.
		/// </summary>
		private void ResetCorners()
		{
			// SaveAndResetRCImages receives formMain, which holds the rectangular flags that the
			// Rectangular rows set.
			CornerUtil.SaveAndResetRCImages(formMain);
			ClientUtil.RefreshMenu(browser);
			// OpenFirstMenu follows the refresh, as in BaseMenuOffY.
			ClientUtil.OpenFirstMenu(browser);
		}

		/// <summary>
		/// The normal and rollover tab styles draw the Base Menu elements as tabs; the custom and
		/// none styles leave them clear.
		/// </summary>
		private bool IsTabStyleRendered()
		{
			uint style = ClientUtil.GetTabStyle(browser);
			// Two of the tab styles count as rendered; any other value, custom, none or a number
			// not named here, counts as clear.
			return style == ClientConsts.TAB_STYLE_NORMAL_UINT || style == ClientConsts.TAB_STYLE_ROLLOVER_UINT;
		}

		/// <summary>
		/// Turning tabs on gives the normal tab style and turning them off the none style. A style
		/// that already matches is kept, so rollover tabs stay rollover tabs. The rows of the grid
		/// depend on the tab style, so the grid is rebuilt.
		/// </summary>
		private void SetTabStyleRendered(bool rendered)
		{
			// The style is written only when the rendered state changes, so a rollover or custom
			// style is kept when it already matches; e.g. rollover with rendered true makes no
			// call, and the grid is not refreshed either.
			if (rendered != IsTabStyleRendered())
			{
				// Written through SetInf, so whether the corners are redrawn depends on where
				// IDX_INF_ATR_TAB_STYLE lies against its span; Refresh then rebuilds the rows for
				// the new style.
				SetInf(ClientConsts.IDX_INF_ATR_TAB_STYLE, rendered ? ClientConsts.TAB_STYLE_NORMAL_UINT : ClientConsts.TAB_STYLE_NONE_UINT);
				grid.Refresh();
			}
		}

		/// <summary>
		/// A Sub Menu shadow or opacity is not drawn while the menus are animated, so setting one
		/// turns the animation off. The user is warned first unless the warning was turned off.
		/// Returns false when the user cancels; then nothing is changed and no undo is recorded.
		/// </summary>
		private bool ConfirmAnimationOff(ref string ignoreWarn, string message)
		{
			// animated is read once, before any dialog; every animation type other than
			// ANIMATION_TYPE_NONE_UINT counts as animated.
			bool animated = ClientUtil.GetAnimationType(browser) != MenuSettingsData.ANIMATION_TYPE_NONE_UINT;

			//show warning only if checkbox not checked
			if (ignoreWarn != "true" && animated)
			{
				IgnoreOkayCanDialog diag = new IgnoreOkayCanDialog();
				diag.Text = Properties.Resources.WARN_TITLE_CONTINUE;
				diag.SetMessage(message);
				diag.SetCheckboxText(Properties.Resources.WARN_CHECKBOX_GENERIC);
				// ShowDialog blocks until the dialog closes; its checkbox and result are read
				// after it.
				diag.ShowDialog();

				//get the state of the checkbox
				ignoreWarn = diag.GetCheckedString();

				// The checkbox state has already been stored through ref into formMain's field, so
				// ticking it and pressing Cancel still skips the warning on later changes. Any
				// result other than Cancel goes on.
				if (diag.DialogResult == DialogResult.Cancel)
				{
					return false;
				}
			}

			// The animation is turned off whether or not a dialog was shown, so with the warning
			// ignored an animated menu loses its animation without a prompt.
			if (animated)
			{
				// formMain.animationType is set first and then passed to the page, so the form's
				// field and the preview hold the same type.
				formMain.animationType = MenuSettingsData.ANIMATION_TYPE_NONE_UINT;
				ClientUtil.SetAnimationType(browser, formMain.animationType);
			}
			return true;
		}

		#endregion

		#region Converters and Editors

		/// <summary>
		/// Editor for the background images. One editor serves every image property, so the image
		/// it shows is taken from the value of the property being edited or painted.
		/// </summary>
		private class BackgroundImageEditor : MyImageEditor
		{
			/// <summary>
			/// image carries the current value from the override that sets it to the base-class
			/// code that reads it through GetNormalImageAttribValue; it holds the last value seen
			/// by this editor.
			/// </summary>
			private string image;

			public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
			{
				// Set before base.EditValue, so the editor starts from the image of the row being
				// edited. The cast expects an ImagesInfo, which the getters supply as a new object
				// on each read.
				image = ((ImagesInfo)value).imageNormal;
				return base.EditValue(context, provider, value);
			}

			public override bool GetPaintValueSupported(ITypeDescriptorContext context)
			{
				// The grid asks this before it paints a value, so the image is taken here from the
				// row's current value: context.Instance is the AppearanceData and GetValue runs
				// the row's getter.
				image = ((ImagesInfo)context.PropertyDescriptor.GetValue(context.Instance)).imageNormal;
				return base.GetPaintValueSupported(context);
			}

			protected override string GetNormalImageAttribValue(Data data)
			{
				// Returns what the last EditValue or GetPaintValueSupported stored; data is not
				// used.
				return image;
			}

			/// <summary>
			/// A background has no rollover image of its own; the rollover state is a property of
			/// its own.
			/// </summary>
			protected override string GetOverImageAttribValue(Data data)
			{
				return null;
			}

			protected override ImageType GetImageType()
			{
				return ImageType.Background;
			}
		}

		private class RepeatConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The four CSS background-repeat keywords; the setters write the chosen string to
				// SetCss unchanged.
				return new TypeConverter.StandardValuesCollection(new string[] { "repeat", "repeat-x", "repeat-y", "no-repeat" });
			}
		}

		private class PositionXConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// PositionXConverter and TextAlignConverter list the same three keywords but stay
				// separate classes, one for each kind of row.
				return new TypeConverter.StandardValuesCollection(new string[] { "left", "center", "right" });
			}
		}

		private class PositionYConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The vertical counterparts of the X keywords, for background-position-y.
				return new TypeConverter.StandardValuesCollection(new string[] { "top", "center", "bottom" });
			}
		}

		private class TextAlignConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(new string[] { "left", "center", "right" });
			}
		}

		private class BorderStyleConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// "none" is listed first; on the separator lines and the titles it removes the
				// line or border, and on every row using this converter a change ends in
				// grid.Refresh.
				return new TypeConverter.StandardValuesCollection(new string[] { "none", "solid", "dotted", "dashed", "double", "groove", "ridge", "inset", "outset" });
			}
		}

		#endregion
	}
}
