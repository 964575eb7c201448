/*
 * Holds shared constants: tab style codes, three position keyword strings, node tag ids, and two
 * sets of slot indexes, IDX_ for tags and attributes and IDX_INF_ for further attributes.
 */
namespace Rmm {
	internal static class ClientConsts {
		/// <summary>
		/// Tab style codes run from 0 to 3. The appearance tabs compare ClientUtil.GetTabStyle
		/// results only against NORMAL and ROLLOVER to decide whether tab descriptors are shown, so
		/// any other code, CUSTOM or NONE included, gets standard element descriptors.
		/// </summary>
		internal const uint TAB_STYLE_NORMAL_UINT = 0;
		internal const uint TAB_STYLE_ROLLOVER_UINT = 1;
		internal const uint TAB_STYLE_CUSTOM_UINT = 2;
		internal const uint TAB_STYLE_NONE_UINT = 3;

		/// <summary>
		/// The values equal the lower-case CSS position keywords static, absolute and fixed.
		/// </summary>
		internal const string STATIC = "static";
		internal const string ABSOLUTE = "absolute";
		internal const string FIXED = "fixed";
		
		/// <summary>
		/// Tag ids start at 1, so a value of 0 matches none of the five kinds.
		/// </summary>
		internal const int TAG_ID_MENU = 1;
		internal const int TAG_ID_ITEM = 2;
		internal const int TAG_ID_SEP = 3;
		internal const int TAG_ID_TITLE = 4;
		internal const int TAG_ID_COL = 5;
		/// <summary>
		/// IDX_ indexes run from 0 to 19 with no gap. IDX_TAG_ID is 0, the child indexes are 1 and
		/// 2, and attributes take 3 onward, so a new one appended after IDX_ATR_DISABLED would take
		/// 20.
		/// </summary>
		internal const int IDX_TAG_ID = 0;
		internal const int IDX_FIRST_CHILD = 1;
		internal const int IDX_LAST_CHILD = 2;
		internal const int IDX_ATR_IS_IMAGE_LABEL = 3;
		internal const int IDX_ATR_ON_CLICK = 4;
		internal const int IDX_ATR_URL = 5;
		internal const int IDX_ATR_TOOL_TIP = 6;
		internal const int IDX_ATR_STATUS = 7;
		internal const int IDX_ATR_LABEL_TEXT = 8;
		internal const int IDX_ATR_ID = 9;
		internal const int IDX_ATR_ICON_IMAGE = 10;
		internal const int IDX_ATR_ICON_IMAGE_OVER = 11;
		internal const int IDX_ATR_TARGET_FRAME = 12;
		internal const int IDX_ATR_LABEL_IMAGE = 13;
		internal const int IDX_ATR_LABEL_IMAGE_OVER = 14;
		internal const int IDX_ATR_LABEL_IMAGE_WIDTH = 15;
		internal const int IDX_ATR_LABEL_IMAGE_HEIGHT = 16;
		internal const int IDX_ATR_NEW_WIN = 17;
		internal const int IDX_ATR_MENU_WIDTH = 18;
		internal const int IDX_ATR_DISABLED = 19;

		/// <summary>
		/// IDX_INF_ATR_ indexes cover 0 to 19 and 21 to 50, which is 50 constants in all. No
		/// constant here takes 20, and no two share a value.
		/// </summary>
		internal const int IDX_INF_ATR_TYPE = 0;
		internal const int IDX_INF_ATR_STRETCH = 1;
		internal const int IDX_INF_ATR_ICON_IMAGE_WIDTH = 2;
		internal const int IDX_INF_ATR_ICON_IMAGE_HEIGHT = 3;
		internal const int IDX_INF_ATR_BASE_OFFSET_X = 4;
		internal const int IDX_INF_ATR_BASE_OFFSET_Y = 5;
		internal const int IDX_INF_ATR_SUB_OFFSET_X = 6;
		internal const int IDX_INF_ATR_SUB_OFFSET_Y = 7;
		internal const int IDX_INF_ATR_IMAGE_PATH = 8;
		internal const int IDX_INF_ATR_DELAY_SUB_CLOSE = 9;
		internal const int IDX_INF_ATR_DELAY_BASE_CLOSE = 10;
		internal const int IDX_INF_ATR_DELAY_BASE_OPEN = 11;
		internal const int IDX_INF_ATR_H_ARROW_IMAGE = 12;
		internal const int IDX_INF_ATR_H_ARROW_IMAGE_OVER = 13;
		internal const int IDX_INF_ATR_H_ARROW_IMAGE_WIDTH = 14;
		internal const int IDX_INF_ATR_H_ARROW_IMAGE_HEIGHT = 15;
		internal const int IDX_INF_ATR_V_ARROW_IMAGE = 16;
		internal const int IDX_INF_ATR_V_ARROW_IMAGE_OVER = 17;
		internal const int IDX_INF_ATR_V_ARROW_IMAGE_WIDTH = 18;
		internal const int IDX_INF_ATR_V_ARROW_IMAGE_HEIGHT = 19;
		internal const int IDX_INF_ATR_BASE_MENU_HIDE = 21;
		internal const int IDX_INF_ATR_BASE_ARROW_HIDE = 22;
		internal const int IDX_INF_ATR_ALIGN = 23;
		internal const int IDX_INF_ATR_OPACITY = 24;
		internal const int IDX_INF_ATR_DISABLED_BACKGROUND_COLOR = 25;
		internal const int IDX_INF_ATR_BASE_MENU_RADIUS = 26;
		internal const int IDX_INF_ATR_BASE_MENU_BACKGROUND_COLOR = 27;
		internal const int IDX_INF_ATR_BASE_MENU_BORDER_COLOR = 28;
		internal const int IDX_INF_ATR_SUB_MENU_RADIUS = 29;
		internal const int IDX_INF_ATR_SUB_MENU_BACKGROUND_COLOR = 30;
		internal const int IDX_INF_ATR_SUB_MENU_BORDER_COLOR = 31;
		internal const int IDX_INF_ATR_SHADOW_OFFSET = 32;
		internal const int IDX_INF_ATR_SHADOW_BACKGROUND_COLOR = 33;
		internal const int IDX_INF_ATR_SHADOW_BORDER_COLOR = 34;
		/// <summary>
		/// IDX_INF_ATR_TAB_STYLE (35) is a slot index, not a tab style code; the codes are the
		/// TAB_STYLE_*_UINT values above.
		/// </summary>
		internal const int IDX_INF_ATR_TAB_STYLE = 35;
		internal const int IDX_INF_ATR_TAB_SHAPE = 36;
		internal const int IDX_INF_ATR_TAB_SEP = 37;
		internal const int IDX_INF_ATR_BASE_ELEM_RADIUS = 38;
		internal const int IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR = 39;
		internal const int IDX_INF_ATR_BASE_ELEM_BACKGROUND_COLOR_OVER = 40;
		internal const int IDX_INF_ATR_BASE_ELEM_BORDER_COLOR = 41;
		internal const int IDX_INF_ATR_BASE_ELEM_BORDER_COLOR_OVER = 42;
		internal const int IDX_INF_ATR_COL_DIV_HIDE = 43;
		internal const int IDX_INF_ATR_NO_SUB_ALIGN = 44;
		internal const int IDX_INF_ATR_BASE_INHERIT = 45;
		internal const int IDX_INF_ATR_NO_ARROW_IMAGES = 46;
		internal const int IDX_INF_ATR_TAB_STYLE_ID = 47;
		internal const int IDX_INF_ATR_LEFT_ALIGN_SUB = 48;
		internal const int IDX_INF_ATR_ANIMATION_DELAY = 49;
		internal const int IDX_INF_ATR_OVERLAP_HACK = 50;
	}
}
