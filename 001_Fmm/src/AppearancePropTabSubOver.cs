/*
 * Fills this appearance tab's descriptor list by calling the inherited
 * AddStandardElemDescriptorsOver with false, and adds nothing of its own.
 */
using Rmm.Properties;

namespace Rmm{
	//*********************************************************************************
	class AppearancePropTabSubOver : AppearancePropTabAbstract{
		//-----------------------------------------------------------------------------
		protected override void AddDescriptors() {
			AddStandardElemDescriptorsOver(false);
		}
	}//--------------------------------- END OF CLASS ----------------------------
}//--------------------------------- END OF NAMESPACE ------------------------------
