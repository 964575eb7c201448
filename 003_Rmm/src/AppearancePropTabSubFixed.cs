/*
 * Builds a property tab from the base class's helper groups: menu and fixed standard elements
 * (both passed false), vertical separators, titles and disabled elements.
 */
namespace Rmm
{
    class AppearancePropTabSubFixed : AppearancePropTabAbstract
    {
        protected override void AddDescriptors()
        {
            this.AddMenuDescriptors(false);
            this.AddStandardElemDescriptorsFixed(false);
            this.AddVerticalSeparatorDescriptors();
            this.AddTitleDescriptors();
            this.AddStandardElemDisabledDescriptors();
        }
    }
}
