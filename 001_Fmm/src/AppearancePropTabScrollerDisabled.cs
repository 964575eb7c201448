/*
 * Lists the six disabled-state scroll button rows for the disabled scroller tab: background color,
 * image and border color, for up and then for down.
 */
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
	internal class AppearancePropTabScrollerDisabled: AppearancePropTabAbstract
	{
		#region "AppearancePropTabAbstract methods & variables"
		protected override void AddDescriptors()
		{
			// Unlike the menu helpers, no style or attribute check applies, so all six rows always
			// appear and stay editable.
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollUpDisabledBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollUpDisabledBackgroundImage");
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollUpDisabledBorderColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollDownDisabledBackgroundColor");
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollDownDisabledBackgroundImage");
			AddPropertyDescriptor(pdcSrc, pdcDst, "ScrollDownDisabledBorderColor");
		}

		#endregion "AppearancePropTabAbstract methods & variables"
	}
}
