/*
 * Builds the appearance step's editing panel. On Load it binds nine property grids (base menu, sub
 * menus and scroller, each with its fixed, normal, rollover or disabled state) to separate
 * AppearanceData objects, flags the main form as changed on any edit, and shows or hides the
 * scroller page according to FormMain.scroller. Switching tabs reopens the first menu in the
 * preview browser. Undo writes the last recorded property value back through the grid stored in
 * lastPropGrid.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;

namespace Rmm
{
    partial class AppearanceBody : BodySplit
    {
        internal AppearanceBody()
        {
            InitializeComponent();

            Load += delegate
            {
                FormMain.SetStepHelp("steps/appearance.htm");

                FormMain.saveToolStripMenuItem.Enabled = true;
                FormMain.previewBackgroundToolStripMenuItem.Enabled = true;

                // Browser is placed into browserCont before the grids are bound, so OpenFirstMenu
                // at the end of Load acts on a browser that is already on screen.
                browserCont.Controls.Add(Browser);

                //create property objects

                baseGridFixed.SelectedObject = new AppearanceData(FormMain, this, baseGridFixed);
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

                // The designer always adds the scroller page. This block makes the page's presence
                // match FormMain.scroller, and the Contains checks stop it being added twice or
                // removed when absent. The scroller grids below are bound even when the page is
                // hidden.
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

                scrollerGridNormal.SelectedObject = new AppearanceData(FormMain, this, scrollerGridNormal);
                scrollerGridNormal.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

                scrollerGridOver.SelectedObject = new AppearanceData(FormMain, this, scrollerGridOver);
                scrollerGridOver.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

                scrollerGridDisabled.SelectedObject = new AppearanceData(FormMain, this, scrollerGridDisabled);
                scrollerGridDisabled.PropertyValueChanged += new PropertyValueChangedEventHandler(PropertyChangeHndlr);

                ClientUtil.OpenFirstMenu(Browser);
            };
        }

        /// <summary>
        /// One handler shared by all nine grids. It only marks unsaved changes and does not refresh
        /// the preview.
        /// </summary>
        private void PropertyChangeHndlr(object s, PropertyValueChangedEventArgs e)
        {
            FormMain.changesMade = true;
        }

        /// <summary>
        /// Together with lastPropName and lastPropGrid, this holds the single edit that Undo
        /// replays, so all three must describe the same change.
        /// </summary>
        internal object lastPropVal;
        internal string lastPropName;

        internal MyPropertyGrid lastPropGrid;

        /// <summary>
        /// AppearanceData is passed as the type that owns lastPropName, which matches the object
        /// bound to every grid in this panel.
        /// </summary>
        internal override void Undo()
        {
            UndoProperty (typeof(AppearanceData), lastPropGrid, lastPropName, lastPropVal);
        }


        /// <summary>
        /// The designer wires this to mainTab, baseTab and subTab but not to scrollerTab, so
        /// changing scroller state tabs leaves the preview as it is.
        /// </summary>
        private void tab_SelectedIndexChanged(object sender, EventArgs e)
        {
            ClientUtil.OpenFirstMenu(Browser);
        }
    }
}
