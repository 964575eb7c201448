/*
 * Builds the list of property descriptors that one appearance tab shows in a property grid.
 * GetProperties reads the component's filtered properties into pdcSrc, starts an empty pdcDst,
 * caches the AppearanceData with its runtime type and main form, and then calls the virtual
 * AddDescriptors. Derived tabs override AddDescriptors to call the protected Add* helpers, and
 * each helper copies named descriptors from pdcSrc into pdcDst in call order. Several helpers
 * first query the page in the web browser, through an info attribute or a computed CSS style, to
 * decide whether to add a group or which flag to pass. The fields are shared state that is reset
 * on every GetProperties call, so the helpers only work while AddDescriptors is running.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace Rmm
{
    abstract class AppearancePropTabAbstract : MyPropertyTab
    {
        /// <summary>
        /// Properties of the current component, already filtered by the grid's attributes; every
        /// helper copies from here.
        /// </summary>
        protected PropertyDescriptorCollection pdcSrc;
        /// <summary>
        /// Replaced by a new empty collection on each GetProperties call, and returned once
        /// AddDescriptors has filled it.
        /// </summary>
        protected PropertyDescriptorCollection pdcDst; //derived tabs may require use of this
        /// <summary>
        /// Taken from data.formMain; the tab-style and CSS checks query its browser.
        /// </summary>
        protected FormMain formMain;
        /// <summary>
        /// Runtime type of data, passed to every four-argument AddPropertyDescriptor call.
        /// </summary>
        protected Type dataType;
        /// <summary>
        /// Component being shown; its browser and selector strings drive the conditional groups.
        /// </summary>
        protected AppearanceData data;

        /// <summary>
        /// Reads data.browser, so it can only be used after GetProperties has set data.
        /// </summary>
        protected bool IsHorizontalMenu()
        {
            return ClientUtil.IsHorizontalMenu( this.data.browser);
        }

        /// <summary>
        /// Adds menu-box descriptors for the base menu when isBase is true, or for a submenu
        /// otherwise; both cases start with padding and the background-image group.
        /// </summary>
        protected void AddMenuDescriptors(bool isBase)
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuPaddingAll");
            AddMenuImageDescriptors();

            bool isInherited;

            if (isBase)
            {
                // The inherit info attribute is negated for the four style descriptors below, so
                // an inherited base menu passes false as their flag and a non-inherited one passes
                // true.
                isInherited = ClientUtil.GetInfAttribAsBool(data.browser, ClientConsts.IDX_INF_ATR_BASE_INHERIT);
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuHide");
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuRadius", !isInherited, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuRectangular", !isInherited, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuBackgroundColor", !isInherited, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuBorderColor", !isInherited, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuOffX");
                AddPropertyDescriptor(pdcSrc, pdcDst, "BaseMenuOffY");
            }
            else //submenu
            {
                // The shadow colors get flag false when the shadow-offset info attribute is 0 and
                // true for any other value, such as 4; the offset descriptor itself is always
                // added.
                bool shadowDisabled = ClientUtil.GetInfAttribAsUint(data.browser, ClientConsts.IDX_INF_ATR_SHADOW_OFFSET) == 0;
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuShadowBackgroundColor", !shadowDisabled, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuShadowBorderColor", !shadowDisabled, dataType);
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuShadowOffset");

                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuBackgroundColor");
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuBorderColor");
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuRadius");
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuRectangular");
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOpacity");

                // Column width, color and image descriptors are added only when the menu in
                // data.browser contains a column.
                if (ClientUtil.ContainsColumn(data.browser))
                {
                    AddPropertyDescriptor(pdcSrc, pdcDst, "ColWidth");
                    AddPropertyDescriptor(pdcSrc, pdcDst, "ColBackgroundColor");
                    AddPropertyDescriptor(pdcSrc, pdcDst, "ColBackgroundUrl");
                }

                // Offsets are added last in both branches.
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOffX");
                AddPropertyDescriptor(pdcSrc, pdcDst, "SubMenuOffY");
            }
        }

        /// <summary>
        /// Adds element descriptors that do not change with state: arrow padding (when arrows are
        /// used), font settings, icon padding, text alignment and padding.
        /// </summary>
        protected void AddStandardElemDescriptorsFixed(bool isBase)
        {
            MaybeAddArrowDescriptors();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontFamily");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontSize");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBold");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemItalic");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemCaps");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingLeft");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingRight");
            // Text alignment is left out only for a horizontal base menu; submenus and vertical
            // base menus always get it.
            if( !isBase || !IsHorizontalMenu())
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextAlign");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemPaddingWidth");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuLabelPaddingHeight");
        }

        /// <summary>
        /// Normal-state element descriptors: the background-image group first, then underline, text
        /// color and background color.
        /// </summary>
        protected void AddStandardElemDescriptorsNormal()
        {
            AddElemImageDescriptorsNormal();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemUnderline");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBackgroundColor");
        }

        /// <summary>
        /// Over-state element descriptors; the border group depends on the style currently applied
        /// to the over selector.
        /// </summary>
        protected void AddStandardElemDescriptorsOver()
        {
            AddElemImageDescriptorsOver();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBackgroundColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverTextColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverUnderline");
            // The six border descriptors are added only when the computed border-style is not
            // exactly the string "none".
            if (ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_ELEM_OVER, "border-style") != "none")
            {
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderStyleAll");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorAll");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorTop");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorRight");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorBottom");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBorderColorLeft");
            }
        }

        /// <summary>
        /// Only the text color; AddTabDisabledDescriptors also adds a background color.
        /// </summary>
        protected void AddStandardElemDisabledDescriptors()
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemDisabledTextColor");
        }

        /// <summary>
        /// Fixed tab descriptors followed by the same font and icon descriptors as the element
        /// variant, but without text alignment or label padding.
        /// </summary>
        protected void AddTabDescriptorsFixed()
        {
            uint tabStyleId = ClientUtil.GetInfAttribAsUint( formMain.browser, ClientConsts.IDX_INF_ATR_TAB_STYLE_ID);
            // Shape, radius and rectangular get flag false for the Squares or Tabs style ids and
            // true for any other id.
            bool isSquaresOrTabs = (tabStyleId == (uint) TabStyleId.Squares || tabStyleId == (uint) TabStyleId.Tabs);
            
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabStyleRendered");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabShape", !isSquaresOrTabs, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabRadius", !isSquaresOrTabs, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabRectangular", !isSquaresOrTabs, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabSep");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingWidth");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingTop");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabPaddingBottom");

            // Arrow padding, when used, comes after the tab group.
            MaybeAddArrowDescriptors();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontFamily");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemFontSize");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBold");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemItalic");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemCaps");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingLeft");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemIconPaddingRight");
        }

        /// <summary>
        /// The tab style is read from formMain.browser, unlike the menu checks, which read
        /// data.browser.
        /// </summary>
        protected void AddTabDescriptorsNormal()
        {
            uint tabStyleId = ClientUtil.GetInfAttribAsUint( formMain.browser, ClientConsts.IDX_INF_ATR_TAB_STYLE_ID);
            // Background and border colors get flag true only for the Button style id, and false
            // for Squares, Tabs or any other id.
            bool isButton = (tabStyleId == (uint) TabStyleId.Button);

            AddPropertyDescriptor(pdcSrc, pdcDst, "TabBackgroundColor", isButton, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabBorderColor", isButton, dataType);
            AddElemImageDescriptorsNormal();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemUnderline");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemTextColor");
        }

        /// <summary>
        /// Over-state tab descriptors; the text color and underline use the shared MenuElemOver
        /// names, while the background and border colors use Tab-specific names.
        /// </summary>
        protected void AddTabOverDescriptors()
        {
            AddElemImageDescriptorsOver();
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverTextColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverUnderline");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabOverBackgroundColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TabOverBorderColor");
        }

        /// <summary>
        /// Arrow padding is skipped when the no-arrow-images info attribute is true; both fixed
        /// helpers call this method first.
        /// </summary>
        protected void MaybeAddArrowDescriptors()
        {
            bool noArrowImages = ClientUtil.GetInfAttribAsBool(data.browser, ClientConsts.IDX_INF_ATR_NO_ARROW_IMAGES);
            if (!noArrowImages)
            {
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowPaddingLeft");
                AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemArrowPaddingRight");
            }
        }

        /// <summary>
        /// Horizontal separators only expose a width and a background image.
        /// </summary>
        protected void AddHorizontalSeparatorDescriptors()
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorWidth");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBackgroundUrl");
        }

        /// <summary>
        /// Vertical separators: top and bottom borders, then padding on all four sides.
        /// </summary>
        protected void AddVerticalSeparatorDescriptors()
        {

            // Each side is checked on its own: that side's color and width get flag true only when
            // its computed style is not "none", while its style descriptor is added in every case.
            string style = ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_SEP_INNER, "border-top-style");
            bool borderEnabled = (style != "none");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderColorTop", borderEnabled, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderWidthTop", borderEnabled, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderStyleTop");

            style = ClientUtil.GetCurrentStyle(formMain.browser, data.SEL_SEP_INNER, "border-bottom-style");
            borderEnabled = (style != "none");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderColorBottom", borderEnabled, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderWidthBottom", borderEnabled, dataType);
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorBorderStyleBottom");

            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingTop");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingRight");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingBottom");
            AddPropertyDescriptor(pdcSrc, pdcDst, "SeparatorPaddingLeft");
        }

        /// <summary>
        /// Title font, colors, image and padding are always added; the border group follows.
        /// </summary>
        protected void AddTitleDescriptors()
        {
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleFontFamily");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleFontSize");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBold");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleItalic");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleCaps");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleUnderline");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleTextAlign");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleTextColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBackgroundColor");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TitleBackgroundUrl");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImageRepeat");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImagePositionX");
            AddPropertyDescriptor(pdcSrc, pdcDst, "TitleImagePositionY");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleLabelPaddingTop");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleLabelPaddingRight");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleLabelPaddingBottom");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleLabelPaddingLeft");

            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderStyle");

            // TitleBorderStyle is added before this check; the color and width descriptors get
            // flag true only when the computed border-style of the title selector is not "none".
            string style = ClientUtil.GetCurrentStyle( formMain.browser, data.SEL_TITLE_ELEM, "border-style");
            bool borderEnabled = (style != "none");
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderColorAll", borderEnabled, dataType);
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderColorTop", borderEnabled, dataType);
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderColorRight", borderEnabled, dataType);
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderColorBottom", borderEnabled, dataType);
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderColorLeft", borderEnabled, dataType);
            AddPropertyDescriptor( pdcSrc, pdcDst, "TitleBorderWidthAll", borderEnabled, dataType);
        }

        /// <summary>
        /// Disabled-state tab descriptors: text and background colors.
        /// </summary>
        protected void AddTabDisabledDescriptors()
        {
            AddPropertyDescriptor( pdcSrc, pdcDst, "MenuElemDisabledTextColor");
            AddPropertyDescriptor( pdcSrc, pdcDst, "MenuElemDisabledBackgroundColor");
        }

        /// <summary>
        /// Hook for derived tabs. The base version adds nothing, so a tab that does not override it
        /// returns an empty collection.
        /// </summary>
        protected virtual void AddDescriptors()
        {
        }

        /// <summary>
        /// Image group for the menu box: URL, repeat and X/Y position.
        /// </summary>
        void AddMenuImageDescriptors()
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuBackgroundUrl");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageRepeat");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageImagePositionX");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuImageImagePositionY");
        }

        /// <summary>
        /// Image group for elements in the normal state.
        /// </summary>
        void AddElemImageDescriptorsNormal()
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemBackgroundUrl");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImageRepeat");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImagePositionX");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemImagePositionY");
        }

        /// <summary>
        /// Image group for elements in the over state.
        /// </summary>
        void AddElemImageDescriptorsOver()
        {
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverBackgroundUrl");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImageRepeat");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImagePositionX");
            AddPropertyDescriptor(pdcSrc, pdcDst, "MenuElemOverImagePositionY");
        }

        /// <summary>
        /// Rebuilds the descriptor list on every call, so any browser-dependent choice reflects the
        /// page as it is at that moment.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
        {
            pdcSrc = TypeDescriptor.GetProperties(component, attributes);	// Get filtered properties
            pdcDst = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            this.data = (AppearanceData)component; //type cast instead of using 'as', so exception is thorwn if invalid
            dataType = data.GetType();
            formMain = data.formMain;

            // All five fields must be set before this call, because every helper reads them.
            AddDescriptors();

            return pdcDst;
        }
    }
}
