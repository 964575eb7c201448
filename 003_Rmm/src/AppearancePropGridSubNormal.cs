/*
 * Property grid whose tab factory ignores the requested tab type and always builds an
 * AppearancePropTabSubNormal.
 */
using System;
using System.Windows.Forms;

using System.Windows.Forms.Design;

using System.ComponentModel;



namespace Rmm
{
    class AppearancePropGridSubNormal : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(System.Type tabType)
        {
            return new AppearancePropTabSubNormal();
        }
    }
}
