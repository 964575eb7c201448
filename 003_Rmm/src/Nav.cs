using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Rmm
{
	/// <summary>
	/// A user control for Back, Next, Help, etc
	/// which is on every page of the wizard.
	/// </summary>
	partial class Nav : WizardControl
	{
        /// <summary>
        /// Passed to each body's PostStepHndlr to say which button is leaving the page.
        /// </summary>
        internal enum NavType {Back, Next, Cancel}

		public Nav()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Copies the positioning and tabbing attributes of a given Head/Body.
		/// Useful for when stepping back and forth the pages.
		/// </summary>
		/// <param name="src">Source UserControl.</param>
		/// <param name="targ">Target UserControl where attribs are copied into.</param>
		private void CopyAttribs(UserControl src, UserControl targ)
		{
			// The new page takes the old page's slot, size and tab order, so the outgoing page's
			// layout decides where the incoming one sits.
			targ.Anchor     = src.Anchor;
			targ.BackColor  = src.BackColor;
			targ.Location   = src.Location;
			targ.Margin     = src.Margin;
			targ.Size       = src.Size;
			targ.TabIndex   = src.TabIndex;
		}

        /// <summary>
        /// Removes controls from the main panel, then copies the source head/body attributes
        /// into the target, and then finally adds the target to the main panel.
        /// </summary>
		private void ReplaceControls(UserControl headSrc, UserControl headTarg, 
                                     UserControl bodySrc, UserControl bodyTarg)
		{
            // These items are switched off on every page change, including Start Over.
            FormMain.undoToolStripMenuItem.Enabled = false;	// kill undo during transition
			FormMain.saveToolStripMenuItem.Enabled = false;	// also hide Save
			FormMain.previewBackgroundToolStripMenuItem.Enabled = false;	// hide preview background button

			// Throws InvalidCastException unless this control sits directly on FormMain.
			FormMain frmMain = (FormMain)Parent;

			// set attributes
			CopyAttribs(headSrc, headTarg);
			// Attributes are copied before the target is added, so it appears already in its final
			// place.
			CopyAttribs(bodySrc, bodyTarg);

			// delete old, then place in new controls
			frmMain.Controls.Remove(headSrc);
			frmMain.Controls.Add(headTarg);

			frmMain.Controls.Remove(bodySrc);
			frmMain.Controls.Add(bodyTarg);
		}

        /// <summary>
        /// Next btn, which should move to another page/form.
        /// </summary>
		private void next_Click(object sender, EventArgs e)
		{
			// The first head and the first body found in the form's controls are taken as the
			// current page.
			FormMain frmMain = (FormMain)Parent;
			Control headSrc = null, headTarg = null;
			Control bodySrc = null, bodyTarg = null;

			// get the head info
			foreach (Control o in frmMain.Controls)
			{
				headSrc = o;
				if (o is StartHead)
				{
                    // depending on the user's earlier selection
                    // user goes directly to menu settings page
                    // or to the proj new/open pages
                    if (FormMain.resumeProj == true)
                    {
                        headTarg = new MenuSettingsHead();
                        break;
                    }
                    else if (((RadioButton)frmMain.Controls.Find("newProj",true)[0]).Checked)
                    {
					    headTarg = new ProjectNewHead();
					    break;
				    }
                    else	// open
                    {
					    headTarg = new ProjectOpenHead();
					    break;
				    }
				}
				else if (o is ProjectNewHead)
				{
					headTarg = new TemplateHead();
					break;
				}
				else if (o is ProjectOpenHead)
				{
					headTarg = new MenuSettingsHead();
					break;
				}
				else if (o is TemplateHead)
				{
					headTarg = new MenuSettingsHead();
					break;
				}
				else if (o is MenuSettingsHead)
				{
					headTarg = new AppearanceHead();
					break;
				}
				else if (o is AppearanceHead)
				{
					headTarg = new ContentHead();
					break;
				}
				else if (o is ContentHead)
				{
					headTarg = new OutputSettingsHead();
					break;
				}
				else if (o is OutputSettingsHead)
				{
					headTarg = new PublishHead();
					break;
				}
				else if (o is PublishHead)
				{
					headTarg = new DeployHead();
					break;
				}
			}//foreach

			// repeat for the bodies
			foreach (Control o in frmMain.Controls)
			{
				bodySrc = o;
				if (o is StartBody)
				{
					// Back and Start Over stay disabled only while the start page is shown.
					back.Enabled = cancel.Enabled = true;

                    // matching logic as above
					if (FormMain.resumeProj == true)
                    {                        
					    bodyTarg = new MenuSettingsBody();
					    break;
				    }
                    else
                    {                        
					    bodyTarg = new ProjectBody();
					    break;
				    }
				}
				else if (o is ProjectBody)
				{
					// Returns before GetSettings, so invalid input is never read into the model
					// and the page stays.
					if (((Body)o).CanGoNext())
					{
						// This reads FormMain.startOp, while the head choice above reads the
						// newProj radio button. Both must name the same choice, or the head and
						// body end up from different pages.
						if (FormMain.startOp == "newProj")
						{
							bodyTarg = new TemplateBody();
							break;
						}
						else
						{
							bodyTarg = new MenuSettingsBody();
							break;
						}
					}
					else
						return;// invalid settings, can't move fwd
				}
				else if (o is TemplateBody)
				{
					bodyTarg = new MenuSettingsBody();
					break;
				}
				else if (o is MenuSettingsBody)
				{
					bodyTarg = new AppearanceBody();
					break;
				}
				else if (o is AppearanceBody)
				{
					SetContentMenuItems(true);	// show right-click menu
					bodyTarg = new ContentBody();
				}
				else if (o is ContentBody)
				{
					SetContentMenuItems(false);	// hide right-click menu
					bodyTarg = new OutputSettingsBody();
					break;
				}
				else if (o is OutputSettingsBody)
				{
					bodyTarg = new PublishBody();
					break;
				}
				else if (o is PublishBody)
				{
					if (((Body)o).CanGoNext())
					{
						// Deploy is the last page; back_Click turns Next on again when leaving it.
						next.Enabled = false;
						bodyTarg = new DeployBody();	// last wizz body
						break;
					}
					else
						return;
				}
			}//foreach

			// The outgoing body's values are saved before it leaves the form.
			GetSettings((Body)bodySrc, NavType.Next);
			ReplaceControls((UserControl)headSrc, (UserControl)headTarg, (UserControl)bodySrc, (UserControl)bodyTarg);
			headSrc.Dispose();
		}

        /// <summary>
        /// Back btn.
        /// </summary>
		private void back_Click(object sender, EventArgs e)
		{
			FormMain frmMain = (FormMain)Parent;
			Control headSrc = null, headTarg = null;
			Control bodySrc = null, bodyTarg = null;

			// get the head info
			foreach (Control o in frmMain.Controls) 
			{
				headSrc = o;
				// Every page straight after Start steps back to Start, whichever path reached it.
				if (o is TemplateHead || o is MenuSettingsHead || o is ProjectNewHead || o is ProjectOpenHead)
				{
					headTarg = new StartHead();
					break;
				}
				else if (o is AppearanceHead)
				{
					headTarg = new MenuSettingsHead();
					break;
				}
				else if (o is ContentHead)
				{
					headTarg = new AppearanceHead();
					break;
				}
				else if (o is OutputSettingsHead)
				{
					headTarg = new ContentHead();
					break;
				}
				else if (o is PublishHead)
				{
					headTarg = new OutputSettingsHead();
					break;
				}
				else if (o is DeployHead)
				{
					headTarg = new PublishHead();
					break;
				}
			}//foreach

			// repeat for the bodies
			foreach (Control o in frmMain.Controls)
			{
				bodySrc = o;
				if (o is TemplateBody || o is MenuSettingsBody || o is ProjectBody)
				{
					// Back on Start, the buttons return to their initial designer state.
					back.Enabled = cancel.Enabled = false;
					bodyTarg = new StartBody();
					break;
				}
				else if (o is AppearanceBody)
				{
					bodyTarg = new MenuSettingsBody();
					break;
				}
				else if (o is ContentBody)
				{
					// The content right-click menu is shown only while ContentBody is on screen.
					SetContentMenuItems(false);	// hide right-click menu
					bodyTarg = new AppearanceBody();
					break;
				}
				else if (o is OutputSettingsBody)
				{
					SetContentMenuItems(true);	// show right-click menu
					bodyTarg = new ContentBody();
					break;
				}
				else if (o is PublishBody)
				{
					bodyTarg = new OutputSettingsBody();
					break;
				}
				else if (o is DeployBody)
				{
					next.Enabled = true;
					bodyTarg = new PublishBody();
					break;
				}
			}//foreach

			GetSettings((Body)bodySrc, NavType.Back);
			ReplaceControls((UserControl)headSrc, (UserControl)headTarg, (UserControl)bodySrc, (UserControl)bodyTarg);
			headSrc.Dispose();
		}

		/// <summary>
		/// Gets the settings of the body being navigated away from.
		/// GET = input control settings are read and go into RMM_DATA
		/// model.
		/// </summary>
		private static void GetSettings(Body bodySrc, NavType navType)
		{
			bodySrc.PostStepHndlr(navType);	// <- must occur before GET (ie. on Test before Get)
			bodySrc.GetSettings();
		}

		/// <summary>
		/// Programmatic control of the FormMain.menuEdit.
		/// </summary>
		private void SetContentMenuItems(bool flag)
		{
			// Content edit shortcuts are set only for the content page. Setting them to 0
			// (Keys.None) frees those key combinations on other pages.
			if (flag)
			{
				// these shortcut keys only used in content page
				FormMain.cutToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.X;
				FormMain.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
				FormMain.pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
				FormMain.pasteAsSubMenuToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
				FormMain.deleteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.Delete;
			}
			else
			{
				FormMain.cutToolStripMenuItem.ShortcutKeys =
					FormMain.copyToolStripMenuItem.ShortcutKeys =
					FormMain.pasteToolStripMenuItem.ShortcutKeys = 
					FormMain.pasteAsSubMenuToolStripMenuItem.ShortcutKeys =
					FormMain.deleteToolStripMenuItem.ShortcutKeys = 0;
			}

			// edit menu items hidden in other pages
			FormMain.toolStripEditSeparator1.Visible = FormMain.moveUpToolStripMenuItem.Visible =
				FormMain.moveDownToolStripMenuItem.Visible = FormMain.toolStripEditSeparator2.Visible =
				FormMain.cutToolStripMenuItem.Visible = FormMain.copyToolStripMenuItem.Visible =
				FormMain.pasteToolStripMenuItem.Visible =
				FormMain.pasteAsSubMenuToolStripMenuItem.Visible =
				FormMain.deleteToolStripMenuItem.Visible = flag;
			// Paste and Paste As Sub Menu start disabled each time the content page opens.
			if (flag == true)	// set Enabled flags after menu is shown
				FormMain.pasteToolStripMenuItem.Enabled = FormMain.pasteAsSubMenuToolStripMenuItem.Enabled = false;
		}

        /// <summary>
        /// Resets app from the beginning.
        /// </summary>
		private void cancel_Click(object sender, EventArgs e)
		{
			FormMain frmMain = (FormMain)Parent;
			Control headSrc = null, headTarg = null;
			Control bodySrc = null, bodyTarg = null;
			// Cleared so that Next from the start page follows the radio buttons again.
			FormMain.resumeProj = false;

			// get the head info
			foreach (Control o in frmMain.Controls)
			{
				// Matches on the Head and Body base types, so Start Over works from any page.
				if (o is Head)
				{
					back.Enabled = cancel.Enabled = false;
					next.Enabled = true;
					headSrc = o;
					headTarg = new StartHead();
					break;
				}
			}//foreach

			// repeat for the bodies
			foreach (Control o in frmMain.Controls)
			{
				if (o is Body)
				{
					bodySrc = o;
					bodyTarg = new StartBody();
					if (o is ContentBody)
						SetContentMenuItems(false);	// hide right-click menu
					break;
				}
			}//foreach

			// make sure the FormMain.RMM_DATA gets reset
			GetSettings((Body)bodySrc, NavType.Cancel);

			ReplaceControls((UserControl)headSrc, (UserControl)headTarg, (UserControl)bodySrc, (UserControl)bodyTarg);
			headSrc.Dispose();
		}

        /// <summary>
        /// Launches help.
        /// </summary>
		private void help_Click(object sender, EventArgs e)
		{
			Global.SendF1();
		}
	}
}
