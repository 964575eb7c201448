/*
 * Property grid whose only change is to build its property tab as an
 * AppearancePropTabScrollerOver, whatever tab type is asked for.
 */
using System;
using System.Windows.Forms.Design;

namespace Rmm {
    class AppearancePropGridScrollerOver : MyPropertyGrid {
        protected override PropertyTab CreatePropertyTab(Type tabType) {
            return new AppearancePropTabScrollerOver();
        }
    }
}
