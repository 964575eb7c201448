/*
 * Hosts one property grid bound to MenuSettingsData beside the shared browser. On load it enables
 * save and preview and, only when flagUpdateIEPreviewMode is set, resets the corner images. It
 * then refreshes the menu, reattaches Browser and binds the grid. It right-aligns the menu when
 * requested, opens the first menu and sets resumeProj.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Rmm
{
class MenuSettingsBody : BodySplit
{
  private System.ComponentModel.IContainer components = null;
  private global::Rmm.MenuSettingsPropertyGrid propertyGrid1;

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }

    private void InitializeComponent() {
        this.propertyGrid1 = new MenuSettingsPropertyGrid();
        this.splitCont.Panel1.SuspendLayout();
        this.splitCont.SuspendLayout();
        this.SuspendLayout();
        //
        // splitCont.Panel1
        //
        this.splitCont.Panel1.Controls.Add(this.propertyGrid1);
        this.splitCont.Size = new System.Drawing.Size(567, 337);
        this.splitCont.SplitterDistance = 259;
        //
        // browserCont
        //
        this.browserCont.Size = new System.Drawing.Size(292, 314);
        //
        // propertyGrid1
        //
        this.propertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.propertyGrid1.Location = new System.Drawing.Point(0, 0);
        this.propertyGrid1.Name = "propertyGrid1";
        this.propertyGrid1.Size = new System.Drawing.Size(255, 333);
        this.propertyGrid1.TabIndex = 0;
        this.propertyGrid1.ToolbarVisible = false;
        //
        // MenuSettingsBody
        //
        this.Name = "MenuSettingsBody";
        this.Size = new System.Drawing.Size(567, 337);
        this.splitCont.Panel1.ResumeLayout(false);
        this.splitCont.ResumeLayout(false);
        this.ResumeLayout(false);

        }
    // --------------------------------------------------------------------------
    internal MenuSettingsBody()
  {
    InitializeComponent();

    this.Load += delegate(System.Object sender, EventArgs e)
    {
      FormMain.SetStepHelp("steps/menu-settings.htm");
      FormMain.saveToolStripMenuItem.Enabled = true;
      FormMain.previewBackgroundToolStripMenuItem.Enabled = true;

      if (FormMain.flagUpdateIEPreviewMode)
      {
        // The flag is cleared before the reset, so the reset runs once per time the flag is
        // raised.
        FormMain.flagUpdateIEPreviewMode = false;
        CornerUtil.SaveAndResetRCImages(FormMain);
      }

      ClientUtil.RefreshMenu(Browser);

      // restore browser panel

      browserCont.Controls.Add(Browser);

      propertyGrid1.SelectedObject = new MenuSettingsData(FormMain, this);
      propertyGrid1.PropertyValueChanged +=
        new PropertyValueChangedEventHandler
        (
          delegate(Object pvcSender, PropertyValueChangedEventArgs pvcEvArgs)
          {
            FormMain.changesMade = true;
          }
        );

      // Only the exact string "right" triggers alignment; any other value leaves the container as
      // it is.
      if (FormMain.menuAlign == "right")
      {
        ClientUtil.SetMenuContainerAlignment(FormMain, "right");
      }
      ClientUtil.MaybeOffsetBrowserBody(Browser);
      ClientUtil.OpenFirstMenu(Browser);

      FormMain.resumeProj = true;

    };

  }

  // --------------------------------------------------------------------------
  internal void RefreshPropertyGrid()
  {
    // Redraws the grid so values changed outside it become visible.
    propertyGrid1.Refresh();
  }

  // --------------------------------------------------------------------------
  internal override void Undo()
  {
    // The grid's SelectedObject must be a Data, or the cast throws. The last property and value
    // are read from that data object, not from fields of this body.
    Data d = ((Data)propertyGrid1.SelectedObject);
    UndoProperty(typeof(MenuSettingsData), propertyGrid1, d.lastProperty, d.lastVal);
  }

}
}
