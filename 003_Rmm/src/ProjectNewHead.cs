/*
 * A Head control whose only setup is the InitializeComponent call in its constructor.
 */
namespace Rmm
{
    partial class ProjectNewHead : Head
    {
        public ProjectNewHead()
        {
            InitializeComponent();
        }
    }
}
