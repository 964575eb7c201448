/*
 * Tab that lists the over-state descriptors for the scroll-up and scroll-down controls: background
 * color, background image and border color for each, with the up control first. It uses none of
 * the browser-dependent helpers, so its list is the same for every page.
 */
using System.ComponentModel.Design;
using System.Windows.Forms;


namespace Rmm
{
    class AppearancePropTabScrollerOver : AppearancePropTabAbstract
    {
        protected override void AddDescriptors()
        {
            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollUpOverBackgroundColor");
            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollUpOverBackgroundImage");
            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollUpOverBorderColor");

            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollDownOverBackgroundColor");
            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollDownOverBackgroundImage");
            AddPropertyDescriptor( pdcSrc, pdcDst, "ScrollDownOverBorderColor");
        }
    }
}
