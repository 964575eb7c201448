namespace Rmm {
	/// <summary>
	/// Normal-state tab: the same tab-style split as the fixed tab, limited to normal-state
	/// properties.
	/// </summary>
	internal class AppearancePropertyTabBaseNormal : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			if( this.IsHorizontalMenu() && ( ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_NORMAL_UINT ) || ( ClientUtil.GetTabStyle( this.formMain.browser ) == ClientConsts.TAB_STYLE_ROLLOVER_UINT ) ) )
				this.AddTabDescriptorsNormal();
			else
				this.AddStandardElemDescriptorsNormal();
		}
	}
}
