/*
 * Supplies this property tab's descriptors by calling AddStandardElemDescriptorsOver.
 */
namespace Rmm {
internal class  AppearancePropTabSubOver : AppearancePropTabAbstract {

override protected void  AddDescriptors () {
		  AddStandardElemDescriptorsOver();		  
}

}} // namespace, class
