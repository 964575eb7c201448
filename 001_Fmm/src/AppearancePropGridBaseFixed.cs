/*
 * Property grid that creates an AppearancePropertyTabBaseFixed for every tab, whatever tab type is
 * requested.
 */
using System;
using System.Windows.Forms.Design;

namespace Rmm
{
    internal class AppearancePropGridBaseFixed: MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab( Type tabType )
        {
            return new AppearancePropertyTabBaseFixed();
        }
    }
}
