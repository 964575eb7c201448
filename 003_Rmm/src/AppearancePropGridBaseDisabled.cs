/*
 * Property grid that ignores the requested tab type and always creates an
 * AppearancePropTabBaseDisabled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Rmm
{
    class AppearancePropGridBaseDisabled : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(System.Type tabType)
        {
            return new AppearancePropTabBaseDisabled();
        }
    }
}
