/*
 * Head-derived step header showing a "Deploy" label on the Info system color.
 */
namespace Rmm
{
    partial class DeployHead : Head
    {
        public DeployHead()
        {
            InitializeComponent();
        }
    }
}
