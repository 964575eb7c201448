/*
 * A PropertyGrid that scales with the font and starts with its toolbar hidden, used as the common
 * grid type in the appearance editor.
 */
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;

namespace Rmm
{
class MyPropertyGrid : PropertyGrid
{
  private System.ComponentModel.IContainer components = null;

  internal MyPropertyGrid() : base()
  {
    InitializeComponent();
    this.ToolbarVisible = false;
  }

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

  private void InitializeComponent()
  {
    this.components = new System.ComponentModel.Container();
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
  }

}
}
