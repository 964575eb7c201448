/*
 * Property grid whose CreatePropertyTab override always returns a ContentPropertyTab, so the grid
 * lists the tag-filtered content properties.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing.Design;
using System.CodeDom.Compiler;
using Microsoft.Win32;

namespace Rmm
{
    internal class ContentPropertyGrid: MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab( Type tabType )
        {
            return new ContentPropertyTab();
        }
    }
}
