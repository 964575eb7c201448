/*
 * Exposes menu-wide settings as attributed properties that a Windows Forms property grid can show,
 * grouped by Category into animation, arrow images, icon size, scroller, cursors, menu delays,
 * offsets and miscellaneous flags. Most getters read the live value from the page in browser
 * through ClientUtil, while the scroller getters return fields mirrored on formMain. Most setters
 * follow one sequence: read the old value through the getter into lastVal, store the property name
 * in lastProperty, enable the undo menu item, then write through ClientUtil. Depending on the
 * setting, they also rebuild the menu, refresh the grid through body, or reopen the first menu.
 * Nested converter and editor classes supply the drop-down value lists and image editors that the
 * properties name in their attributes.
 */
using System;
using System.Text;using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;

namespace Rmm
{
	/// <summary>
	/// formMain is handed to the Data base constructor; browser, formMain, lastVal and lastProperty
	/// are used here without being declared here, so they come through Data.
	/// </summary>
	class MenuSettingsData : Data
	{
		/// <summary>
		/// Reported in place of a computed "auto" cursor by both cursor getters, and one of the two
		/// choices CursorConverter offers.
		/// </summary>
		private const string DEF_CURSOR = "pointer";
		/// <summary>
		/// CSS property name read and written on the two cursor rules.
		/// </summary>
		private const string ATTRIB_CURSOR = "cursor";

		//animation types
		internal const uint ANIMATION_TYPE_NONE_UINT = 0;
		/// <summary>
		/// Each uint code is paired with the display string after it. The codes run from 0 to 7 in
		/// the same order that AnimationTypeConverter lists the strings.
		/// </summary>
		private const string ANIMATION_TYPE_NONE_STRING = "(none)";
		internal const uint ANIMATION_TYPE_FADE_UINT = 1;
		private const string ANIMATION_TYPE_FADE_STRING = "fade";
		internal const uint ANIMATION_TYPE_OUTLINE_UINT = 2;
		private const string ANIMATION_TYPE_OUTLINE_STRING = "outline";
		private const uint ANIMATION_TYPE_DROP_UINT = 3;
		private const string ANIMATION_TYPE_DROP_STRING = "drop";
		private const uint ANIMATION_TYPE_FOLD_LEFT_X_UINT = 4;
		private const string ANIMATION_TYPE_FOLD_LEFT_X_STRING = "fold left horz";
		private const uint ANIMATION_TYPE_FOLD_LEFT_XY_UINT = 5;
		private const string ANIMATION_TYPE_FOLD_LEFT_XY_STRING = "fold left horz/vert";
		private const uint ANIMATION_TYPE_FOLD_RIGHT_X_UINT = 6;
		private const string ANIMATION_TYPE_FOLD_RIGHT_X_STRING = "fold right horz";
		private const uint ANIMATION_TYPE_FOLD_RIGHT_XY_UINT = 7;
		private const string ANIMATION_TYPE_FOLD_RIGHT_XY_STRING = "fold right horz/vert";

		/// <summary>
		/// Used only to call RefreshPropertyGrid after a setter has changed the page.
		/// </summary>
		private MenuSettingsBody body;

		internal MenuSettingsData(FormMain formMain, MenuSettingsBody body)
			: base(formMain)
		{
			this.body = body;
		}

		#region Animation

		/// <summary>
		/// Shown as a display string while the page and formMain.animationType hold a uint code;
		/// the getter and setter translate between the two.
		/// </summary>
		[Category("Animation Add-on Module"), DisplayName("Type")]
		[Description("The menu animation type.")]
		[TypeConverter(typeof(AnimationTypeConverter))]
		public string AnimationType
		{
			get
			{
				// Codes 0 to 6 map to their own strings; 7 and any other value, for example 9,
				// fall to the default and read as "fold right horz/vert".
				switch (ClientUtil.GetAnimationType(browser))
				{
					case ANIMATION_TYPE_NONE_UINT:
						return ANIMATION_TYPE_NONE_STRING;

					case ANIMATION_TYPE_FADE_UINT:
						return ANIMATION_TYPE_FADE_STRING;

					case ANIMATION_TYPE_OUTLINE_UINT:
						return ANIMATION_TYPE_OUTLINE_STRING;

					case ANIMATION_TYPE_DROP_UINT:
						return ANIMATION_TYPE_DROP_STRING;

					case ANIMATION_TYPE_FOLD_LEFT_X_UINT:
						return ANIMATION_TYPE_FOLD_LEFT_X_STRING;

					case ANIMATION_TYPE_FOLD_LEFT_XY_UINT:
						return ANIMATION_TYPE_FOLD_LEFT_XY_STRING;

					case ANIMATION_TYPE_FOLD_RIGHT_X_UINT:
						return ANIMATION_TYPE_FOLD_RIGHT_X_STRING;

					default:
						return ANIMATION_TYPE_FOLD_RIGHT_XY_STRING;
				}
			}

			set
			{
				// Turning on any animation while the animation-delay attribute is nonzero clears that
				// attribute; the user is warned first unless they chose to skip the warning.
				bool restore = (value != ANIMATION_TYPE_NONE_STRING && ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ANIMATION_DELAY) != 0);
				//warn if the current animation setting will be modified and warning is not turned off
				if (formMain.ignoreAnimationSetWarn != "true" && restore)
				{
					// Shown only when restore is true and formMain.ignoreAnimationSetWarn is not
					// exactly "true". The checkbox result is saved into that field before the
					// cancel check, so a ticked box is stored even when the user cancels.
					IgnoreOkayCanDialog warning = new IgnoreOkayCanDialog();
					warning.Text = Properties.Resources.WARN_TITLE_CONTINUE;
					warning.SetMessage(Properties.Resources.WARN_ANIMATION_SET);
					warning.SetCheckboxText(Properties.Resources.WARN_CHECKBOX_GENERIC);
					warning.ShowDialog();
					formMain.ignoreAnimationSetWarn = warning.GetCheckedString();

					// Cancel leaves the animation type and the animation-delay attribute untouched and records
					// nothing for undo.
					if (warning.DialogResult == DialogResult.Cancel)
						return;
				}

				// The delay attribute is cleared only after the dialog was confirmed or skipped.
				// It is not recorded in lastVal, which holds only the previous type string.
				if (restore)
				{
					ClientUtil.SetInfAttrib(browser, ClientConsts.IDX_INF_ATR_ANIMATION_DELAY, 0);
				}

				// Read before formMain.animationType changes, so lastVal keeps the old display
				// string rather than the new one.
				lastVal = this.AnimationType;
				lastProperty = "AnimationType";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Any string not matched here selects code 7. Example: "drop" gives 3, which is
				// stored on formMain and then sent to the page by SetAnimationType.
				switch (value)
				{
					case ANIMATION_TYPE_NONE_STRING:
						formMain.animationType = ANIMATION_TYPE_NONE_UINT;
						break;

					case ANIMATION_TYPE_FADE_STRING:
						formMain.animationType = ANIMATION_TYPE_FADE_UINT;
						break;

					case ANIMATION_TYPE_OUTLINE_STRING:
						formMain.animationType = ANIMATION_TYPE_OUTLINE_UINT;
						break;

					case ANIMATION_TYPE_DROP_STRING:
						formMain.animationType = ANIMATION_TYPE_DROP_UINT;
						break;

					case ANIMATION_TYPE_FOLD_LEFT_X_STRING:
						formMain.animationType = ANIMATION_TYPE_FOLD_LEFT_X_UINT;
						break;

					case ANIMATION_TYPE_FOLD_LEFT_XY_STRING:
						formMain.animationType = ANIMATION_TYPE_FOLD_LEFT_XY_UINT;
						break;

					case ANIMATION_TYPE_FOLD_RIGHT_X_STRING:
						formMain.animationType = ANIMATION_TYPE_FOLD_RIGHT_X_UINT;
						break;

					default:
						formMain.animationType = ANIMATION_TYPE_FOLD_RIGHT_XY_UINT;
						break;
				}
				// After the code is written, the grid is refreshed and the menu rebuilt, and the
				// first menu is reopened with a flag that is false only when "(none)" was chosen.
				ClientUtil.SetAnimationType(browser, formMain.animationType);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, (value != ANIMATION_TYPE_NONE_STRING));
			}
		}

		/// <summary>
		/// The drop-down offers the AnimationRateConverter values from 5 to 50.
		/// </summary>
		[Category("Animation Add-on Module"), DisplayName("Delay")]
		[Description("The amount, in milliseconds, to delay animation frames.")]
		[TypeConverter(typeof(AnimationRateConverter))]
		public uint AnimationDelay
		{
			get
			{
				return ClientUtil.GetAnimationDelay(browser);
			}

			set
			{
				// The old delay is captured before formMain.animationDelay is overwritten. The new
				// value is mirrored on formMain, sent to the page, and then made visible by a grid
				// refresh, a menu rebuild and reopening the first menu.
				lastVal = this.AnimationDelay;
				lastProperty = "AnimationDelay";
				formMain.undoToolStripMenuItem.Enabled = true;
				formMain.animationDelay = value;
				ClientUtil.SetAnimationDelay(browser, formMain.animationDelay);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		/// <summary>
		/// Shares AnimationRateConverter with AnimationDelay, so both offer the same ten values.
		/// </summary>
		[Category("Animation Add-on Module"), DisplayName("Increment")]
		[Description("The amount in pixels that animation frames are made incrementally larger.")]
		[TypeConverter(typeof(AnimationRateConverter))]
		public uint AnimationInc
		{
			get
			{
				return ClientUtil.GetAnimationInc(browser);
			}

			set
			{
				// Same sequence as AnimationDelay: old value captured, formMain.animationInc
				// mirrored, page updated, then grid, menu and first menu refreshed.
				lastVal = this.AnimationInc;
				lastProperty = "AnimationInc";
				formMain.undoToolStripMenuItem.Enabled = true;
				formMain.animationInc = value;
				ClientUtil.SetAnimationInc(browser, formMain.animationInc);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		[Category("Animation Add-on Module"), DisplayName("Top Level Menu Only")]
		[Description("Restrict animation to top level Sub Menus.")]
		public bool AnimationTopLevelOnly
		{
			get
			{
				return ClientUtil.GetAnimationTopLevelOnly(browser);
			}

			set
			{
				// The flag is mirrored on formMain.animationTopLevelOnly before it is sent to the
				// page, then the same three refreshes follow.
				lastVal = this.AnimationTopLevelOnly;
				lastProperty = "AnimationTopLevelOnly";
				formMain.undoToolStripMenuItem.Enabled = true;
				formMain.animationTopLevelOnly = value;
				ClientUtil.SetAnimationTopLevelOnly(browser, formMain.animationTopLevelOnly);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		[Category("Animation Add-on Module"), DisplayName("Outline Color")]
		[Description("The animation outline color.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(UITypeEditor))]
		[TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		public Color AnimationOutlineColor
		{
			get
			{
				// Each read caches the CSS color name on formMain. The setter does not update that
				// field, so it only becomes current again at the next read.
				formMain.animationOutlineColorName = ClientUtil.GetAnimationOutlineColorName(browser);
				return Global.ConvertCssPropertyToColor(formMain.animationOutlineColorName);
			}

			set
			{
				lastVal = this.AnimationOutlineColor;
				lastProperty = "AnimationOutlineColor";
				formMain.undoToolStripMenuItem.Enabled = true;
				// The Color is converted to its CSS form before it is stored. lastVal keeps the
				// previous Color object, not the CSS string.
				string color = Global.ConvertColorToCssProperty(value);
				ClientUtil.SetAnimationOutlineColorName(browser, color);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		#endregion

		#region Arrow Images

		[Category("Arrow Image"), DisplayName("Base Menu Arrow Visible")]
		[Description("Determines whether the Base Menu arrow is visible. You want to set this value to true if your Base Menu contains image labels rather than text labels.")]
		public bool ArrowVisible
		{
			get
			{
				// The page stores a hide flag, so this property is its negation: a stored true
				// reads as false here, and setting true writes false.
				return !ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_BASE_ARROW_HIDE);
			}

			set
			{
				lastVal = this.ArrowVisible;
				lastProperty = "ArrowVisible";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_ARROW_HIDE, !value, true);
				body.RefreshPropertyGrid();
			}
		}

		[Category("Arrow Image"), DisplayName("Down Arrow Images")]
		[Description("The Normal-State and/or Rollover-State images used to display a down arrow.")]
		[Editor(typeof(VerticalArrowImageEditor), typeof(UITypeEditor))]
		[TypeConverter(typeof(ImagesInfoConverter))]
		public ImagesInfo DownArrowImages
		{
			get
			{
				// A fresh ImagesInfo is built from the four vertical-arrow attributes on each
				// read, so changing the returned object has no effect until it is assigned back.
				ImagesInfo info = new ImagesInfo();
				info.imageNormal = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE);
				info.imageOver = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER);
				info.width = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH);
				info.height = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT);
				return info;
			}

			set
			{
				// A null assignment is ignored entirely.
				if (value != null)
				{
					// The refreshProperties flag means reset rather than store. All eight arrow
					// attributes, vertical and horizontal, are cleared and no undo is recorded,
					// and the early return skips OpenFirstMenu, unlike the Right and Left setters.
					if (value.refreshProperties)
					{
						ResetImagesAndRefresh();
						return;
					}
					else
					{
						lastVal = this.DownArrowImages;
						lastProperty = "DownArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;
						// Width and height are kept only while at least one image is set; when
						// both images are null the sizes are cleared too. The sizes are written
						// before the image names.
						if (value.imageNormal != null || value.imageOver != null)
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, null);
						}
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE, value.imageNormal);
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER, value.imageOver);
					}
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}
		/// <summary>
		/// Clears the image names and sizes for both the vertical and horizontal arrows, then
		/// refreshes the grid. All three arrow setters call it when refreshProperties is set.
		/// </summary>
		private void ResetImagesAndRefresh()
		{
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);
			body.RefreshPropertyGrid();
		}
		/// <summary>
		/// RightArrowImages and LeftArrowImages both read and write these same horizontal
		/// attributes, so changing one shows up in the other.
		/// </summary>
		private ImagesInfo GetHorizontalArrowImages()
		{
			ImagesInfo info = new ImagesInfo();
			info.imageNormal = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE);
			info.imageOver = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER);
			info.width = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH);
			info.height = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT);
			return info;
		}

		[Category("Arrow Image"), DisplayName("Right Arrow Images")]
		[Description("The Normal-State and/or Rollover-State images used to display a right arrow.")]
		[TypeConverter(typeof(ImagesInfoConverter))]
		[Editor(typeof(HorizontalArrowImageEditor), typeof(UITypeEditor))]
		public ImagesInfo RightArrowImages
		{
			get
			{
				return GetHorizontalArrowImages();
			}

			set
			{
				if (value != null)
				{
					// Unlike DownArrowImages, a reset here falls through to OpenFirstMenu.
					if (value.refreshProperties)
					{
						ResetImagesAndRefresh();
					}
					else
					{
						lastVal = this.RightArrowImages;
						lastProperty = "RightArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;
						// As with the down arrow, sizes are stored only while an image remains
						// set; otherwise they are cleared along with it.
						if (value.imageNormal != null || value.imageOver != null)
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);
						}
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, value.imageNormal);
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, value.imageOver);
					}
					//always open first sub menu upon save, regardless of refresh setting
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}

		[Category("Arrow Image"), DisplayName("Left Arrow Images")]
		[Description("The Normal-State and/or Rollover-State images used to display a left arrow.")]
		[TypeConverter(typeof(ImagesInfoConverter))]
		[Editor(typeof(HorizontalArrowImageEditor), typeof(UITypeEditor))]
		public ImagesInfo LeftArrowImages
		{
			get
			{
				return GetHorizontalArrowImages();
			}

			set
			{
				if (value != null)
				{
					// Same handling as RightArrowImages, against the same horizontal attributes.
					if (value.refreshProperties)
					{
						ResetImagesAndRefresh();
					}
					else
					{
						lastVal = this.LeftArrowImages;
						lastProperty = "LeftArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;
						if (value.imageNormal != null || value.imageOver != null)
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);
						}
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, value.imageNormal);
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, value.imageOver);
					}
					//always open first sub menu upon save, regardless of refresh setting
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}

		#endregion

		#region Icon Dimensions

		/// <summary>
		/// Written with the true flag to SetInfAttribAndRefreshMenu; no grid refresh follows.
		/// </summary>
		[Category("Icon Image"), DisplayName("Icon Width")]
		[Description("The pixel width of icon images displayed in a menu. All icons used by the menu should conform to this width.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint IconWidth
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_WIDTH);
			}

			set
			{
				lastVal = this.IconWidth;
				lastProperty = "IconWidth";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_WIDTH, value, true);
			}
		}

		/// <summary>
		/// Handled the same way as IconWidth, on the height attribute.
		/// </summary>
		[Category("Icon Image"), DisplayName("Icon Height")]
		[Description("The pixel height of icon images displayed in a menu. All icons used by the menu should conform to this height.")]
		[TypeConverter(typeof(MyUIntConverter))]
		public uint IconHeight
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_HEIGHT);
			}

			set
			{
				lastVal = this.IconHeight;
				lastProperty = "IconHeight";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_HEIGHT, value, true);
			}
		}

		#endregion

		#region Scroller

		[Category("Menu Scroller Add-on Module"), DisplayName("Menu Scroller")]
		[Description("Scroll buttons appear in sub menus if they exceed document height.")]
		public bool Scroller
		{
			get
			{
				// The scroller settings are served from formMain fields rather than read back from
				// the page, so they show what was last set through these properties.
				return formMain.scroller;
			}

			set
			{
				lastVal = this.Scroller;
				lastProperty = "Scroller";
				formMain.undoToolStripMenuItem.Enabled = true;
				formMain.scroller = value;
				// formMain.scroller is updated first and then passed on; the menu is rebuilt
				// before the grid refresh.
				ClientUtil.ToggleScroller(browser, formMain.scroller);
				ClientUtil.RefreshMenu(browser);
				body.RefreshPropertyGrid();
			}
		}

		[Category("Menu Scroller Add-on Module"), DisplayName("Mouse Over Delay")]
		[Description("The amount, in milliseconds, to delay between scroll increments when mouse is over scroller button.")]
		[TypeConverter(typeof(ScrollerDelayConverter))]
		public uint ScrollerOverDelay
		{
			get
			{
				return formMain.scrollerOverDelay;
			}

			set
			{
				lastVal = this.ScrollerOverDelay;
				lastProperty = "ScrollerOverDelay";
				formMain.undoToolStripMenuItem.Enabled = true;
				// The value is sent to the page before formMain is updated; no menu rebuild or
				// grid refresh follows.
				ClientUtil.SetScrollerMouseOverDelay(browser, value);
				formMain.scrollerOverDelay = value;
			}
		}

		[Category("Menu Scroller Add-on Module"), DisplayName("Mouse Down Delay")]
		[Description("The amount, in milliseconds, to delay between scroll increments when mouse is down on scroller button.")]
		[TypeConverter(typeof(ScrollerDelayConverter))]
		public uint ScrollerDownDelay
		{
			get
			{
				return formMain.scrollerDownDelay;
			}

			set
			{
				lastVal = this.ScrollerDownDelay;
				lastProperty = "ScrollerDownDelay";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Same order as ScrollerOverDelay: page first, then the formMain mirror.
				ClientUtil.SetScrollerMouseDownDelay(browser, value);
				formMain.scrollerDownDelay = value;
			}
		}

		#endregion

		#region Cursors
		[Category("Mouse Cursor"), DisplayName("Inactive Cursor")]
		[Description("Specifies what mouse cursor to display when the user hovers the mouse over a menu element that is inactive.")]
		[TypeConverter(typeof(CursorConverter))]
		public string CursorInactive
		{
			get
			{
				// Reads the computed cursor for the rule. "auto" is reported as DEF_CURSOR, so
				// this getter never returns "auto".
				string cursor = ClientUtil.GetCurrentStyle(browser, ".rm-cursor-inactive", ATTRIB_CURSOR);

				if (cursor == "auto")
					return DEF_CURSOR;

				return cursor;
			}

			set
			{
				lastVal = this.CursorInactive;
				lastProperty = "CursorInactive";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Writes the rule's cursor property directly; no menu rebuild or grid refresh is
				// requested.
				ClientUtil.SetCssAttribValue(browser, ".rm-cursor-inactive", ATTRIB_CURSOR, value);
			}
		}

		[Category("Mouse Cursor"), DisplayName("Clickable Cursor")]
		[Description("Specifies what mouse cursor to display when the user hovers the mouse over a menu element that is clickable.")]
		[TypeConverter(typeof(CursorConverter))]
		public string CursorClickable
		{
			get
			{
				// Same "auto" substitution as CursorInactive, applied to the clickable rule.
				string cursor = ClientUtil.GetCurrentStyle(browser, ".rm-cursor-clickable", ATTRIB_CURSOR);

				if (cursor == "auto")
					return DEF_CURSOR;

				return cursor;
			}

			set
			{
				lastVal = this.CursorClickable;
				lastProperty = "CursorClickable";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetCssAttribValue(browser, ".rm-cursor-clickable", ATTRIB_CURSOR, value);
			}
		}
		#endregion

		#region Miscellaneous
		[Category("Miscellaneous"), DisplayName("Overlap Hack")]
		[Description("Hack to prevent form elements from overlapping menus in Internet Explorer 6.0.")]
		public bool OverlapHack
		{
			get
			{
				return ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_OVERLAP_HACK);
			}

			set
			{
				lastVal = this.OverlapHack;
				lastProperty = "OverlapHack";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Unlike most settings this uses SetInfAttrib, so the menu is not rebuilt after
				// the change.
				ClientUtil.SetInfAttrib(browser, ClientConsts.IDX_INF_ATR_OVERLAP_HACK, value);
			}
		}

		[Category("Miscellaneous"), DisplayName("Left Align Sub Menu")]
		[Description("Aligns top level Sub Menus to the left of the Base Menu")]
		public bool LeftAlignSub
		{
			get
			{
				return ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_LEFT_ALIGN_SUB);
			}

			set
			{
				lastVal = this.LeftAlignSub;
				lastProperty = "LeftAlignSub";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Written without the extra flag that several other setters pass, and with no
				// first-menu reopen.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_LEFT_ALIGN_SUB, value);
			}
		}
		#endregion

		#region Menu Delay
		[Category("Menu Delay"), DisplayName("Sub Menu Close")]
		[Description("The amount, in milliseconds, to delay Sub Menus from closing when the mouse exits a Sub Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		public uint MenuDelaySubClose
		{
			get
			{
				// All three delay properties offer the MenuDelayConverter values.
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_SUB_CLOSE);
			}

			set
			{
				lastVal = this.MenuDelaySubClose;
				lastProperty = "MenuDelaySubClose";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_SUB_CLOSE, value);
			}
		}

		[Category("Menu Delay"), DisplayName("Base Menu Close")]
		[Description("The amount, in milliseconds, to delay Sub Menus from closing when the mouse exits the Base Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		public uint MenuDelayBaseClose
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_CLOSE);
			}

			set
			{
				lastVal = this.MenuDelayBaseClose;
				lastProperty = "MenuDelayBaseClose";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_CLOSE, value);
			}
		}

		[Category("Menu Delay"), DisplayName("Base Menu Open")]
		[Description("The amount, in milliseconds, to delay Sub Menus from opening when the mouse enters the Base Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		public uint MenuDelayBaseOpen
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_OPEN);
			}

			set
			{
				lastVal = this.MenuDelayBaseOpen;
				lastProperty = "MenuDelayBaseOpen";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_OPEN, value);
			}
		}

		/// <summary>
		/// Lists 41 standard delays, from 0 to 2000 in steps of 50, and is shared by the three menu
		/// delay properties.
		/// </summary>
		private class MenuDelayConverter : MyUIntConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(
					new uint[]{
						0,
						50,
						100,
						150,
						200,
						250,
						300,
						350,
						400,
						450,
						500,
						550,
						600,
						650,
						700,
						750,
						800,
						850,
						900,
						950,
						1000,
						1050,
						1100,
						1150,
						1200,
						1250,
						1300,
						1350,
						1400,
						1450,
						1500,
						1550,
						1600,
						1650,
						1700,
						1750,
						1800,
						1850,
						1900,
						1950,
						2000
					}
				);
			}
		}
		#endregion

		#region Menu Offsets
		[Category("Menu Offsets"), DisplayName("Base Menu Horizontal")]
		[Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int BaseOffX
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_X);
			}

			set
			{
				lastVal = this.BaseOffX;
				lastProperty = "BaseOffX";
				formMain.undoToolStripMenuItem.Enabled = true;
				// The horizontal base offset is written with the true flag, like the sub menu
				// offsets.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_X, value, true);
			}
		}

		[Category("Menu Offsets"), DisplayName("Base Menu Vertical")]
		[Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int BaseOffY
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y);
			}

			set
			{
				lastVal = this.BaseOffY;
				lastProperty = "BaseOffY";
				formMain.undoToolStripMenuItem.Enabled = true;
				// This is the only offset setter that passes false. It then calls
				// MaybeOffsetBrowserBody and afterwards OpenFirstMenu.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y, value, false);
				ClientUtil.MaybeOffsetBrowserBody(browser);
				ClientUtil.OpenFirstMenu(browser);
			}
		}

		[Category("Menu Offsets"), DisplayName("Sub Menu Horizontal")]
		[Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int SubOffX
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_X);
			}

			set
			{
				lastVal = this.SubOffX;
				lastProperty = "SubOffX";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_X, value, true);
			}
		}

		[Category("Menu Offsets"), DisplayName("Sub Menu Vertical")]
		[Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		public int SubOffY
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y);
			}

			set
			{
				lastVal = this.SubOffY;
				lastProperty = "SubOffY";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y, value, true);
			}
		}
		#endregion

		#region Private Types

		/// <summary>
		/// Lists 28 standard values, 10 to 100 in steps of 10 and then 150 to 1000 in steps of 50,
		/// and is used by both scroller delay properties.
		/// </summary>
		private class ScrollerDelayConverter : MyUIntConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(
					new uint[]{
						10,
						20,
						30,
						40,
						50,
						60,
						70,
						80,
						90,
						100,
						150,
						200,
						250,
						300,
						350,
						400,
						450,
						500,
						550,
						600,
						650,
						700,
						750,
						800,
						850,
						900,
						950,
						1000
					}
				);
			}
		}

		/// <summary>
		/// Offers only "default" and DEF_CURSOR.
		/// </summary>
		private class CursorConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(
					new string[]{
						"default",
						DEF_CURSOR
					}
				);
			}
		}

		/// <summary>
		/// Gives MyImageEditor the current vertical-arrow normal and rollover image values, read
		/// from the data object's browser.
		/// </summary>
		private class VerticalArrowImageEditor : MyImageEditor
		{
			protected override string GetNormalImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE);
			}

			protected override string GetOverImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER);
			}

			protected override ImageType GetImageType()
			{
				return ImageType.Normal;
			}
		}

		/// <summary>
		/// Used by both RightArrowImages and LeftArrowImages, so both editors start from the same
		/// horizontal attributes.
		/// </summary>
		private class HorizontalArrowImageEditor : MyImageEditor
		{
			protected override string GetNormalImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE);
			}

			protected override string GetOverImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER);
			}

			protected override ImageType GetImageType()
			{
				return ImageType.Normal;
			}
		}

		/// <summary>
		/// Lists the display strings in code order 0 to 7, matching the mapping in AnimationType.
		/// </summary>
		private class AnimationTypeConverter : MyStringConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(
					new string[] {
						ANIMATION_TYPE_NONE_STRING,
						ANIMATION_TYPE_FADE_STRING,
						ANIMATION_TYPE_OUTLINE_STRING,
						ANIMATION_TYPE_DROP_STRING,
						ANIMATION_TYPE_FOLD_LEFT_X_STRING,
						ANIMATION_TYPE_FOLD_LEFT_XY_STRING,
						ANIMATION_TYPE_FOLD_RIGHT_X_STRING,
						ANIMATION_TYPE_FOLD_RIGHT_XY_STRING
					}
				);
			}
		}

		/// <summary>
		/// Lists ten standard values, 5 to 50 in steps of 5, and is shared by AnimationDelay and
		/// AnimationInc.
		/// </summary>
		private class AnimationRateConverter : MyUIntConverterValues
		{
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				return new TypeConverter.StandardValuesCollection(
					new uint[] {
						5,
						10,
						15,
						20,
						25,
						30,
						35,
						40,
						45,
						50
					}
				);
			}
		}
		#endregion
	}
}
