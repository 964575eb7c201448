/*
 * Header control with the title Menu Settings, built by InitializeComponent.
 */
namespace Rmm
{
    partial class MenuSettingsHead : Head
    {
        public MenuSettingsHead()
        {
            InitializeComponent();
        }
    }
}
