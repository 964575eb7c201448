/*
 * Builds an appearance editor with three top-level tabs (base menu, sub menus and scroller), each
 * holding state tabs with one property grid apiece. When the panel loads, it puts the shared
 * Browser back in its pane and binds every grid to its own AppearanceData. It also shows or hides
 * the scroller tab to match FormMain.scroller and opens the first menu in the browser. Any grid
 * edit marks the project changed, and switching tabs reopens the first menu. Undo replays the last
 * change held in the internal lastProp* fields, which this class only reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using System.Drawing;
using System.ComponentModel;

namespace Rmm
{
class AppearanceBody : BodySplit
{
  private System.ComponentModel.IContainer components = null;
  private System.Windows.Forms.TabControl mainTab;
  private System.Windows.Forms.TabPage mainTabPageBase;
  private System.Windows.Forms.TabPage mainTabPageSub;
  private System.Windows.Forms.TabPage mainTabPageScroller;
  private System.Windows.Forms.TabControl baseTab;
  private System.Windows.Forms.TabPage baseTabPageNormal;
  private System.Windows.Forms.TabPage baseTabPageOver;
  private AppearancePropGridBaseNormal baseGridNormal;
  private AppearancePropGridBaseOver baseGridOver;
  private System.Windows.Forms.TabControl subTab;
  private System.Windows.Forms.TabPage subTabPageNormal;
  private System.Windows.Forms.TabPage subTabPageOver;
  private AppearancePropGridSubNormal subGridNormal;
  private AppearancePropGridSubOver subGridOver;
  private System.Windows.Forms.TabControl scrollerTab;
  private System.Windows.Forms.TabPage tabPageOver;
  private System.Windows.Forms.TabPage tabPageDisabled;
  private System.Windows.Forms.TabPage tabPageNormal;
  private AppearancePropGridScrollerNormal scrollerGridNormal;
  private AppearancePropGridScrollerOver scrollerGridOver;
  private AppearancePropGridScrollerDisabled scrollerGridDisabled;
  private System.Windows.Forms.TabPage baseTabPageFixed;
  private AppearancePropGridBaseFixed baseGridFixed;
  private System.Windows.Forms.TabPage subTabPageFixed;
  private AppearancePropGridSubFixed subGridFixed;
  /// <summary>
  /// Value, property name and grid of the last edit, read by Undo; nothing in this class assigns
  /// them, so they stay null until other code sets them.
  /// </summary>
  internal object lastPropVal = null;
  internal string lastPropName = null;
  internal MyPropertyGrid lastPropGrid = null;

  protected override void Dispose(bool disposing)
  {
    if (disposing && (components != null))
    {
      components.Dispose();
    }
    base.Dispose(disposing);
  }
    /// <summary>
    /// Creates the nested tab controls and grids under suspended layout, so sizes apply once at the
    /// end. Only mainTab, baseTab and subTab get the SelectedIndexChanged handler; scrollerTab gets
    /// none.
    /// </summary>
    private void InitializeComponent() {
        mainTabPageScroller = new System.Windows.Forms.TabPage();
        scrollerTab = new System.Windows.Forms.TabControl();
        tabPageNormal = new System.Windows.Forms.TabPage();
        scrollerGridNormal = new AppearancePropGridScrollerNormal();
        tabPageOver = new System.Windows.Forms.TabPage();
        scrollerGridOver = new AppearancePropGridScrollerOver();
        tabPageDisabled = new System.Windows.Forms.TabPage();
        scrollerGridDisabled = new AppearancePropGridScrollerDisabled();
        mainTabPageSub = new System.Windows.Forms.TabPage();
        subTab = new System.Windows.Forms.TabControl();
        subTabPageFixed = new System.Windows.Forms.TabPage();
        subGridFixed = new AppearancePropGridSubFixed();
        subTabPageNormal = new System.Windows.Forms.TabPage();
        subGridNormal = new AppearancePropGridSubNormal();
        subTabPageOver = new System.Windows.Forms.TabPage();
        subGridOver = new AppearancePropGridSubOver();
        mainTabPageBase = new System.Windows.Forms.TabPage();
        baseTab = new System.Windows.Forms.TabControl();
        baseTabPageFixed = new System.Windows.Forms.TabPage();
        baseGridFixed = new AppearancePropGridBaseFixed();
        baseTabPageNormal = new System.Windows.Forms.TabPage();
        baseGridNormal = new AppearancePropGridBaseNormal();
        baseTabPageOver = new System.Windows.Forms.TabPage();
        baseGridOver = new AppearancePropGridBaseOver();
        mainTab = new System.Windows.Forms.TabControl();
        splitCont.Panel1.SuspendLayout();
        splitCont.SuspendLayout();
        mainTabPageScroller.SuspendLayout();
        scrollerTab.SuspendLayout();
        tabPageNormal.SuspendLayout();
        tabPageOver.SuspendLayout();
        tabPageDisabled.SuspendLayout();
        mainTabPageSub.SuspendLayout();
        subTab.SuspendLayout();
        subTabPageFixed.SuspendLayout();
        subTabPageNormal.SuspendLayout();
        subTabPageOver.SuspendLayout();
        mainTabPageBase.SuspendLayout();
        baseTab.SuspendLayout();
        baseTabPageFixed.SuspendLayout();
        baseTabPageNormal.SuspendLayout();
        baseTabPageOver.SuspendLayout();
        mainTab.SuspendLayout();
        this.SuspendLayout();
        //
        // splitCont.Panel1
        //
        splitCont.Panel1.Controls.Add(mainTab);
        splitCont.SplitterDistance = 225;
        //
        // browserCont
        //
        browserCont.Size = new System.Drawing.Size(298, 238);
        //
        // mainTabPageScroller
        //
        mainTabPageScroller.Controls.Add(scrollerTab);
        mainTabPageScroller.Location = new System.Drawing.Point(4, 22);
        mainTabPageScroller.Name = "mainTabPageScroller";
        mainTabPageScroller.Padding = new System.Windows.Forms.Padding(3);
        mainTabPageScroller.Size = new System.Drawing.Size(238, 264);
        mainTabPageScroller.TabIndex = 2;
        mainTabPageScroller.Text = "Menu Scroller";
        mainTabPageScroller.UseVisualStyleBackColor = true;
        //
        // scrollerTab
        //
        scrollerTab.Controls.Add(tabPageNormal);
        scrollerTab.Controls.Add(tabPageOver);
        scrollerTab.Controls.Add(tabPageDisabled);
        scrollerTab.Dock = System.Windows.Forms.DockStyle.Fill;
        scrollerTab.Location = new System.Drawing.Point(3, 3);
        scrollerTab.Name = "scrollerTab";
        scrollerTab.SelectedIndex = 0;
        scrollerTab.Size = new System.Drawing.Size(232, 258);
        scrollerTab.TabIndex = 2;
        //
        // tabPageNormal
        //
        tabPageNormal.Controls.Add(scrollerGridNormal);
        tabPageNormal.Location = new System.Drawing.Point(4, 22);
        tabPageNormal.Name = "tabPageNormal";
        tabPageNormal.Padding = new System.Windows.Forms.Padding(3);
        tabPageNormal.Size = new System.Drawing.Size(224, 232);
        tabPageNormal.TabIndex = 0;
        tabPageNormal.Text = "Normal State";
        tabPageNormal.UseVisualStyleBackColor = true;
        //
        // scrollerGridNormal
        //
        scrollerGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
        scrollerGridNormal.Location = new System.Drawing.Point(3, 3);
        scrollerGridNormal.Name = "scrollerGridNormal";
        scrollerGridNormal.Size = new System.Drawing.Size(218, 226);
        scrollerGridNormal.TabIndex = 0;
        scrollerGridNormal.ToolbarVisible = false;
        //
        // tabPageOver
        //
        tabPageOver.Controls.Add(scrollerGridOver);
        tabPageOver.Location = new System.Drawing.Point(4, 22);
        tabPageOver.Name = "tabPageOver";
        tabPageOver.Padding = new System.Windows.Forms.Padding(3);
        tabPageOver.Size = new System.Drawing.Size(174, 232);
        tabPageOver.TabIndex = 1;
        tabPageOver.Text = "Rollover State";
        tabPageOver.UseVisualStyleBackColor = true;
        //
        // scrollerGridOver
        //
        scrollerGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
        scrollerGridOver.Location = new System.Drawing.Point(3, 3);
        scrollerGridOver.Name = "scrollerGridOver";
        scrollerGridOver.Size = new System.Drawing.Size(168, 226);
        scrollerGridOver.TabIndex = 0;
        scrollerGridOver.ToolbarVisible = false;
        //
        // tabPageDisabled
        //
        tabPageDisabled.Controls.Add(scrollerGridDisabled);
        tabPageDisabled.Location = new System.Drawing.Point(4, 22);
        tabPageDisabled.Name = "tabPageDisabled";
        tabPageDisabled.Size = new System.Drawing.Size(174, 232);
        tabPageDisabled.TabIndex = 2;
        tabPageDisabled.Text = "Disabled State";
        tabPageDisabled.UseVisualStyleBackColor = true;
        //
        // scrollerGridDisabled
        //
        scrollerGridDisabled.Dock = System.Windows.Forms.DockStyle.Fill;
        scrollerGridDisabled.Location = new System.Drawing.Point(0, 0);
        scrollerGridDisabled.Name = "scrollerGridDisabled";
        scrollerGridDisabled.Size = new System.Drawing.Size(174, 232);
        scrollerGridDisabled.TabIndex = 0;
        scrollerGridDisabled.ToolbarVisible = false;
        //
        // mainTabPageSub
        //
        mainTabPageSub.Controls.Add(subTab);
        mainTabPageSub.Location = new System.Drawing.Point(4, 22);
        mainTabPageSub.Name = "mainTabPageSub";
        mainTabPageSub.Padding = new System.Windows.Forms.Padding(3);
        mainTabPageSub.Size = new System.Drawing.Size(238, 264);
        mainTabPageSub.TabIndex = 1;
        mainTabPageSub.Text = "Sub Menus";
        mainTabPageSub.UseVisualStyleBackColor = true;
        //
        // subTab
        //
        subTab.Controls.Add(subTabPageFixed);
        subTab.Controls.Add(subTabPageNormal);
        subTab.Controls.Add(subTabPageOver);
        subTab.Dock = System.Windows.Forms.DockStyle.Fill;
        subTab.Location = new System.Drawing.Point(3, 3);
        subTab.Name = "subTab";
        subTab.SelectedIndex = 0;
        subTab.Size = new System.Drawing.Size(232, 258);
        subTab.TabIndex = 0;
        subTab.SelectedIndexChanged += new System.EventHandler(tab_SelectedIndexChanged);
        //
        // subTabPageFixed
        //
        subTabPageFixed.Controls.Add(subGridFixed);
        subTabPageFixed.Location = new System.Drawing.Point(4, 22);
        subTabPageFixed.Name = "subTabPageFixed";
        subTabPageFixed.Padding = new System.Windows.Forms.Padding(3);
        subTabPageFixed.Size = new System.Drawing.Size(224, 232);
        subTabPageFixed.TabIndex = 3;
        subTabPageFixed.Text = "Sub Fixed";
        subTabPageFixed.UseVisualStyleBackColor = true;
        //
        // subGridFixed
        //
        subGridFixed.Dock = System.Windows.Forms.DockStyle.Fill;
        subGridFixed.Location = new System.Drawing.Point(3, 3);
        subGridFixed.Name = "subGridFixed";
        subGridFixed.Size = new System.Drawing.Size(218, 226);
        subGridFixed.TabIndex = 0;
        subGridFixed.ToolbarVisible = false;
        //
        // subTabPageNormal
        //
        subTabPageNormal.Controls.Add(subGridNormal);
        subTabPageNormal.Location = new System.Drawing.Point(4, 22);
        subTabPageNormal.Name = "subTabPageNormal";
        subTabPageNormal.Padding = new System.Windows.Forms.Padding(3);
        subTabPageNormal.Size = new System.Drawing.Size(174, 232);
        subTabPageNormal.TabIndex = 0;
        subTabPageNormal.Text = "Sub Normal State";
        subTabPageNormal.UseVisualStyleBackColor = true;
        //
        // subGridNormal
        //
        subGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
        subGridNormal.Location = new System.Drawing.Point(3, 3);
        subGridNormal.Name = "subGridNormal";
        subGridNormal.Size = new System.Drawing.Size(168, 226);
        subGridNormal.TabIndex = 0;
        subGridNormal.ToolbarVisible = false;
        //
        // subTabPageOver
        //
        subTabPageOver.Controls.Add(subGridOver);
        subTabPageOver.Location = new System.Drawing.Point(4, 22);
        subTabPageOver.Name = "subTabPageOver";
        subTabPageOver.Padding = new System.Windows.Forms.Padding(3);
        subTabPageOver.Size = new System.Drawing.Size(174, 232);
        subTabPageOver.TabIndex = 1;
        subTabPageOver.Text = "Sub Rollover State";
        subTabPageOver.UseVisualStyleBackColor = true;
        //
        // subGridOver
        //
        subGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
        subGridOver.Location = new System.Drawing.Point(3, 3);
        subGridOver.Name = "subGridOver";
        subGridOver.Size = new System.Drawing.Size(168, 226);
        subGridOver.TabIndex = 0;
        subGridOver.ToolbarVisible = false;
        //
        // mainTabPageBase
        //
        mainTabPageBase.Controls.Add(baseTab);
        mainTabPageBase.Location = new System.Drawing.Point(4, 22);
        mainTabPageBase.Name = "mainTabPageBase";
        mainTabPageBase.Padding = new System.Windows.Forms.Padding(3);
        mainTabPageBase.Size = new System.Drawing.Size(213, 264);
        mainTabPageBase.TabIndex = 0;
        mainTabPageBase.Text = "Base Menu";
        mainTabPageBase.UseVisualStyleBackColor = true;
        //
        // baseTab
        //
        baseTab.Controls.Add(baseTabPageFixed);
        baseTab.Controls.Add(baseTabPageNormal);
        baseTab.Controls.Add(baseTabPageOver);
        baseTab.Dock = System.Windows.Forms.DockStyle.Fill;
        baseTab.Location = new System.Drawing.Point(3, 3);
        baseTab.Name = "baseTab";
        baseTab.SelectedIndex = 0;
        baseTab.Size = new System.Drawing.Size(207, 258);
        baseTab.TabIndex = 1;
        baseTab.SelectedIndexChanged += new System.EventHandler(tab_SelectedIndexChanged);
        //
        // baseTabPageFixed
        //
        baseTabPageFixed.Controls.Add(baseGridFixed);
        baseTabPageFixed.Location = new System.Drawing.Point(4, 22);
        baseTabPageFixed.Name = "baseTabPageFixed";
        baseTabPageFixed.Padding = new System.Windows.Forms.Padding(3);
        baseTabPageFixed.Size = new System.Drawing.Size(199, 232);
        baseTabPageFixed.TabIndex = 3;
        baseTabPageFixed.Text = "Base Fixed";
        baseTabPageFixed.UseVisualStyleBackColor = true;
        //
        // baseGridFixed
        //
        baseGridFixed.Dock = System.Windows.Forms.DockStyle.Fill;
        baseGridFixed.Location = new System.Drawing.Point(3, 3);
        baseGridFixed.Name = "baseGridFixed";
        baseGridFixed.Size = new System.Drawing.Size(193, 226);
        baseGridFixed.TabIndex = 0;
        baseGridFixed.ToolbarVisible = false;
        //
        // baseTabPageNormal
        //
        baseTabPageNormal.Controls.Add(baseGridNormal);
        baseTabPageNormal.Location = new System.Drawing.Point(4, 22);
        baseTabPageNormal.Name = "baseTabPageNormal";
        baseTabPageNormal.Padding = new System.Windows.Forms.Padding(3);
        baseTabPageNormal.Size = new System.Drawing.Size(224, 232);
        baseTabPageNormal.TabIndex = 0;
        baseTabPageNormal.Text = "Base Normal State";
        baseTabPageNormal.UseVisualStyleBackColor = true;
        //
        // baseGridNormal
        //
        baseGridNormal.Dock = System.Windows.Forms.DockStyle.Fill;
        baseGridNormal.Location = new System.Drawing.Point(3, 3);
        baseGridNormal.Name = "baseGridNormal";
        baseGridNormal.Size = new System.Drawing.Size(218, 226);
        baseGridNormal.TabIndex = 0;
        baseGridNormal.ToolbarVisible = false;
        //
        // baseTabPageOver
        //
        baseTabPageOver.Controls.Add(baseGridOver);
        baseTabPageOver.Location = new System.Drawing.Point(4, 22);
        baseTabPageOver.Name = "baseTabPageOver";
        baseTabPageOver.Padding = new System.Windows.Forms.Padding(3);
        baseTabPageOver.Size = new System.Drawing.Size(224, 232);
        baseTabPageOver.TabIndex = 1;
        baseTabPageOver.Text = "Base Rollover State";
        baseTabPageOver.UseVisualStyleBackColor = true;
        //
        // baseGridOver
        //
        baseGridOver.Dock = System.Windows.Forms.DockStyle.Fill;
        baseGridOver.Location = new System.Drawing.Point(3, 3);
        baseGridOver.Name = "baseGridOver";
        baseGridOver.Size = new System.Drawing.Size(218, 226);
        baseGridOver.TabIndex = 0;
        baseGridOver.ToolbarVisible = false;
        //
        // mainTab
        //
        mainTab.Controls.Add(mainTabPageBase);
        mainTab.Controls.Add(mainTabPageSub);
        mainTab.Controls.Add(mainTabPageScroller);
        mainTab.Dock = System.Windows.Forms.DockStyle.Fill;
        mainTab.Location = new System.Drawing.Point(0, 0);
        mainTab.Name = "mainTab";
        mainTab.SelectedIndex = 0;
        mainTab.Size = new System.Drawing.Size(221, 290);
        mainTab.TabIndex = 0;
        mainTab.SelectedIndexChanged += new System.EventHandler(tab_SelectedIndexChanged);
        //
        // AppearanceBody
        //
        Name = "AppearanceBody";
        splitCont.Panel1.ResumeLayout(false);
        splitCont.ResumeLayout(false);
        mainTabPageScroller.ResumeLayout(false);
        scrollerTab.ResumeLayout(false);
        tabPageNormal.ResumeLayout(false);
        tabPageOver.ResumeLayout(false);
        tabPageDisabled.ResumeLayout(false);
        mainTabPageSub.ResumeLayout(false);
        subTab.ResumeLayout(false);
        subTabPageFixed.ResumeLayout(false);
        subTabPageNormal.ResumeLayout(false);
        subTabPageOver.ResumeLayout(false);
        mainTabPageBase.ResumeLayout(false);
        baseTab.ResumeLayout(false);
        baseTabPageFixed.ResumeLayout(false);
        baseTabPageNormal.ResumeLayout(false);
        baseTabPageOver.ResumeLayout(false);
        mainTab.ResumeLayout(false);
        this.ResumeLayout(false);

        }

    // --------------------------------------------------------------------------
    internal AppearanceBody()
  {
    InitializeComponent();

    // Grid binding and browser setup run on Load, not in the constructor, and they repeat each
    // time the event fires.
    this.Load += delegate(System.Object sender, EventArgs e)
    {
      FormMain.SetStepHelp("steps/appearance.htm");
      FormMain.saveToolStripMenuItem.Enabled = true;
      FormMain.previewBackgroundToolStripMenuItem.Enabled = true;

      // restore browser panel

      browserCont.Controls.Add(Browser);

      // setup gui specific to this body

      baseGridFixed.SelectedObject = new AppearanceData(FormMain, this, baseGridFixed);
      // Each grid gets its own AppearanceData built with that grid, and every grid shares one
      // change handler.
      baseGridFixed.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      baseGridNormal.SelectedObject = new AppearanceData(FormMain, this, baseGridNormal);
      baseGridNormal.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      baseGridOver.SelectedObject = new AppearanceData(FormMain, this, baseGridOver);
      baseGridOver.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

      subGridFixed.SelectedObject = new AppearanceData(FormMain, this, subGridFixed);
      subGridFixed.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      subGridNormal.SelectedObject = new AppearanceData(FormMain, this, subGridNormal);
      subGridNormal.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      subGridOver.SelectedObject = new AppearanceData(FormMain, this, subGridOver);
      subGridOver.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

      // The Contains checks keep the scroller page from being added twice or removed when absent.
      // A page added again goes to the end of mainTab's tabs.
      if (FormMain.scroller)
      {
        if (!mainTab.Controls.Contains(mainTabPageScroller))
        {
          mainTab.Controls.Add(mainTabPageScroller);
        }
      }
      else
      {
        if (mainTab.Controls.Contains(mainTabPageScroller))
        {
          mainTab.Controls.Remove(mainTabPageScroller);
        }
      }

      // The scroller grids are bound even when their tab is hidden.
      scrollerGridNormal.SelectedObject = new AppearanceData(FormMain, this, scrollerGridNormal);
      scrollerGridNormal.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      scrollerGridOver.SelectedObject = new AppearanceData(FormMain, this, scrollerGridOver);
      scrollerGridOver.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);
      scrollerGridDisabled.SelectedObject = new AppearanceData(FormMain, this, scrollerGridDisabled);
      scrollerGridDisabled.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

      // force appropriate menu into view

      ClientUtil.OpenFirstMenu(Browser);
    };

  }

  // --------------------------------------------------------------------------
  private void PropertyChangeHndlr(Object s, PropertyValueChangedEventArgs e)
  {
    // Edits only set the dirty flag; saving is handled elsewhere.
    FormMain.changesMade = true;
  }

  // --------------------------------------------------------------------------
  internal override void Undo()
  {
    // Hands the last recorded grid, name and value to the base UndoProperty with AppearanceData as
    // the type; all three are null if nothing was recorded.
    UndoProperty(typeof(AppearanceData), lastPropGrid, lastPropName, lastPropVal);
  }

  // --------------------------------------------------------------------------
  private void tab_SelectedIndexChanged(object sender, EventArgs e)
  {
    // Any main, base or sub tab switch reopens the first menu, so the browser shows a menu while
    // styles are edited.
    ClientUtil.OpenFirstMenu(Browser);
  }
}
}
