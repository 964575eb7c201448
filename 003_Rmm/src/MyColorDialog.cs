/*
 * Shows a color picker with an optional transparent tab; the constructor chooses the starting tab
 * from the initial color, and the OK handler stores the choice that GetColor returns.
 */
using Sano.PersonalProjects.ColorPicker.Controls;
using System.Drawing;

namespace Rmm
{
    public partial class MyColorDialog : System.Windows.Forms.Form
    {
        /// <summary>
        /// Keeps the initial color until OK is clicked, so after Cancel GetColor returns initColor
        /// unchanged.
        /// </summary>
        private Color color;

        internal MyColorDialog(Color initColor, bool isTransparentEnabled)
        {
            InitializeComponent();

            this.color = initColor;

            if (!isTransparentEnabled)
            {
                tabControl.TabPages.Remove(tabTransparent);
            }

            // Only alpha 0 counts as transparent; the color panel is then left uninitialized.
            if (Global.IsTransparent(this.color))
            {
                tabControl.SelectedTab = tabTransparent;
            }
            else
            {
                colorPanel1.InitColor(this.color);
            }
        }

        internal Color GetColor()
        {
            return this.color;
        }

        private void okay_Click(object sender, System.EventArgs e)
        {
            this.color = tabControl.SelectedTab == tabTransparent ? Color.Transparent : colorPanel1.GetSelectedColor();
        }
    }
}
