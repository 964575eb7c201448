/*
 * Property grid that ignores the requested tab type and always creates an
 * AppearancePropTabSubOver.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Rmm
{
    class AppearancePropGridSubOver : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(System.Type tabType)
        {
            return new AppearancePropTabSubOver();
        }
    }
}
