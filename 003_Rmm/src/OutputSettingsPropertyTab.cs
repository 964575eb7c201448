/*
 * Builds the output-settings property tab, choosing which properties appear and passing many of
 * them a flag computed from the current settings. The position type, menu orientation, alignment,
 * data type, data path type and sitemap switch drive both the choices and the flags.
 */
using System;
using System.ComponentModel;

namespace Rmm {
    internal class OutputSettingsPropertyTab : MyPropertyTab {
        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes) {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(component, attributes);
            PropertyDescriptorCollection filteredPDC = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            OutputSettingsData data = (OutputSettingsData) component;
            System.Type dataType = data.GetType();
            // Position and width properties are passed the opposite of this test, while the
            // centring and stretch properties are passed the test itself.
            bool isStaticMenuPos = data.MenuPosType == "static";
            bool isHorizontalMenu = ClientUtil.IsHorizontalMenu(data.browser);
            // Vertical is the complement of horizontal; MenuWidth, MenuStretchVert and
            // MenuContainerWidth are listed only for vertical menus.
            bool isVerticalMenu = !ClientUtil.IsHorizontalMenu(data.browser);

            AddPropertyDescriptor(pdc, filteredPDC, "MenuPosLeft", !isStaticMenuPos, dataType);
            AddPropertyDescriptor(pdc, filteredPDC, "MenuPosTop",  !isStaticMenuPos, dataType);
            if (isVerticalMenu) AddPropertyDescriptor(pdc, filteredPDC, "MenuWidth",  !isStaticMenuPos, dataType);
            // With right alignment, MenuPosType is passed a false flag and the centring and
            // stretch properties are not listed.
            if (data.formMain.menuAlign == "right") AddPropertyDescriptor(pdc, filteredPDC, "MenuPosType", false, dataType);
            else {
                AddPropertyDescriptor(pdc, filteredPDC, "MenuPosType");
                AddPropertyDescriptor(pdc, filteredPDC, "MenuCenter",  isStaticMenuPos, dataType);
                if (isVerticalMenu) {
                    AddPropertyDescriptor(pdc, filteredPDC, "MenuStretchVert", isStaticMenuPos, dataType);
                    // The container width flag needs both a static position and the menu stretch
                    // setting.
                    AddPropertyDescriptor(pdc, filteredPDC, "MenuContainerWidth", isStaticMenuPos && ClientUtil.GetMenuStretch(data.browser), dataType);
                }
            }
            AddPropertyDescriptor(pdc, filteredPDC, "ClassPrefix");
            AddPropertyDescriptor(pdc, filteredPDC, "MenuDataType");
            // Both the JS data name and the data path type are flagged by whether the data type is
            // the JS one.
            AddPropertyDescriptor(pdc, filteredPDC, "JsDataName", data.formMain.menuDataType == Rmm.Properties.Resources.MENU_DATA_TYPE_JS, dataType);
            AddPropertyDescriptor(pdc, filteredPDC, "MenuDataPathType", data.formMain.menuDataType == Rmm.Properties.Resources.MENU_DATA_TYPE_JS, dataType);
            AddPropertyDescriptor(pdc, filteredPDC, "RelativeDataPath", data.formMain.menuDataPathType == Rmm.Properties.Resources.MENU_DATA_PATH_TYPE_RELATIVE, dataType);
            AddPropertyDescriptor(pdc, filteredPDC, "AbsoluteDataPath", data.formMain.menuDataPathType == Rmm.Properties.Resources.MENU_DATA_PATH_TYPE_ABSOLUTE, dataType);
            AddPropertyDescriptor(pdc, filteredPDC, "Dtd");
            AddPropertyDescriptor(pdc, filteredPDC, "CreateSitemap");
            // SitemapSite's flag follows the sitemap switch.
            AddPropertyDescriptor(pdc, filteredPDC, "SitemapSite", data.formMain.createSitemap, dataType);
            return filteredPDC;
        }
    }
}
