using System;
using System.Windows.Forms.Design;

namespace Rmm {
    class AppearancePropGridScrollerDisabled : MyPropertyGrid {
        /// <summary>
        /// Each property grid of this kind shows only the scroller-disabled tab, whatever tab type
        /// is asked for.
        /// </summary>
        protected override PropertyTab CreatePropertyTab(Type tabType) {
            return new AppearancePropTabScrollerDisabled();
        }
    }
}
