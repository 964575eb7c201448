/*
 * Property grids that ignore the requested tab type and always create one fixed appearance tab.
 * The scroller tab lists background color, background image and border color settings for both
 * scroll up and scroll down.
 */
using System;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;

namespace Rmm {
	internal class AppearancePropGridBaseNormal : MyPropertyGrid {
		protected override PropertyTab CreatePropertyTab( Type tabType ) {
			return new AppearancePropertyTabBaseNormal();
		}
	}

	internal class AppearancePropGridScrollerNormal : MyPropertyGrid {
		protected override PropertyTab CreatePropertyTab( Type tabType ) {
			return new AppearancePropTabScrollerNormal();
		}
	}

	internal class AppearancePropTabScrollerNormal : AppearancePropTabAbstract {
		protected override void AddDescriptors() {
			// Each call passes pdcSrc, pdcDst and one property name, here the up and down variants
			// of three settings.
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollUpBackgroundColor" );
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollUpBackgroundImage" );
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollUpBorderColor" );
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollDownBackgroundColor" );
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollDownBackgroundImage" );
			MyPropertyTab.AddPropertyDescriptor( this.pdcSrc, this.pdcDst, "ScrollDownBorderColor" );
		}
	}
}
