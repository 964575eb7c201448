/*
 * Header panel whose designer-built label reads "Appearance" on an info-coloured background.
 */
namespace Rmm
{
    partial class AppearanceHead : Head
    {
        public AppearanceHead()
        {
            InitializeComponent();
        }
    }
}
