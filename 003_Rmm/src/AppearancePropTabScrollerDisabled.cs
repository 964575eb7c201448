/*
 * Builds a property tab that shows six disabled-state scroller properties: background color,
 * background image and border color for the up and down scrollers.
 */
namespace Rmm
{
    class AppearancePropTabScrollerDisabled : AppearancePropTabAbstract
    {
        /// <summary>
        /// Each call hands one named property from pdcSrc to pdcDst through
        /// MyPropertyTab.AddPropertyDescriptor, in the order written here.
        /// </summary>
        protected override void AddDescriptors()
        {
            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollUpDisabledBackgroundColor"); // scroller disabled
            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollUpDisabledBackgroundImage"); // scroller disabled
            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollUpDisabledBorderColor"); // scroller disabled

            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollDownDisabledBackgroundColor"); // scroller disabled
            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollDownDisabledBackgroundImage"); // scroller disabled
            MyPropertyTab.AddPropertyDescriptor(this.pdcSrc, this.pdcDst, "ScrollDownDisabledBorderColor"); // scroller disabled
        }
    }
}
