/*
 * Supplies the property-grid pieces for the appearance and content dialogs. Each grid subclass
 * overrides CreatePropertyTab to hand back one fixed tab class, whatever tab type is asked for.
 * The tab classes decide which properties of the edited object the grid shows. Two type converters
 * shape values in the grid: one parses colours but replaces transparent with black, and the other
 * turns an ImagesInfo into a short display string. ContentPropertyTab picks content properties by
 * the tag id of the selected tree node, in a fixed display order.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.CodeDom.Compiler;
using System.Globalization;
using Microsoft.Win32;

namespace Rmm
{
    /// <summary>
    /// The tabType argument is ignored, so this grid only ever shows an AppearancePropTabSubNormal.
    /// </summary>
    internal class AppearancePropGridSubNormal : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab( Type tabType )
        {
            return new AppearancePropTabSubNormal();
        }
    }
    internal class AppearancePropGridScrollerOver: MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab( Type tabType )
        {
            return new AppearancePropTabScrollerOver();
        }
    }

    /// <summary>
    /// Transparent colours are not accepted by this converter.
    /// </summary>
    internal class MyColorConverterWithoutTransparent: MyColorConverter
    {
        public override object ConvertFrom( ITypeDescriptorContext context, CultureInfo culture, object value )
        {
            // The base result is cast straight to Color, so a base conversion that yields anything
            // else throws InvalidCastException here.
            Color c = ( Color )base.ConvertFrom( context, culture, value );
            // A parsed transparent colour is stored as black, so the property can never end up
            // transparent.
            if( Global.IsTransparent( c ) )
            {
                c = Color.Black;
            }
            return c;
        }
    }

    internal class AppearancePropTabSubFixed : AppearancePropTabAbstract
    {
        /// <summary>
        /// The four descriptor groups are added in this order, menu first and title last, each
        /// called with false.
        /// </summary>
        protected override void AddDescriptors()
        {
            AddMenuDescriptors( false );
            AddStandardElemDescriptorsFixed( false );
            AddSeparatorDescriptors( false );
            AddTitleDescriptors( false );
        }
    }

    
    internal class ImagesInfoConverter: TypeConverter
    {
        /// <summary>
        /// The value must be a non-null ImagesInfo, or the cast or the field access throws.
        /// Examples: normal "a.gif" with over null gives "a.gif"; normal null with over "b.gif"
        /// gives "(none), b.gif"; both set gives "a.gif, b.gif"; neither gives "(none)".
        /// </summary>
        public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
        {
            // Displays images in title bar.
            ImagesInfo imagesInfo = ( ImagesInfo )value;
            if(  imagesInfo.imageNormal == null &&
                imagesInfo.imageOver == null )
            {
                return "(none)";
            }
            if(  imagesInfo.imageNormal != null &&
                imagesInfo.imageOver == null )
            {
                return imagesInfo.imageNormal;
            }

            if(  imagesInfo.imageNormal == null &&
                imagesInfo.imageOver != null )
            {
                return "(none)" + ", " + imagesInfo.imageOver;
            }
            return imagesInfo.imageNormal + ", " + imagesInfo.imageOver;
        }
    }

    /// <summary>
    /// Holds a pair of image names with a size and a flag. ImagesInfoConverter reads only the two
    /// names.
    /// </summary>
    internal class ImagesInfo
    {
        internal string imageNormal;
        internal string imageOver;
        internal uint width;
        internal  uint height;
        internal  bool refreshProperties;
    }

    internal class ContentPropertyTab : MyPropertyTab
    {
        /// <summary>
        /// The component must be a ContentData, because the cast below throws for any other type.
        /// </summary>
        public override PropertyDescriptorCollection GetProperties( object component, Attribute[] attributes )
        {
            // Every property of the component is fetched first. The calls below then pick from
            // that full set.
            PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties( component, attributes );
            // The result starts empty. Insertion order here is the order the grid shows.
            PropertyDescriptorCollection desiredDescriptors = new PropertyDescriptorCollection( new PropertyDescriptor[0] );

            /*
 ************************************************
  * Class is always ContentData; the PropertyTab is not general enough to deal with
  * Object generally.
  ************************************************
  */
            ContentData content = ( ContentData )component;

            Type contentType = content.GetType();
            TreeNode parentNode = content.body.treeView.SelectedNode.Parent;

            // The tag id decides which groups appear. For example, a menu with a text label and
            // NewWindow false gets Id, ToolTip, Status, LabelType, LabelText, Url, OnClick,
            // NewWindow, TargetFrame, IconImages and MenuWidth.
            int tagId = content.body.GetTagId();
            WebBrowser browser = content.browser;
  
            AddPropertyDescriptor( pdc, desiredDescriptors, "Id" );

            // Order of these must be same as order in which they will appear in PropertyDialog. Simple land, just
            // Change the order here.

            if( tagId != ClientConsts.TAG_ID_SEP )
            {
                AddPropertyDescriptor( pdc, desiredDescriptors, "ToolTip" );
                AddPropertyDescriptor( pdc, desiredDescriptors, "Status" );
            }

            if( tagId == ClientConsts.TAG_ID_MENU   || tagId == ClientConsts.TAG_ID_ITEM )
            {
                AddPropertyDescriptor( pdc, desiredDescriptors, "LabelType" );
                // Exactly one of LabelImages or LabelText is offered, depending on the label kind
                // of the selected body.
                if( content.body.IsImageLabel() )
                {
                    AddPropertyDescriptor( pdc, desiredDescriptors, "LabelImages" );
                }
                else
                {
                    AddPropertyDescriptor( pdc, desiredDescriptors, "LabelText" );
                }

                AddPropertyDescriptor( pdc, desiredDescriptors, "Url" );
                AddPropertyDescriptor( pdc, desiredDescriptors, "OnClick" );
                AddPropertyDescriptor( pdc, desiredDescriptors, "NewWindow" );
                if( ! content.NewWindow )  // Can't set frame if opening new window
                {
                    AddPropertyDescriptor( pdc, desiredDescriptors, "TargetFrame" );
                }
            }
            else if( tagId == ClientConsts.TAG_ID_TITLE )
            {
                // A title offers only its text. It has no link, label-type or icon properties.
                AddPropertyDescriptor( pdc, desiredDescriptors, "LabelText" );
            }

            if( tagId == ClientConsts.TAG_ID_MENU || tagId == ClientConsts.TAG_ID_ITEM)
            {
                AddPropertyDescriptor( pdc, desiredDescriptors, "IconImages" );
            }
            if( tagId == ClientConsts.TAG_ID_MENU )
            {
                AddPropertyDescriptor( pdc, desiredDescriptors, "MenuWidth" );
            }
            
            return desiredDescriptors;
        }
    }
}
