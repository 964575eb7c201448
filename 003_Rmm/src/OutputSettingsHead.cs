/*
 * Header control with the title Output Settings, built by InitializeComponent.
 */
namespace Rmm
{
    partial class OutputSettingsHead : Head
    {
        public OutputSettingsHead()
        {
            InitializeComponent();
        }
    }
}
