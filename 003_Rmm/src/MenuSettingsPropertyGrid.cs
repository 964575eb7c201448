/*
 * A property grid whose CreatePropertyTab ignores the requested tab type and always returns a
 * MenuSettingsPropertyTab.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
    class MenuSettingsPropertyGrid : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(Type tabType)
        {
            return new MenuSettingsPropertyTab();
        }
    }
}
