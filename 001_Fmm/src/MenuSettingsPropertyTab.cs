/*
 * Builds the list of menu-wide settings for a property tab by taking every descriptor reflected
 * from a MenuSettingsData and copying named ones, in a fixed order, into a new collection. Which
 * entries appear, and which are enabled, depends on current state: the animation type read from
 * the browser, whether the menu is horizontal, the menu alignment, the scroller flag and whether
 * the component has an OverlapHack property. Names not passed to AddPropertyDescriptor never reach
 * the grid.
 */
using System;
using System.ComponentModel;
using Rmm.Properties;
using System.Windows.Forms;

namespace Rmm{
	//*********************************************************************************
	class MenuSettingsPropertyTab : MyPropertyTab{
		//-----------------------------------------------------------------------------
		public override PropertyDescriptorCollection GetProperties(object component,
			Attribute[] attributes)
		{
			// All properties of the component, filtered by the grid's attributes; names are looked
			// up in this pool.
			PropertyDescriptorCollection properties =
				TypeDescriptor.GetProperties(component, attributes);

			// Starts empty; each AddPropertyDescriptor call appends to it.
			PropertyDescriptorCollection newProperties =
				new PropertyDescriptorCollection(new PropertyDescriptor[0]);

			// The component must be a MenuSettingsData, or this cast throws.
			MenuSettingsData msd = (MenuSettingsData)component;
			Type type = msd.GetType();
			FormMain formMain = msd.formMain;

			// Scroller (up/down arrows)
			bool scroller = formMain.scroller;

			// Animation
			uint animType = ClientUtil.GetAnimationType(formMain.browser);
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"AnimationType");
			// The extra boolean enables the entry only when its condition holds, for
			// example animation options only when an animation is set.
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"AnimationTopLevelOnly",
				animType != MenuSettingsData.ANIMATION_TYPE_NONE_UINT, type);
			// Delay and increment only matter for animations other than none and fade.
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"AnimationDelay", animType != MenuSettingsData.ANIMATION_TYPE_NONE_UINT
				&& animType != MenuSettingsData.ANIMATION_TYPE_FADE_UINT, type);
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"AnimationInc", animType != MenuSettingsData.ANIMATION_TYPE_NONE_UINT
				&& animType != MenuSettingsData.ANIMATION_TYPE_FADE_UINT, type);
			// The outline color is enabled only for the outline animation.
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"AnimationOutlineColor",
				animType == MenuSettingsData.ANIMATION_TYPE_OUTLINE_UINT, type);

			// Miscellaneous
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"ArrowVisible");
			// Down-arrow images and LeftAlignSub appear only for horizontal menus.
			if (ClientUtil.IsHorizontalMenu(msd.browser)){
				MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
					"DownArrowImages");
				MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
					"LeftAlignSub");
			}
			
			// Element arrow
			if (msd.formMain.menuAlign == "left"){
				// A menuAlign of "left" shows right-arrow images; any other value shows left-arrow
				// images.
				MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
					"RightArrowImages");
			}
			else{
				MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
					"LeftArrowImages");
			}
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"IconWidth");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"IconHeight");

			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"Scroller");
			// Both delays are enabled only while the scroller flag, read once near the top, is
			// set.
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"ScrollerOverDelay", scroller, type);
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"ScrollerDownDelay", scroller, type);

			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"CursorInactive");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"CursorClickable");
			// OverlapHack is a property of Fast Menu Maker's MenuSettingsData only; Rounded Menu Maker's has none.
			if (properties["OverlapHack"] != null){
				MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
					"OverlapHack");
			}

			// Menu open/close behavior
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"MenuDelayBaseClose");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"MenuDelaySubClose");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"MenuDelayBaseOpen");

			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"BaseOffX");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"BaseOffY");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"SubOffX");
			MyPropertyTab.AddPropertyDescriptor(properties, newProperties,
				"SubOffY");

			return newProperties;
		}

	}//------------------------------- END OF CLASS ------------------------------------
}//------------------------------- END OF NAMESPACE --------------------------------
