/*
 * A Head control showing the caption "Publish", laid out by InitializeComponent.
 */
namespace Rmm
{
    partial class PublishHead : Head
    {
        public PublishHead()
        {
            InitializeComponent();
        }
    }
}
