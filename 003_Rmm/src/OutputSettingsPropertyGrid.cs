/*
 * Makes this property grid create an OutputSettingsPropertyTab for every tab request, whatever
 * tabType is passed.
 */
using System.Windows.Forms.Design;

namespace Rmm
{
    class OutputSettingsPropertyGrid : MyPropertyGrid
    {
        protected override PropertyTab CreatePropertyTab(System.Type tabType)
        {
            return new OutputSettingsPropertyTab();
        }
    }
}
