/*
 * A property grid that always creates an AppearancePropTabSubDisabled tab, whatever tab type is
 * requested.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Rmm
{
    class AppearancePropGridSubDisabled : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(Type tabType)
        {
            return new AppearancePropTabSubDisabled();
        }
    }
}
