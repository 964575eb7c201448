/*
 * Chooses which appearance properties the base-over grid and the fixed, disabled and sub-normal
 * tabs show, based on whether the menu is horizontal and on the tab style read from the main
 * form's browser.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm {
	internal class AppearancePropGridBaseOver : MyPropertyGrid {
		protected override PropertyTab CreatePropertyTab( Type tabType ) {
			return new AppearancePropTabBaseOver();
		}
	}

	internal class AppearancePropertyTabBaseFixed : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			this.AddMenuDescriptors( true );

			// Tab descriptors apply only to a horizontal menu whose tab style is normal (0) or
			// rollover (1). A horizontal menu with custom style (2) falls to the else branch and
			// gets separators, TabStyleClear and TabSep plus the standard element descriptors.
			if( this.IsHorizontalMenu() && ( ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_NORMAL_UINT ) || ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_ROLLOVER_UINT ) ) ) {
				this.AddTabDescriptorsFixed();
				this.AddHorizontalSeparatorDescriptors();
			} else {
				if( this.IsHorizontalMenu() ) {
					this.AddHorizontalSeparatorDescriptors();
					MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "TabStyleClear" );
					MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "TabSep" );
				} else {
					// Vertical menus get vertical separator and title descriptors instead.
					this.AddVerticalSeparatorDescriptors();
					this.AddTitleDescriptors();
				}
				this.AddStandardElemDescriptorsFixed( true );
			}

			// Repeats the tab-style test to pick tab or standard disabled descriptors after the
			// normal ones.
			if( this.IsHorizontalMenu() && ( ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_NORMAL_UINT ) || ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_ROLLOVER_UINT ) ) )
				this.AddTabDisabledDescriptors();
			else
				this.AddStandardElemDisabledDescriptors();
		}
	}

	internal class AppearancePropTabBaseDisabled : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			if( this.IsHorizontalMenu() && ( ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_NORMAL_UINT ) || ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_ROLLOVER_UINT ) ) )
				this.AddTabDisabledDescriptors();
			else
				this.AddStandardElemDisabledDescriptors();
		}
	}

	internal class AppearancePropTabSubNormal : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			this.AddStandardElemDescriptorsNormal();
		}
	}
}
