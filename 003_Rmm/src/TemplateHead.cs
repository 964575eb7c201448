/*
 * A Head control showing the caption "Choose a Template", laid out by InitializeComponent.
 */
namespace Rmm
{
    partial class TemplateHead : Head
    {
        public TemplateHead()
        {
            InitializeComponent();
        }
    }
}
