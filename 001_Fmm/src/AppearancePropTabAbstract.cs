/*
 * Builds the filtered, ordered list of property rows that an appearance tab shows for an
 * AppearanceData object. GetProperties takes every descriptor of the component and caches the
 * object, its FormMain and the Office and horizontal-menu flags. It then calls the virtual
 * AddDescriptors, where each subclass picks rows by name through the shared helpers below. Those
 * helpers read live computed styles and info attributes from the browser to decide which rows
 * appear and which are copied as read-only. Only rows added during AddDescriptors reach the grid,
 * in the order they were added.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
	internal abstract class AppearancePropTabAbstract : MyPropertyTab
	{
		#region " Member Variables "
		/// <summary>
		/// Every descriptor of the current component, looked up by name; rebuilt on each
		/// GetProperties call.
		/// </summary>
		protected PropertyDescriptorCollection pdcSrc;
		/// <summary>
		/// The rows handed back to the grid; starts empty on each call and grows only through the
		/// AddPropertyDescriptor helpers.
		/// </summary>
		protected PropertyDescriptorCollection pdcDst;
		protected FormMain formMain;
		/// <summary>
		/// Runtime type of the current component, passed on when a read-only copy of a descriptor
		/// is built.
		/// </summary>
		protected Type dataType;
		protected AppearanceData data;
		/// <summary>
		/// Cached per GetProperties call: Office-style when FormMain's menuType is exactly
		/// "office", horizontal as reported by ClientUtil for data.browser.
		/// </summary>
		private bool isOfficeMenu, isHorizontalMenu;
		#endregion


		/// <summary>
		/// All fields are assigned before AddDescriptors runs, and every helper below reads them,
		/// so the helpers must only be called from within AddDescriptors. A component that isn't an
		/// AppearanceData fails at the cast.
		/// </summary>
		public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
		{
			pdcSrc = TypeDescriptor.GetProperties(component, attributes);
			pdcDst = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
			data = (AppearanceData) component;
			dataType = data.GetType();
			formMain = data.formMain;
			isOfficeMenu = formMain.menuType == "office";
			isHorizontalMenu = ClientUtil.IsHorizontalMenu(data.browser);
			AddDescriptors();
			return pdcDst;
		}

		#region " Menu-related methods "

		/// <summary>
		/// all menus
		/// </summary>
		protected void AddMenuDescriptors(bool isBase)
		{
			// Padding, image and per-side border rows come first for both kinds of menu. isBase
			// then picks either the base background and offset rows or the submenu shadow,
			// opacity, column and offset rows.
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuPaddingAll");
			AddMenuImageDescriptors();
			AddMenuBorderColorDescriptors();
			if (isBase)
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuBackgroundColor");
				AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuOffX");
				AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuOffY");
			}
			else
			{
				// The shadow color row stays visible but read-only while the shadow offset
				// attribute is 0; any non-zero offset makes it editable.
				bool enabled =
					ClientUtil.GetInfAttribAsUint(data.browser, ClientConsts.IDX_INF_ATR_SHADOW_OFFSET) == 0 ? false : true;
				AddPropertyDescriptor
					(pdcSrc, pdcDst, "SubMenuShadowBackgroundColor", enabled, dataType);
				AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuShadowOffset");
				AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOpacity");
				AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuBackgroundColor");
				// Column width and background rows appear only when the browser reports that the
				// menu contains columns.
				if (ClientUtil.ContainsColumn(data.browser))
				{
					AddPropertyDescriptor(pdcSrc, pdcDst, "ColWidth");
					AddPropertyDescriptor(pdcSrc, pdcDst, "ColBackgroundColor");
					AddPropertyDescriptor(pdcSrc, pdcDst, "ColBackgroundUrl");
				}
				AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOffX");
				AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOffY");
			}
		}

		/// <summary>
		/// standard not-over elem code shared between some menus
		/// that doesn't depend on style
		/// </summary>
		protected void AddStandardElemDescriptorsFixed(bool isBase)
		{
			// With isAll true only the arrow padding rows can come from here; the arrow background
			// rows are added only by the style-dependent paths.
			MaybeAddArrowDescriptors(true);
			if (isOfficeMenu)
			{
				// Icon bar rows are offered on Office menus everywhere except the top bar of a
				// horizontal menu. For example, a horizontal Office menu shows them for its
				// submenus (isBase false) but not for the bar itself.
				if (!isBase || !ClientUtil.IsHorizontalMenu(data.browser))
				{
					AddPropertyDescriptor(pdcSrc, pdcDst, "IconBarBackgroundColor");
					AddPropertyDescriptor(pdcSrc, pdcDst, "IconBarBackgroundUrl");
					AddPropertyDescriptor(pdcSrc, pdcDst, "IconBarImageRepeat");
					AddPropertyDescriptor(pdcSrc, pdcDst, "IconBarImagePositionX");
					AddPropertyDescriptor(pdcSrc, pdcDst, "IconBarImagePositionY");
				}
			}
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingLeft");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingRight");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontFamily");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontSize");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBold");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemItalic");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemCaps");
			// Text alignment is left out for the top bar of a horizontal menu in the same way.
			if (!isBase || !isHorizontalMenu)
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextAlign");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemPaddingWidth");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuLabelPaddingHeight");
		}

		/// <summary>
		/// standard not-over elem code shared between some menus
		/// that depends on the menu style; save as static tooltips for now
		/// </summary>
		protected void AddStandardElemDescriptorsNormal()
		{
			MaybeAddArrowDescriptors(false);
			AddElemImageDescriptorsNormal();
			AddElemBorderColorDescriptorsNormal();
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemUnderline");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBackgroundColor");
		}

		#region " AddBorderColorDescriptors helpers "

		/// <summary>
		/// A side's color row appears only when that side's computed border style on the menu
		/// selector isn't "none". The combined All row comes last and only when all four sides
		/// qualified. For example, top and bottom solid with left and right "none" gives the Top
		/// and Bottom rows, numDescs 2, and no All row.
		/// </summary>
		protected void AddMenuBorderColorDescriptors()
		{
			uint numDescs = 0;
			if(ClientUtil.GetCurrentStyle(formMain.browser,data.SEL_MENU, "border-top-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBorderColorTop");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_MENU, "border-right-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBorderColorRight");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_MENU, "border-bottom-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBorderColorBottom");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_MENU, "border-left-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBorderColorLeft");
				numDescs++;
			}
			if (numDescs == 4)
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBorderColorAll");
		}
		/// <summary>
		/// Same per-side rule as the menu version, applied to the element selector and its
		/// normal-state color rows.
		/// </summary>
		private void AddElemBorderColorDescriptorsNormal()
		{
			uint numDescs = 0;
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-top-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBorderColorTop");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-right-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBorderColorRight");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-bottom-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBorderColorBottom");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-left-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBorderColorLeft");
				numDescs++;
			}
			if (numDescs == 4)
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBorderColorAll");
		}
		/// <summary>
		/// Reads the same element selector and border-style values as the normal-state version, so
		/// the over-state sides shown always match the normal-state ones.
		/// </summary>
		private void AddElemBorderColorDescriptorsOver()
		{
			uint numDescs = 0;
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-top-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorTop");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-right-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorRight");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-bottom-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorBottom");
				numDescs++;
			}
			if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "border-left-style") != "none")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorLeft");
				numDescs++;
			}
			if (numDescs == 4)
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorAll");
		}
		#endregion

		/// <summary>
		/// standard over elem code shared between some menus
		/// that depends on the menu style; save as static tooltips for now
		/// </summary>
		protected void AddStandardElemDescriptorsOver(bool isBase)
		{
			// Unlike the fixed path, the over-state arrow rows appear only when padding-right is
			// exactly "0px", and no padding rows are added here.
			MaybeAddArrowDescriptorsOver();
			AddElemImageDescriptorsOver();
			// Office menus, except the top bar of a horizontal menu, get the single Office
			// over-border row. Every other case falls back to the per-side over-border rows.
			if (isOfficeMenu && (!isBase || !ClientUtil.IsHorizontalMenu(data.browser)))
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorOffice");
			else
				AddElemBorderColorDescriptorsOver();
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverUnderline");
		}

		/// <summary>
		/// tab over element appearance including table/jsDom tab colors
		/// </summary>
		protected void AddTabDescriptorsOver()
		{
			// Tabs use the tab-specific background and border color rows instead of the element
			// over background and per-side border rows.
			AddElemImageDescriptorsOver();
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverUnderline");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabOverBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabOverBorderColor");
		}


		/// <summary>
		/// When the no-arrow-images attribute is true, nothing is added. If not, isAll adds the arrow paddings,
		/// and otherwise the arrow background settings are added only when padding-right is exactly
		/// "0px".
		/// </summary>
		protected void MaybeAddArrowDescriptors(bool isAll)
		{
			bool noArrowImages = ClientUtil.GetInfAttribAsBool(data.browser, ClientConsts.IDX_INF_ATR_NO_ARROW_IMAGES);
			if (!noArrowImages)
			{
				// The padding-right test is an exact string match on the computed value, so "0px"
				// qualifies while "4px" does not.
				if (isAll)
				{
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowPaddingLeft");
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowPaddingRight");
				}
				else if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "padding-right") == "0px")
				{
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowBackgroundColor");
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowBackgroundUrl");
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowImageRepeat");
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowImagePositionX");
					AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowImagePositionY");
				}
			}
		}

		protected void MaybeAddArrowDescriptorsOver()
		{
			// Same no-arrow-images and padding-right test as the non-isAll arrow path, but it adds
			// the over-state rows.
			bool noArrowImages = ClientUtil.GetInfAttribAsBool(data.browser, ClientConsts.IDX_INF_ATR_NO_ARROW_IMAGES);
			if (!noArrowImages &&
				ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM, "padding-right") == "0px")
			{
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowOverBackgroundColor");
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowOverBackgroundUrl");
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowOverImageRepeat");
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowOverImagePositionX");
				AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowOverImagePositionY");
			}
		}

		protected void AddSeparatorDescriptors(bool isBase)
		{
			// Only the top bar of a horizontal menu gets the horizontal separator rows; submenus
			// and vertical menus get the vertical set.
			if (isHorizontalMenu && isBase)
				AddHorizontalSeparatorDescriptors();
			else
				AddVerticalSeparatorDescriptors();
		}
		protected void AddHorizontalSeparatorDescriptors()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBackgroundUrl");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorImagePositionY");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorImageRepeat");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorWidth");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderLeft");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderWidthLeft");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderRight");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderWidthRight");
		}
		protected void AddVerticalSeparatorDescriptors()
		{
			// The top and bottom sides are checked separately. Color and width turn read-only
			// while the inner separator's border style on that side is "none", and the style row
			// stays editable whatever its value.
			string val = ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_SEP_INNER, "border-top-style");
			bool enabled = val != "none";
			AddPropertyDescriptor
				(pdcSrc, pdcDst, "SeparatorBorderColorTop", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "SeparatorBorderWidthTop", enabled, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderStyleTop");

			val = ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_SEP_INNER, "border-bottom-style");
			enabled = val != "none";
			AddPropertyDescriptor
				(pdcSrc, pdcDst, "SeparatorBorderColorBottom", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "SeparatorBorderWidthBottom", enabled, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderStyleBottom");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingTop");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingRight");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingBottom");
			AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingLeft");
		}

		#endregion	" Menu-related methods "

		#region " Title-related methods "

		/// <summary>
		/// the standard new-style task-bar title elements
		/// </summary>
		protected void AddTitleDescriptors(bool isBase)
		{
			// The title rows are skipped only for the top bar of a horizontal menu.
			if (!isHorizontalMenu || !isBase)
				AddTitleDescriptors();
		}

		protected void AddTitleDescriptors()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleFontFamily");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleFontSize");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBold");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleItalic");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleCaps");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleUnderline");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleTextAlign");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBackgroundUrl");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImageRepeat");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImagePositionX");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImagePositionY");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleLabelPaddingTop");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleLabelPaddingRight");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleLabelPaddingBottom");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleLabelPaddingLeft");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBorderStyle");

			// A single check of the title's border-style governs all six color and width rows,
			// which are shown read-only when it computes to "none". TitleBorderStyle above stays
			// editable either way.
			string val = ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_TITLE_ELEM, "border-style");
			bool enabled = val != "none";
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderColorAll", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderColorTop", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderColorRight", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderColorBottom", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderColorLeft", enabled, dataType);
			AddPropertyDescriptor
					(pdcSrc, pdcDst, "TitleBorderWidthAll", enabled, dataType);
		}
		#endregion " Title-related methods "



		#region " Rows of the tabs shared with Rounded Menu Maker "

		protected bool IsHorizontalMenu()
		{
			// Returns the value cached by the last GetProperties call, and false before any call.
			return isHorizontalMenu;
		}

		/// <summary>
		/// tab not-over element appearance; shape, radius and rectangular rows are editable only
		/// for the Button tab style
		/// </summary>
		protected void AddTabDescriptorsFixed()
		{
			// Shape, radius and rectangular turn read-only only for the Squares and Tabs style
			// ids. Any other id, Button included, leaves them editable.
			uint tabStyleId = ClientUtil.GetInfAttribAsUint(formMain.browser, ClientConsts.IDX_INF_ATR_TAB_STYLE_ID);
			bool isSquaresOrTabs = (tabStyleId == (uint)TabStyleId.Squares || tabStyleId == (uint)TabStyleId.Tabs);

			AddPropertyDescriptor(pdcSrc, pdcDst, "TabStyleRendered");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabShape", !isSquaresOrTabs, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabRadius", !isSquaresOrTabs, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabRectangular", !isSquaresOrTabs, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabSep");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingWidth");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingTop");
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingBottom");
			// Next come the same arrow padding, icon padding and font rows as the standard fixed
			// element path, without its icon-bar, alignment or padding rows.
			MaybeAddArrowDescriptors(true);
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingLeft");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingRight");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontFamily");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontSize");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBold");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemItalic");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemCaps");
		}

		/// <summary>
		/// tab normal element appearance; the tab colours are editable only for the Button tab style
		/// </summary>
		protected void AddTabDescriptorsNormal()
		{
			// Here the test is an exact match: the two tab color rows are editable only for the
			// Button id and read-only for every other id.
			uint tabStyleId = ClientUtil.GetInfAttribAsUint(formMain.browser, ClientConsts.IDX_INF_ATR_TAB_STYLE_ID);
			bool isButton = (tabStyleId == (uint)TabStyleId.Button);

			AddPropertyDescriptor(pdcSrc, pdcDst, "TabBackgroundColor", isButton, dataType);
			AddPropertyDescriptor(pdcSrc, pdcDst, "TabBorderColor", isButton, dataType);
			AddElemImageDescriptorsNormal();
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemUnderline");
		}

		/// <summary>
		/// Tabs get both the disabled text and disabled background rows; standard elements below
		/// get only the text color.
		/// </summary>
		protected void AddTabDisabledDescriptors()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemDisabledTextColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemDisabledBackgroundColor");
		}

		protected void AddStandardElemDisabledDescriptors()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemDisabledTextColor");
		}
		#endregion

		/// <summary>
		/// The default adds nothing, so a subclass that doesn't override it gives the grid an empty
		/// collection.
		/// </summary>
		protected virtual void AddDescriptors() {}

		/// <summary>
		/// special case image property for the global menu
		/// </summary>
		private void AddMenuImageDescriptors()
		{
			// Every name passed to the helpers is looked up by string in pdcSrc, so it must match
			// a property of the data object exactly as spelled.
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBackgroundUrl");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageRepeat");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageImagePositionX");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageImagePositionY");
		}
		private void AddElemImageDescriptorsNormal()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBackgroundUrl");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImageRepeat");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImagePositionX");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImagePositionY");
		}
		private void AddElemImageDescriptorsOver()
		{
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBackgroundUrl");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImageRepeat");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImagePositionX");
			AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImagePositionY");
		}
	}
}
