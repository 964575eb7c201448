namespace Rmm
{
    /// <summary>
    /// A body split in two: the subclass puts its grids into splitCont.Panel1, and browserCont in
    /// Panel2 takes the preview browser.
    /// </summary>
    partial class BodySplit : Body
    {
        /// <summary>
        /// Runs before the subclass's own InitializeComponent, which uses splitCont and browserCont.
        /// </summary>
        internal BodySplit()
        {
            InitializeComponent();
        }
    }
}
