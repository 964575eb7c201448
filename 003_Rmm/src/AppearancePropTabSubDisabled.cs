namespace Rmm
{
    /// <summary>
    /// Property tab listing only the disabled-state properties of the submenu elements. Submenus
    /// have no tabs, so there is no tab-style split.
    /// </summary>
    class AppearancePropTabSubDisabled : AppearancePropTabAbstract
    {
        protected override void AddDescriptors()
        {
            AddStandardElemDisabledDescriptors();
        }
    }
}
