/*
 * Property grid that always creates a ContentPropertyTab, whatever tab type is requested.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms.Design;

namespace Rmm
{
    class ContentPropertyGrid : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(Type tabType)
        {
            return new ContentPropertyTab();
        }
    }
}
