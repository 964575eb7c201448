/*
 * A Head control showing the caption "Open a Project", laid out by InitializeComponent.
 */
namespace Rmm
{
    partial class ProjectOpenHead : Head
    {
        public ProjectOpenHead()
        {
            InitializeComponent();
        }
    }
}
