/*
 * Builds the property list for a content node's property-grid tab. It starts from every property
 * TypeDescriptor reports for the component, then copies only the named ones into a new collection,
 * so unnamed properties are hidden. Which names are copied depends on the tag kind of the selected
 * node and on a few current values of the data.
 */
using System;
using System.ComponentModel;

namespace Rmm {
    internal class ContentPropertyTab : MyPropertyTab {
        public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes) {
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(component, attributes);
            PropertyDescriptorCollection filteredPDC = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
            ContentData data = (ContentData) component;
            System.Type dataType = data.GetType();
            bool isRootNode = data.body.treeView.SelectedNode.Parent == null;
            int tagId = data.body.GetTagId();

            AddPropertyDescriptor(pdc, filteredPDC, "ToolTip");
            AddPropertyDescriptor(pdc, filteredPDC, "Status");
            // Menus and items get the label, link and window properties, titles get only
            // LabelText, and any other tag kind gets just ToolTip, Status and Id.
            if (tagId == ClientConsts.TAG_ID_MENU || tagId == ClientConsts.TAG_ID_ITEM) {
                AddPropertyDescriptor(pdc, filteredPDC, "LabelType");
                // Only one of LabelImages and LabelText is listed, chosen by whether the label is
                // an image label.
                if (data.body.IsImageLabel()) AddPropertyDescriptor(pdc, filteredPDC, "LabelImages");
                else                          AddPropertyDescriptor(pdc, filteredPDC, "LabelText");
                AddPropertyDescriptor(pdc, filteredPDC, "Url");
                AddPropertyDescriptor(pdc, filteredPDC, "OnClick");
                AddPropertyDescriptor(pdc, filteredPDC, "NewWindow");
                AddPropertyDescriptor(pdc, filteredPDC, "Disabled");
                // TargetFrame is offered only while NewWindow is false.
                if (!data.NewWindow) AddPropertyDescriptor(pdc, filteredPDC, "TargetFrame");
            } else if (tagId == ClientConsts.TAG_ID_TITLE) AddPropertyDescriptor(pdc, filteredPDC, "LabelText");
            AddPropertyDescriptor(pdc, filteredPDC, "Id");
            if (tagId == ClientConsts.TAG_ID_MENU || tagId == ClientConsts.TAG_ID_ITEM) AddPropertyDescriptor(pdc, filteredPDC, "IconImages");
            // MenuWidth is listed for menus only, not for items.
            if (tagId == ClientConsts.TAG_ID_MENU) AddPropertyDescriptor(pdc, filteredPDC, "MenuWidth");
            return filteredPDC;
        }
    }
}
