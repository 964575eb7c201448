/*
 * A Head-derived step header whose constructor only builds its designer layout.
 */
namespace Rmm
{
    partial class ContentHead : Head
    {
        public ContentHead()
        {
            InitializeComponent();
        }
    }
}
