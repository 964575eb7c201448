/*
 * Makes this property grid create an AppearancePropTabSubFixed for every tab request, whatever
 * tabType is passed.
 */
using System.Windows.Forms.Design;

namespace Rmm
{
    class AppearancePropGridSubFixed : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(System.Type tabType)
        {
            return new AppearancePropTabSubFixed();
        }
    }
}
