/*
 * Property tab that lists the base menu elements' over-state properties.
 */
namespace Rmm {
	internal class AppearancePropTabBaseOver : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			// Tab descriptors are used only for a horizontal menu with the normal or rollover tab
			// style; any other case gets the standard element descriptors.
			if( this.IsHorizontalMenu() && ( ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_NORMAL_UINT ) || ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_ROLLOVER_UINT ) ) )
				this.AddTabOverDescriptors();
			else
				this.AddStandardElemDescriptorsOver();
		}
	}

}
