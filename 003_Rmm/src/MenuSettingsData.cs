/*
 * Exposes menu-wide settings as editable properties, grouped by Category attributes into
 * animation, arrow image, icon size, scroller, cursor, delay and offset sections for a property
 * grid. Most getters read live values from the menu in browser through ClientUtil, and most
 * setters write straight back to it, so the grid and the rendered menu share one store. Scroller
 * and its two delays are the exception: their getters read fields on formMain instead. Before
 * changing anything, most setters copy the current value into lastVal and the property name into
 * lastProperty and enable the undo menu item. They then refresh the menu and often the owning
 * body's grid. Nested converter and editor classes supply the drop-down choices and tell a shared
 * image editor which attributes hold the arrow images.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// Data that represents a Menu Settings.
	/// </summary>
	class MenuSettingsData : Data
	{
		#region Constants

		/// <summary>
		/// The default mouse cursor value.
		/// </summary>
		private const string DEF_CURSOR = "pointer";

		/// <summary>
		/// Attribute name for cursor property.
		/// </summary>
		private const string ATTRIB_CURSOR = "cursor";

		/// <summary>
		/// Animation type none value.
		/// </summary>
		internal const uint ANIMATION_TYPE_NONE_UINT = 0;

		/// <summary>
		/// Animation type none value.
		/// </summary>
		private const string ANIMATION_TYPE_NONE_STRING = "(none)";

		/// <summary>
		/// Animation type fade value.
		/// </summary>
		internal const uint ANIMATION_TYPE_FADE_UINT = 1;

		/// <summary>
		/// Animation type fade value.
		/// </summary>
		private const string ANIMATION_TYPE_FADE_STRING = "fade";

		/// <summary>
		/// Animation type outline value.
		/// </summary>
		internal const uint ANIMATION_TYPE_OUTLINE_UINT = 2;

		/// <summary>
		/// Animation type outline value.
		/// </summary>
		private const string ANIMATION_TYPE_OUTLINE_STRING = "outline";

		/// <summary>
		/// Animation type drop value.
		/// </summary>
		private const uint ANIMATION_TYPE_DROP_UINT = 3;

		/// <summary>
		/// Animation type drop value.
		/// </summary>
		private const string ANIMATION_TYPE_DROP_STRING = "drop";

		/// <summary>
		/// Animation type fold left x value.
		/// </summary>
		private const uint ANIMATION_TYPE_FOLD_LEFT_X_UINT = 4;

		/// <summary>
		/// Animation type fold left x value.
		/// </summary>
		private const string ANIMATION_TYPE_FOLD_LEFT_X_STRING = "fold left horz";

		/// <summary>
		/// Animation type fold left xy value.
		/// </summary>
		private const uint ANIMATION_TYPE_FOLD_LEFT_XY_UINT = 5;

		/// <summary>
		/// Animation type fold left xy value.
		/// </summary>
		private const string ANIMATION_TYPE_FOLD_LEFT_XY_STRING = "fold left horz/vert";

		/// <summary>
		/// Animation type fold right x value.
		/// </summary>
		private const uint ANIMATION_TYPE_FOLD_RIGHT_X_UINT = 6;

		/// <summary>
		/// Animation type fold right x value.
		/// </summary>
		private const string ANIMATION_TYPE_FOLD_RIGHT_X_STRING = "fold right horz";

		/// <summary>
		/// Animation type fold right xy value.
		/// </summary>
		private const uint ANIMATION_TYPE_FOLD_RIGHT_XY_UINT = 7;

		/// <summary>
		/// Animation type fold right xy value.
		/// </summary>
		private const string ANIMATION_TYPE_FOLD_RIGHT_XY_STRING = "fold right horz/vert";
		#endregion

		#region Fields

		/// <summary>
		/// Owner body that contains this object.
		/// </summary>
		MenuSettingsBody body;

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="formMain">The main form.</param>
		/// <param name="body">Owner body that contains this object.</param>
		internal MenuSettingsData(FormMain formMain, MenuSettingsBody body) : base(formMain)
		{
			// The body is kept so that setters can call RefreshPropertyGrid after a change,
			// letting dependent rows in the grid redraw. browser, formMain, lastVal and
			// lastProperty are not declared in this class, so they come from the Data base class
			// set up by base(formMain).
			this.body = body;
		}

		#endregion

		#region Exposed Properties

		/// <summary>
		/// Animation type.
		/// </summary>
		[Category("Animation Add-on Module")]
		[Description("The menu animation type.")]
		[TypeConverter(typeof(AnimationTypeConverter))]
		[DisplayName("Type")]
		public string AnimationType
		{
			// The animation type is held in the menu as a number; the getter turns it into the
			// label that AnimationTypeConverter offers, so the grid only ever shows one of those
			// eight strings.
			get
			{
				uint animationType = ClientUtil.GetAnimationType(browser);
				// Numbers 0 to 6 map one-to-one to their labels. Any other number, 7 or an
				// unlisted value such as 9, falls to the default and shows as the fold right
				// horz/vert label.
				switch (animationType)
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
					// The default case covers ANIMATION_TYPE_FOLD_RIGHT_XY_UINT as well as every
					// out-of-range value.
					default:
						return ANIMATION_TYPE_FOLD_RIGHT_XY_STRING;
				}
			}
			// The order matters. The warning and a possible cancel come first, then the delay
			// reset, then the undo record, then the write. A cancel therefore leaves the type, the
			// delay attribute and the undo state untouched.
			set
			{
				//check pending delay animation set
				bool delay = value != ANIMATION_TYPE_NONE_STRING && ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ANIMATION_DELAY) != 0;

				//show warning only if checkbox not checked
				if (formMain.ignoreAnimationSetWarn != "true")
				{
					// The dialog appears only when both hold: the user has not ticked the ignore
					// box (ignoreAnimationSetWarn is not the string "true") and the new value is
					// not "(none)" while the delay attribute is nonzero. Choosing "(none)" never
					// raises it.
					if (delay)
					{
						// The dialog is modal. Its checkbox result is stored on formMain before
						// the cancel test, so ticking the box takes effect even when the user
						// cancels this change.
						IgnoreOkayCanDialog diag = new IgnoreOkayCanDialog();
						diag.Text = Rmm.Properties.Resources.WARN_TITLE_CONTINUE;
						diag.SetMessage(Rmm.Properties.Resources.WARN_ANIMATION_SET);
						diag.SetCheckboxText(Rmm.Properties.Resources.WARN_CHECKBOX_GENERIC);
						// ShowDialog blocks until the user closes the dialog; DialogResult is read
						// after that.
						diag.ShowDialog();

						//get the state of the checkbox
						formMain.ignoreAnimationSetWarn = diag.GetCheckedString();

						//just return
						if (diag.DialogResult == DialogResult.Cancel)
						{
							// Returning here skips every later step, so the menu keeps its old
							// animation type and its delay attribute.
							return;
						}
					}
				}

				//pending delay animation set, make it static
				if (delay)
				{
					// Zeroing the delay attribute happens only on the continue path; with delay
					// false the attribute is left as is.
					ClientUtil.SetInfAttrib(browser, ClientConsts.IDX_INF_ATR_ANIMATION_DELAY, 0);
				}

				// Reading AnimationType here goes through the getter, so the undo value is the
				// label the menu currently reports, captured before formMain.animationType or the
				// menu is changed.
				lastVal = AnimationType;
				lastProperty = "AnimationType";
				// Enabling the undo item right after recording lastVal and lastProperty pairs the
				// menu item with the value just captured.
				formMain.undoToolStripMenuItem.Enabled = true;

				// This maps the chosen label back to its number, the reverse of the getter. For
				// example, "outline" becomes 2, and "fold right horz" becomes 6.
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
					// Any string not listed, including the fold right horz/vert label, is stored
					// as 7, matching the getter's default.
					default:
						formMain.animationType = ANIMATION_TYPE_FOLD_RIGHT_XY_UINT;
						break;
				}

				// The number is cached on formMain first and then pushed to the menu from that
				// field, so formMain and the menu hold the same value.
				ClientUtil.SetAnimationType(browser, formMain.animationType);
				// Corner images are saved and reset through CornerUtil after the type changes and
				// before the grid and menu refresh.
				CornerUtil.SaveAndResetRCImages(formMain);
				// The grid is refreshed so that other rows, such as the delay, show the values now
				// in the menu.
				body.RefreshPropertyGrid();
				// The menu is redrawn before OpenFirstMenu so that the reopened menu uses the new
				// settings.
				ClientUtil.RefreshMenu(browser);
				// The flag passed is true only when an animation other than "(none)" was chosen.
				ClientUtil.OpenFirstMenu(browser, value != ANIMATION_TYPE_NONE_STRING);
			}
		}

		/// <summary>
		/// Animation delay.
		/// </summary>
		[Category("Animation Add-on Module")]
		[Description("The amount, in milliseconds, to delay animation frames.")]
		[TypeConverter(typeof(AnimationRateConverter))]
		[DisplayName("Delay")]
		public uint AnimationDelay
		{
			get
			{
				// Delay comes from the menu, not from formMain.animationDelay; the setter keeps
				// both in step.
				return ClientUtil.GetAnimationDelay(browser);
			}
			set
			{
				// The current delay is read through the getter so that undo can restore it.
				lastVal = AnimationDelay;
				lastProperty = "AnimationDelay";
				formMain.undoToolStripMenuItem.Enabled = true;

				// The value is cached on formMain and then written to the menu from that field.
				// AnimationRateConverter offers 5 to 50, but this setter does no range check of
				// its own.
				formMain.animationDelay = value;
				ClientUtil.SetAnimationDelay(browser, formMain.animationDelay);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				// The first menu is reopened with true so that the new timing can be seen.
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		/// <summary>
		/// Animation increment.
		/// </summary>
		[Category("Animation Add-on Module")]
		[Description("The amount in pixels that animation frames are made incrementally larger.")]
		[TypeConverter(typeof(AnimationRateConverter))]
		[DisplayName("Increment")]
		public uint AnimationInc
		{
			get
			{
				// Increment is read from the menu; formMain.animationInc is only written by the
				// setter.
				return ClientUtil.GetAnimationInc(browser);
			}
			set
			{
				lastVal = AnimationInc;
				lastProperty = "AnimationInc";
				formMain.undoToolStripMenuItem.Enabled = true;

				// The same cache-then-write order as AnimationDelay. This property shares
				// AnimationRateConverter, so it offers the same choices of 5 to 50.
				formMain.animationInc = value;
				ClientUtil.SetAnimationInc(browser, formMain.animationInc);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		/// <summary>
		/// Animation top level Sub Menu only flag.
		/// </summary>
		[Category("Animation Add-on Module")]
		[Description("Restrict animation to top level Sub Menus.")]
		[DisplayName("Top Level Menu Only")]
		public bool AnimationTopLevelOnly
		{
			get
			{
				// The top-level-only flag is read from the menu each time the grid asks for it.
				return ClientUtil.GetAnimationTopLevelOnly(browser);
			}
			set
			{
				lastVal = AnimationTopLevelOnly;
				lastProperty = "AnimationTopLevelOnly";
				formMain.undoToolStripMenuItem.Enabled = true;

				// The flag is cached on formMain before it is written to the menu, as with the
				// other animation settings.
				formMain.animationTopLevelOnly = value;
				ClientUtil.SetAnimationTopLevelOnly(browser, formMain.animationTopLevelOnly);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		/// <summary>
		/// Animation outline color.
		/// </summary>
		[Category("Animation Add-on Module")]
		[Description("The animation outline color.")]
		[Editor(typeof(MyColorEditorWithOutTransparent), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(MyColorConverterWithoutTransparent))]
		[DisplayName("Outline Color")]
		public Color AnimationOutlineColor
		{
			get
			{
				// The getter also stores the CSS color name on formMain as a side effect, so
				// reading the property updates formMain.animationOutlineColorName.
				formMain.animationOutlineColorName = ClientUtil.GetAnimationOutlineColorName(browser);
				// The stored CSS color text is turned into a Color for the grid's color editor.
				return Global.ConvertCssPropertyToColor(formMain.animationOutlineColorName);
			}
			set
			{
				// Reading AnimationOutlineColor here runs the getter, which also refreshes
				// formMain.animationOutlineColorName with the color being replaced.
				lastVal = AnimationOutlineColor;
				lastProperty = "AnimationOutlineColor";
				formMain.undoToolStripMenuItem.Enabled = true;

				//convert color to css property
				string color = Global.ConvertColorToCssProperty(value);
				// The setter writes only to the menu. formMain.animationOutlineColorName picks up
				// the new value the next time the getter runs.
				ClientUtil.SetAnimationOutlineColorName(browser, color);
				body.RefreshPropertyGrid();
				ClientUtil.RefreshMenu(browser);
				ClientUtil.OpenFirstMenu(browser, true);
			}
		}

		/// <summary>
		/// Flag indicating that the base menu arrow is visible.
		/// </summary>
		[Category("Arrow Image")]
		[Description("Determines whether the Base Menu arrow is visible. You want to set this value to true if your Base Menu contains image labels rather than text labels.")]
		[DisplayName("Base Menu Arrow Visible")]
		public bool ArrowVisible
		{
			get
			{
				 // The menu stores a hide flag, so the getter inverts it: a stored true shows as
				 // false (not visible) in the grid.
				 return !ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_BASE_ARROW_HIDE);
			}
			set
			{
				lastVal = ArrowVisible;
				lastProperty = "ArrowVisible";
				formMain.undoToolStripMenuItem.Enabled = true;

				// !value turns visible back into the stored hide flag. For example, setting the
				// property to true stores false.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_ARROW_HIDE, !value, true);
				body.RefreshPropertyGrid();
			}
		}

		/// <summary>
		/// Down arrow images info.
		/// </summary>
		[Category("Arrow Image")]
		[Description("The Normal-State and/or Rollover-State images used to display a down arrow.")]
		[Editor(typeof(VerticalArrowImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ImagesInfoConverter))]
		[DisplayName("Down Arrow Images")]
		public ImagesInfo DownArrowImages
		{
			get
			{
				// A fresh ImagesInfo is built from the four vertical arrow attributes on every
				// read, so changing the returned object does not touch the menu until it is
				// assigned back.
				ImagesInfo info = new ImagesInfo();
				info.imageNormal = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE);
				info.imageOver = ClientUtil.GetInfAttribAsString(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER);
				info.width = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH);
				info.height = ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT);
				return info;
			}
			set
			{
				// A null assignment is ignored entirely: no undo record, no writes and no menu
				// reopen.
				if (value != null)
				{
					// refreshProperties marks a reset request rather than a new image choice; the
					// undo record is skipped for it.
					if (value.refreshProperties)
					{
						// The reset clears the vertical and the horizontal arrow attributes
						// together. Returning here also skips the OpenFirstMenu call below, unlike
						// the Right and Left setters, which fall through to it.
						ResetImagesAndRefresh();
						return;
					}
					else
					{
						// DownArrowImages is read through the getter, so lastVal holds a fresh
						// ImagesInfo of the current attributes.
						lastVal = DownArrowImages;
						lastProperty = "DownArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;

						// Width and height are stored only when at least one image is set. With
						// both images null, the size attributes are cleared to null rather than
						// left holding old numbers.
						if (value.imageNormal != null || value.imageOver != null)
						{
							//update fields to current control's attribs
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							// Clearing the size here keeps an image-less arrow from carrying a
							// size from an earlier image.
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, null);
						}

						//update fields to current control's attribs
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE, value.imageNormal);
						// The images are written after the sizes. The rollover image is written
						// even when null, which clears any previous one.
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER, value.imageOver);
					}
					// This is reached for any non-null value except the reset path, which returned
					// above.
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}

		/// <summary>
		/// Clears all eight arrow attributes, four vertical (image, rollover image, width, height)
		/// and four horizontal, with a menu refresh after each write. All three arrow image setters
		/// use it for their reset request, so resetting any one arrow also clears the others.
		/// </summary>
		private void ResetImagesAndRefresh()
		{
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_WIDTH, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT, null);

			// The horizontal attributes are the ones RightArrowImages and LeftArrowImages both
			// use.
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
			ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);

			// The grid is refreshed once, after all eight writes, so every arrow row shows its
			// cleared state.
			body.RefreshPropertyGrid();
		}

		/// <summary>
		/// Builds an ImagesInfo from the four horizontal arrow attributes. Both RightArrowImages
		/// and LeftArrowImages return it, so the two rows always show the same values.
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

		/// <summary>
		/// Right arrow images info.
		/// </summary>
		[Category("Arrow Image")]
		[Description("The Normal-State and/or Rollover-State images used to display a right arrow.")]
		[Editor(typeof(HorizontalArrowImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ImagesInfoConverter))]
		[DisplayName("Right Arrow Images")]
		public ImagesInfo RightArrowImages
		{
			get
			{
				// The horizontal attributes are read, the same ones LeftArrowImages reads.
				return GetHorizontalArrowImages();
			}
			set
			{
				// As with DownArrowImages, null is ignored.
				if (value != null)
				{
					if (value.refreshProperties)
					{
						// There is no return after the reset, so control falls through to
						// OpenFirstMenu below.
						ResetImagesAndRefresh();
					}
					else
					{
						lastVal = RightArrowImages;
						lastProperty = "RightArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;

						// At least one image means the given width and height are stored. With
						// neither image, both size attributes are cleared.
						if (value.imageNormal != null || value.imageOver != null)
						{
							//update fields to current control's attribs
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);
						}

						//update fields to current control's attribs
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, value.imageNormal);
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, value.imageOver);
					}
					
					// This runs after both the reset path and the normal path, whenever the value
					// is not null.
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}

		/// <summary>
		/// Left arrow images info.
		/// </summary>
		[Category("Arrow Image")]
		[Description("The Normal-State and/or Rollover-State images used to display a left arrow.")]
		[Editor(typeof(HorizontalArrowImageEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ImagesInfoConverter))]
		[DisplayName("Left Arrow Images")]
		public ImagesInfo LeftArrowImages
		{
			get
			{
				// The same horizontal attributes as RightArrowImages, so editing one of the two
				// rows changes what the other shows.
				return GetHorizontalArrowImages();
			}
			set
			{
				if (value != null)
				{
					if (value.refreshProperties)
					{
						// The reset clears the vertical attributes too, then falls through to
						// OpenFirstMenu.
						ResetImagesAndRefresh();
					}
					else
					{
						lastVal = LeftArrowImages;
						lastProperty = "LeftArrowImages";
						formMain.undoToolStripMenuItem.Enabled = true;

						if (value.imageNormal != null || value.imageOver != null)
						{
							//update fields to current control's attribs
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, value.width);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, value.height);
						}
						else
						{
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_WIDTH, null);
							ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT, null);
						}

						//update fields to current control's attribs
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE, value.imageNormal);
						ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER, value.imageOver);
					}

					// The first menu is reopened after either branch so that the new arrow images
					// can be seen.
					ClientUtil.OpenFirstMenu(browser);
				}
			}
		}

		/// <summary>
		/// Icon width.
		/// </summary>
		[Category("Icon Image")]
		[Description("The pixel width of icon images displayed in a menu. All icons used by the menu should conform to this width.")]
		[TypeConverter(typeof(MyUIntConverter))]
		[DisplayName("Icon Width")]
		public uint IconWidth
		{
			get
			{
				// Icon size is read from the menu and shown through MyUIntConverter, so the grid
				// accepts only unsigned whole numbers.
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_WIDTH);
			}
			set
			{
				lastVal = IconWidth;
				lastProperty = "IconWidth";
				formMain.undoToolStripMenuItem.Enabled = true;
				// Unlike the animation setters, no RefreshPropertyGrid follows; only the menu
				// refresh inside SetInfAttribAndRefreshMenu runs.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_WIDTH, value, true);
			}
		}

		/// <summary>
		/// Icon height.
		/// </summary>
		[Category("Icon Image")]
		[Description("The pixel height of icon images displayed in a menu. All icons used by the menu should conform to this height.")]
		[TypeConverter(typeof(MyUIntConverter))]
		[DisplayName("Icon Height")]
		public uint IconHeight
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_HEIGHT);
			}
			set
			{
				lastVal = IconHeight;
				lastProperty = "IconHeight";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_ICON_IMAGE_HEIGHT, value, true);
			}
		}

		/// <summary>
		/// If true, displays scroller add on module.
		/// </summary>
		[Category("Menu Scroller Add-on Module")]
		[Description("Scroll buttons appear in sub menus if they exceed document height.")]
		[DisplayName("Menu Scroller")]
		public bool Scroller
		{
			get
			{
				// This reads the cached flag on formMain, not the menu, so the grid shows what was
				// last set through this property.
				return formMain.scroller;
			}
			set
			{
				lastVal = Scroller;
				lastProperty = "Scroller";
				formMain.undoToolStripMenuItem.Enabled = true;
				// The field is updated first, then the menu is toggled from it, keeping the two in
				// step.
				formMain.scroller = value;
				// The scroller is toggled, then the menu is redrawn, then the grid is refreshed,
				// in that order.
				ClientUtil.ToggleScroller(browser, formMain.scroller);
				ClientUtil.RefreshMenu(browser);
				body.RefreshPropertyGrid();
			}
		}

		/// <summary>
		/// Scroller over delay.
		/// </summary>
		[Category("Menu Scroller Add-on Module")]
		[Description("The amount, in milliseconds, to delay between scroll increments when mouse is over scroller button.")]
		[TypeConverter(typeof(ScrollerDelayConverter))]
		[DisplayName("Mouse Over Delay")]
		public uint ScrollerOverDelay
		{
			get
			{
				// This returns the formMain cache; the setter below is the only place in this
				// class that writes it.
				return formMain.scrollerOverDelay;
			}
			set
			{
				lastVal = ScrollerOverDelay;
				lastProperty = "ScrollerOverDelay";
				formMain.undoToolStripMenuItem.Enabled = true;

				// The menu is updated before the cache here, the reverse of the Scroller setter.
				// ScrollerDelayConverter offers 10 to 1000 ms.
				ClientUtil.SetScrollerMouseOverDelay(browser, value);
				formMain.scrollerOverDelay = value;
			}
		}

		/// <summary>
		/// Scroller down delay.
		/// </summary>
		[Category("Menu Scroller Add-on Module")]
		[Description("The amount, in milliseconds, to delay between scroll increments when mouse is down on scroller button.")]
		[TypeConverter(typeof(ScrollerDelayConverter))]
		[DisplayName("Mouse Down Delay")]
		public uint ScrollerDownDelay
		{
			get
			{
				return formMain.scrollerDownDelay;
			}
			set
			{
				lastVal = ScrollerDownDelay;
				lastProperty = "ScrollerDownDelay";
				formMain.undoToolStripMenuItem.Enabled = true;

				ClientUtil.SetScrollerMouseDownDelay(browser, value);
				formMain.scrollerDownDelay = value;
			}
		}

		/// <summary>
		/// Cursor inactive.
		/// </summary>
		[Category("Mouse Cursor")]
		[Description("Specifies what mouse cursor to display when the user hovers the mouse over a menu element that is inactive.")]
		[TypeConverter(typeof(CursorConverter))]
		[DisplayName("Inactive Cursor")]
		public string CursorInactive
		{
			get
			{
				// This reads the current style value of the inactive cursor class from the page.
				string value = ClientUtil.GetCurrentStyle(browser, ".rm-cursor-inactive", ATTRIB_CURSOR);
				switch (value)
				{
					// "auto" is reported as "pointer", so the grid shows one of CursorConverter's
					// two choices, "default" or "pointer", rather than "auto".
					case "auto":
						return DEF_CURSOR;
					default:
						return value;
				}
			}
			set
			{
				lastVal = CursorInactive;
				lastProperty = "CursorInactive";
				formMain.undoToolStripMenuItem.Enabled = true;
				// The chosen cursor is written straight into the CSS rule; no menu refresh or grid
				// refresh follows.
				ClientUtil.SetCssAttribValue(browser, ".rm-cursor-inactive", ATTRIB_CURSOR, value);
			}
		}

		/// <summary>
		/// Cursor clickable.
		/// </summary>
		[Category("Mouse Cursor")]
		[Description("Specifies what mouse cursor to display when the user hovers the mouse over a menu element that is clickable.")]
		[TypeConverter(typeof(CursorConverter))]
		[DisplayName("Clickable Cursor")]
		public string CursorClickable
		{
			get
			{
				// This works the same way as CursorInactive but reads the clickable cursor class.
				string value = ClientUtil.GetCurrentStyle(browser, ".rm-cursor-clickable", ATTRIB_CURSOR);
				switch (value)
				{
					case "auto":
						return DEF_CURSOR;
					default:
						return value;
				}
			}
			set
			{
				lastVal = CursorClickable;
				lastProperty = "CursorClickable";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetCssAttribValue(browser, ".rm-cursor-clickable", ATTRIB_CURSOR, value);
			}
		}

		/// <summary>
		/// Left align sub menus flag.
		/// </summary>
		[Category("Miscellaneous")]
		[Description("Aligns top level Sub Menus to the left of the Base Menu")]
		[DisplayName("Left Align Sub Menu")]
		public bool LeftAlignSub
		{
			get
			{
				// The left-align flag is read from the menu each time.
				return ClientUtil.GetInfAttribAsBool(browser, ClientConsts.IDX_INF_ATR_LEFT_ALIGN_SUB);
			}
			set
			{
				lastVal = LeftAlignSub;
				lastProperty = "LeftAlignSub";
				formMain.undoToolStripMenuItem.Enabled = true;
				// This uses the three-argument overload, without the trailing bool that the icon
				// and offset setters pass.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_LEFT_ALIGN_SUB, value);
			}
		}

		/// <summary>
		/// Sub menu close delay.
		/// </summary>
		[Category("Menu Delay")]
		[Description("The amount, in milliseconds, to delay Sub Menus from closing when the mouse exits a Sub Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		[DisplayName("Sub Menu Close")]
		public uint MenuDelaySubClose
		{
			get
			{
				// The close delay is read from the menu; MenuDelayConverter offers 0 to 2000 ms in
				// steps of 50.
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_SUB_CLOSE);
			}
			set
			{
				lastVal = MenuDelaySubClose;
				lastProperty = "MenuDelaySubClose";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_SUB_CLOSE, value);
			}
		}

		/// <summary>
		/// Base menu close delay.
		/// </summary>
		[Category("Menu Delay")]
		[Description("The amount, in milliseconds, to delay Sub Menus from closing when the mouse exits the Base Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		[DisplayName("Base Menu Close")]
		public uint MenuDelayBaseClose
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_CLOSE);
			}
			set
			{
				lastVal = MenuDelayBaseClose;
				lastProperty = "MenuDelayBaseClose";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_CLOSE, value);
			}
		}

		/// <summary>
		/// Base menu open delay.
		/// </summary>
		[Category("Menu Delay")]
		[Description("The amount, in milliseconds, to delay Sub Menus from opening when the mouse enters the Base Menu.")]
		[TypeConverter(typeof(MenuDelayConverter))]
		[DisplayName("Base Menu Open")]
		public uint MenuDelayBaseOpen
		{
			get
			{
				return ClientUtil.GetInfAttribAsUint(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_OPEN);
			}
			set
			{
				lastVal = MenuDelayBaseOpen;
				lastProperty = "MenuDelayBaseOpen";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_DELAY_BASE_OPEN, value);
			}
		}

		/// <summary>
		/// Base menu horizontal offset.
		/// </summary>
		[Category("Menu Offsets")]
		[Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		[DisplayName("Base Menu Horizontal")]
		public int BaseOffX
		{
			get
			{
				// Offsets are signed, so MyIntConverter allows negative pixel shifts, for example
				// -5 to move sub menus left.
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_X);
			}
			set
			{
				lastVal = BaseOffX;
				lastProperty = "BaseOffX";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_X, value, true);
			}
		}

		/// <summary>
		/// Base menu vertical offset.
		/// </summary>
		[Category("Menu Offsets")]
		[Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from the Base Menu.")]
		[TypeConverter(typeof(MyIntConverter))]
		[DisplayName("Base Menu Vertical")]
		public int BaseOffY
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y);
			}
			set
			{
				lastVal = BaseOffY;
				lastProperty = "BaseOffY";
				formMain.undoToolStripMenuItem.Enabled = true;
				// This passes false where BaseOffX passes true, and then makes the two follow-up
				// calls itself.
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_BASE_OFFSET_Y, value, false);
				// After the vertical base offset changes, the browser body may be offset to match
				// before the first menu is reopened.
				ClientUtil.MaybeOffsetBrowserBody(browser);
				ClientUtil.OpenFirstMenu(browser);
			}
		}

		/// <summary>
		/// Top submenu horizontal offset.
		/// </summary>
		[Category("Menu Offsets")]
		[Description("The amount, in pixels, to offset the position on the x-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		[DisplayName("Sub Menu Horizontal")]
		public int SubOffX
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_X);
			}
			set
			{
				lastVal = SubOffX;
				lastProperty = "SubOffX";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_X, value, true);
			}
		}

		/// <summary>
		/// Top submenu vertical offset.
		/// </summary>
		[Category("Menu Offsets")]
		[Description("The amount, in pixels, to offset the position on the y-axis of Sub Menus that are opened from other Sub Menus.")]
		[TypeConverter(typeof(MyIntConverter))]
		[DisplayName("Sub Menu Vertical")]
		public int SubOffY
		{
			get
			{
				return ClientUtil.GetInfAttribAsInt(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y);
			}
			set
			{
				lastVal = SubOffY;
				lastProperty = "SubOffY";
				formMain.undoToolStripMenuItem.Enabled = true;
				ClientUtil.SetInfAttribAndRefreshMenu(browser, ClientConsts.IDX_INF_ATR_SUB_OFFSET_Y, value, true);
			}
		}

		#endregion

		#region Converters and Editors

		/// <summary>
		/// Converter for menu delay values.
		/// </summary>
		private class MenuDelayConverter : MyUIntConverterValues
		{
			/// <summary>
			/// Gets the standard values collection.
			/// </summary>
			/// <param name="context">The context.</param>
			/// <returns>The standard values collection.</returns>
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// There are 41 choices, 0 to 2000 in steps of 50; 0 is the only choice with no
				// delay.
				return new TypeConverter.StandardValuesCollection(new uint[] { 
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
				});
			}
		}

		/// <summary>
		/// Converter for scroller delay values.
		/// </summary>
		private class ScrollerDelayConverter : MyUIntConverterValues
		{
			/// <summary>
			/// Gets the standard values collection.
			/// </summary>
			/// <param name="context">The context.</param>
			/// <returns>The standard values collection.</returns>
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// There are 28 choices: 10 to 100 in steps of 10, then 150 to 1000 in steps of 50,
				// which gives finer steps at the short end.
				return new TypeConverter.StandardValuesCollection(new uint[] { 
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
				});
			}
		}

		/// <summary>
		/// Converter for cursor values.
		/// </summary>
		private class CursorConverter : MyStringConverterValues
		{
			/// <summary>
			/// Gets the standard values collection.
			/// </summary>
			/// <param name="context">The context.</param>
			/// <returns>The standard values collection.</returns>
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// Only two choices are offered. The "auto" value read from CSS is mapped to
				// DEF_CURSOR by the getters, so it never needs a list entry.
				return new TypeConverter.StandardValuesCollection(new string[] { 
					"default",
					DEF_CURSOR
				});
			}
		}

		/// <summary>
		/// Editor for images arrow.
		/// </summary>
		private class VerticalArrowImageEditor : MyImageEditor
		{
			/// <summary>
			/// Gets the normal image attribute value.
			/// </summary>
			/// <param name="data">The data.</param>
			/// <returns>The normal image.</returns>
			protected override string GetNormalImageAttribValue(Data data)
			{
				// The editor reads the current normal vertical arrow image from the Data object it
				// is handed, not from this class's own fields.
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE);
			}

			/// <summary>
			/// Gets the over image attribute value.
			/// </summary>
			/// <param name="data">The data.</param>
			/// <returns>The over image.</returns>
			protected override string GetOverImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_V_ARROW_IMAGE_OVER);
			}

			/// <summary>
			/// Gets the image type.
			/// </summary>
			/// <returns>The image type.</returns>
			protected override ImageType GetImageType()
			{
				// Both arrow editors report ImageType.Normal; they differ only in which attributes
				// they read.
				return ImageType.Normal;
			}
		}

		/// <summary>
		/// Editor for images arrow.
		/// </summary>
		private class HorizontalArrowImageEditor : MyImageEditor
		{
			/// <summary>
			/// Gets the normal image attribute value.
			/// </summary>
			/// <param name="data">The data.</param>
			/// <returns>The normal image.</returns>
			protected override string GetNormalImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE);
			}

			/// <summary>
			/// Gets the over image attribute value.
			/// </summary>
			/// <param name="data">The data.</param>
			/// <returns>The over image.</returns>
			protected override string GetOverImageAttribValue(Data data)
			{
				return ClientUtil.GetInfAttribAsString(data.browser, ClientConsts.IDX_INF_ATR_H_ARROW_IMAGE_OVER);
			}

			/// <summary>
			/// Gets the image type.
			/// </summary>
			/// <returns>The image type.</returns>
			protected override ImageType GetImageType()
			{
				return ImageType.Normal;
			}
		}

		/// <summary>
		/// Converter for animation types.
		/// </summary>
		private class AnimationTypeConverter : MyStringConverterValues
		{
			/// <summary>
			/// Gets the standard values collection.
			/// </summary>
			/// <param name="context">The context.</param>
			/// <returns>The standard values collection.</returns>
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// The list order matches the numbers 0 to 7 used by the AnimationType getter and
				// setter, so the first entry, "(none)", is type 0.
				return new TypeConverter.StandardValuesCollection(new string[] { 
					ANIMATION_TYPE_NONE_STRING,
					ANIMATION_TYPE_FADE_STRING,
					ANIMATION_TYPE_OUTLINE_STRING,
					ANIMATION_TYPE_DROP_STRING,
					ANIMATION_TYPE_FOLD_LEFT_X_STRING,
					ANIMATION_TYPE_FOLD_LEFT_XY_STRING,
					ANIMATION_TYPE_FOLD_RIGHT_X_STRING,
					ANIMATION_TYPE_FOLD_RIGHT_XY_STRING
				});
			}
		}

		/// <summary>
		/// Converter for animation rate values.
		/// </summary>
		private class AnimationRateConverter : MyUIntConverterValues
		{
			/// <summary>
			/// Gets the standard values collection.
			/// </summary>
			/// <param name="context">The context.</param>
			/// <returns>The standard values collection.</returns>
			public override TypeConverter.StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
			{
				// There are ten choices, 5 to 50 in steps of 5, shared by AnimationDelay
				// (milliseconds) and AnimationInc (pixels).
				return new TypeConverter.StandardValuesCollection(new uint[] { 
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
				});
			}
		}
		
		#endregion
	}
}
