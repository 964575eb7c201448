/*
 * Gives the over-state rows for the base menu, passing isBase true so the Office and horizontal
 * checks treat it as the menu's top level.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
	internal class AppearancePropTabBaseOver: AppearancePropTabAbstract
	{
		#region "AppearancePropTabAbstract methods & variables"
		protected override void AddDescriptors()
		{
			// this is the across-the-top base menu
			AddStandardElemDescriptorsOver(true);
		}

		#endregion "AppearancePropTabAbstract methods & variables"
	}
}
