/*
 * Head subclass whose label, colours, padding and size come from InitializeComponent.
 */
namespace Rmm
{
    partial class StartHead : Head
    {
        public StartHead()
        {
            InitializeComponent();
        }
    }
}
