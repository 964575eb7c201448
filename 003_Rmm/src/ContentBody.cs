/*
 * A WinForms panel that edits a menu held as client nodes in an embedded browser, mirroring it in
 * a TreeView whose nodes keep their client node in Tag. On Load, LoadMenu builds the tree from the
 * client node list. Insert, paste, cut, delete and move commands change the TreeView first.
 * Rebuild then clones every tree node, writes a new ordered memory node list, recomputes each sub
 * menu's child range and asks the client to rebuild the menu. One step of undo is kept: tree edits
 * are recorded in treeUndoInfo, property edits are replayed through the property grid, and
 * undoSource picks which one runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Rmm {
	internal class ContentBody : Body {
		#region Class private vars
		/// <summary>
		/// Tag values that edit_Click switches on; the context menu and the toolbar Edit item for
		/// the same command carry the same tag.
		/// </summary>
		private const string MI_TAG_UNDO = "undo";
		private const string MI_TAG_UP = "up";
		private const string MI_TAG_DOWN = "down";
		private const string MI_TAG_CUT = "cut";
		private const string MI_TAG_COPY = "copy";
		private const string MI_TAG_PASTE = "paste";
		private const string MI_TAG_PASTE_AS_SUB_MENU = "pasteAsSubMenu";
		private const string MI_TAG_DELETE = "delete";

		private const string DEFAULT_TITLE_TEXT = "My Title";
		private const string NO_IMAGE_DEFINED = "[no image]";
		private const string DEFAULT_ELEM_IMAGE = "my-item-image.gif";
		internal const string DEFAULT_ELEM_TEXT = "My Item";

		private const string FLDR_IMAGES = "rm-images";

		// index of the top element in the client node list
		private const int DOC_INDEX_TOP = 0;

		// client node attributes
		private const int ATT_TSM_NODE_TYPE = 0;
		/// <summary>
		/// A sub menu's children sit at client list positions START_CHILD up to END_CHILD minus
		/// one: LoadMenu loops while childPos &lt; end, and ReIndexMemoryNodeList stores the last
		/// child's index plus one.
		/// </summary>
		private const int ATT_TSM_NODE_START_CHILD = 1;
		private const int ATT_TSM_NODE_END_CHILD = 2;
		private const int ATT_IMG_LABEL = 3;
		private const int ATT_LABEL = 8;
		private const int ATT_ID = 9;
		private const int ATT_IMG_POST = 13;
		private const int ATT_IMG_POST_W = 15;
		private const int ATT_IMG_POST_H = 16;

		// client node types
		private const int ID_TSM_NODE_SUB_MENU_TYPE = 1;
		/// <summary>
		/// Item with no children. AddSubMenu changes an item to the sub menu type, and
		/// DeleteTreeNode and UndoTree change a parent back to this type when its only child goes.
		/// </summary>
		private const int ID_TSM_NODE_LAST_TYPE = 2;
		private const int ID_TSM_NODE_SEPARATOR_TYPE = 3;
		private const int ID_TSM_NODE_TITLE_TYPE = 4;
		private const int ID_TSM_NODE_COLUMN_TYPE = 5;

		// tree node texts
		private const string TSM_SEPARATOR = "<separator>";
		private const string TSM_TITLE = "<title>";
		private const string TSM_COLUMN = "<column>";

		/// <summary>
		/// Describes only the most recent tree edit. targetNode is set for every type; parent is
		/// set for AddChild and Remove; insertAtindex and insertBackAsChild are set only by
		/// DeleteTreeNode.
		/// </summary>
		private struct TreeUndoInfo {
			internal TreeNode targetNode;
			internal TreeNode parent;
			internal int insertAtindex;
			internal bool insertBackAsChild;
			internal TreeUndoType type;
		}

		private enum TreeUndoType { AddSibling, AddChild, Remove, Up, Down }

		/// <summary>
		/// Chooses what Undo replays: the recorded tree edit, or the last property value stored on
		/// the property grid's Data object.
		/// </summary>
		internal enum UndoSource { Tree, Property }

		/// <summary>
		/// Created on demand, and created again once the user has closed it and it is disposed.
		/// </summary>
		private MenuPreviewWindow browserPreview;
		/// <summary>
		/// Scratch tree used only inside Rebuild; ClearFlatTreeView creates or empties it before
		/// each rebuild.
		/// </summary>
		private TreeView flatTreeView;
		/// <summary>
		/// Clipboard: null until the first copy or cut, after which Nodes[0] is the copied node
		/// with cloned descendants. The paste rules in EnableMenuItemsExceptUndo read its type.
		/// </summary>
		private TreeView clipTreeView;
		private TreeUndoInfo treeUndoInfo;
		private UndoSource undoSource;
		#endregion

		#region Windows Form Designer generated code
		private IContainer components;
		private SplitContainer splitContainer1;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private SplitContainer mainSplit;
		private Panel panel1;
		private ToolStripDropDownButton tsiEdit;
		private ToolStripMenuItem tsiCut;
		private ToolStripMenuItem tsiCopy;
		private ToolStripMenuItem tsiPaste;
		public TreeView treeView;
		private ToolStripMenuItem tsiUp;
		private ToolStripMenuItem tsiDown;
		private ToolStripSeparator toolStripSeparator1;
		private ToolStripMenuItem tsiDelete;
		private ToolStripMenuItem cmiAddItem;
		private ToolStripMenuItem cmiItem;
		private ToolStripMenuItem cmiTitle;
		private ToolStripMenuItem cmiSep;
		private ToolStripMenuItem cmiEdit;
		private ToolStripMenuItem cmiDown;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem cmiCut;
		private ToolStripMenuItem cmiCopy;
		private ToolStripMenuItem cmiPaste;
		private ToolStripMenuItem cmiDelete;
		private ToolStripMenuItem cmiUp;
		private ToolStrip toolStrip1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripButton tsiAddSub;
		private ToolStripDropDownButton tsiInsert;
		private ToolStripMenuItem tsiItem;
		private ToolStripMenuItem tsiTitle;
		private ToolStripMenuItem tsiSep;
		private ToolStripMenuItem cmiAddSub;
		private ContentPropertyGrid propertyGrid1;
		private ToolStripMenuItem tsiUndo;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem cmiUndo;
		private ToolStripMenuItem tsiPasteAsSubMenu;
		private ToolStripMenuItem cmiPasteAsSubMenu;
		private Panel previewCont;
		private GroupBox gbPreview;
		private Panel browserCont;
		private Button btnShowSepWin;
		private ToolStripMenuItem tsiCol;
		private ToolStripMenuItem cmiCol;

		protected override void Dispose(bool disposing) {
			if(disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Every insert and edit command appears twice, in the context menu and in the toolbar,
		/// with the same handler and Tag. Undo and both Paste entries start disabled until
		/// EnableAllUndo or EnableMenuItemsExceptUndo turn them on.
		/// </summary>
		private void InitializeComponent() {
			components = new Container();
			splitContainer1 = new SplitContainer();
			groupBox1 = new GroupBox();
			panel1 = new Panel();
			treeView = new TreeView();
			contextMenuStrip1 = new ContextMenuStrip(components);
			cmiAddItem = new ToolStripMenuItem();
			cmiItem = new ToolStripMenuItem();
			cmiTitle = new ToolStripMenuItem();
			cmiSep = new ToolStripMenuItem();
			cmiCol = new ToolStripMenuItem();
			cmiAddSub = new ToolStripMenuItem();
			cmiEdit = new ToolStripMenuItem();
			cmiUndo = new ToolStripMenuItem();
			cmiUp = new ToolStripMenuItem();
			cmiDown = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			cmiCut = new ToolStripMenuItem();
			cmiCopy = new ToolStripMenuItem();
			cmiPaste = new ToolStripMenuItem();
			cmiPasteAsSubMenu = new ToolStripMenuItem();
			cmiDelete = new ToolStripMenuItem();
			toolStrip1 = new ToolStrip();
			tsiInsert = new ToolStripDropDownButton();
			tsiItem = new ToolStripMenuItem();
			tsiTitle = new ToolStripMenuItem();
			tsiSep = new ToolStripMenuItem();
			tsiCol = new ToolStripMenuItem();
			tsiAddSub = new ToolStripButton();
			tsiEdit = new ToolStripDropDownButton();
			tsiUndo = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			tsiUp = new ToolStripMenuItem();
			tsiDown = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			tsiCut = new ToolStripMenuItem();
			tsiCopy = new ToolStripMenuItem();
			tsiPaste = new ToolStripMenuItem();
			tsiPasteAsSubMenu = new ToolStripMenuItem();
			tsiDelete = new ToolStripMenuItem();
			groupBox2 = new GroupBox();
			propertyGrid1 = new ContentPropertyGrid();
			mainSplit = new SplitContainer();
			previewCont = new Panel();
			gbPreview = new GroupBox();
			browserCont = new Panel();
			btnShowSepWin = new Button();
			splitContainer1.Panel1.SuspendLayout();
			splitContainer1.Panel2.SuspendLayout();
			splitContainer1.SuspendLayout();
			groupBox1.SuspendLayout();
			panel1.SuspendLayout();
			contextMenuStrip1.SuspendLayout();
			toolStrip1.SuspendLayout();
			groupBox2.SuspendLayout();
			mainSplit.Panel1.SuspendLayout();
			mainSplit.Panel2.SuspendLayout();
			mainSplit.SuspendLayout();
			previewCont.SuspendLayout();
			gbPreview.SuspendLayout();
			SuspendLayout();
			// 
			// splitContainer1
			// 
			splitContainer1.BorderStyle = BorderStyle.Fixed3D;
			splitContainer1.Dock = DockStyle.Fill;
			splitContainer1.Location = new Point(0, 0);
			splitContainer1.Name = "splitContainer1";
			splitContainer1.Panel1.Controls.Add(groupBox1);
			splitContainer1.Panel2.Controls.Add(groupBox2);
			splitContainer1.Size = new Size(330, 279);
			splitContainer1.SplitterDistance = 164;
			splitContainer1.SplitterWidth = 6;
			splitContainer1.TabIndex = 0;
			splitContainer1.Text = "splitContainer1";
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(panel1);
			groupBox1.Controls.Add(toolStrip1);
			groupBox1.Dock = DockStyle.Fill;
			groupBox1.Location = new Point(0, 0);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(160, 275);
			groupBox1.TabIndex = 0;
			groupBox1.TabStop = false;
			groupBox1.Text = "Menu Elements";
			// 
			// panel1
			// 
			panel1.BackColor = SystemColors.Control;
			panel1.Controls.Add(treeView);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(3, 41);
			panel1.Name = "panel1";
			panel1.Size = new Size(154, 231);
			panel1.TabIndex = 24;
			// 
			// treeView
			// 
			treeView.ContextMenuStrip = contextMenuStrip1;
			treeView.Dock = DockStyle.Fill;
			treeView.HideSelection = false;
			treeView.Location = new Point(0, 0);
			treeView.Name = "treeView";
			treeView.ShowNodeToolTips = true;
			treeView.Size = new Size(154, 231);
			treeView.TabIndex = 0;
			treeView.AfterSelect += new TreeViewEventHandler(treeView_AfterSelect);
			// 
			// contextMenuStrip1
			// 
			contextMenuStrip1.AllowDrop = true;
			contextMenuStrip1.Items.AddRange(new ToolStripItem[] { cmiAddItem, cmiAddSub, cmiEdit });
			contextMenuStrip1.Name = "contextMenuStrip1";
			contextMenuStrip1.Size = new Size(199, 92);
			// 
			// cmiAddItem
			// 
			cmiAddItem.DropDownItems.AddRange(new ToolStripItem[] { cmiItem, cmiTitle, cmiSep, cmiCol });
			cmiAddItem.Name = "cmiAddItem";
			cmiAddItem.Size = new Size(198, 22);
			cmiAddItem.Text = "Insert";
			// 
			// cmiItem
			// 
			cmiItem.Name = "cmiItem";
			cmiItem.ShortcutKeys = Keys.Control | Keys.I;
			cmiItem.Size = new Size(164, 22);
			cmiItem.Text = "Item";
			cmiItem.Click += new EventHandler(addItem_Click);
			// 
			// cmiTitle
			// 
			cmiTitle.Name = "cmiTitle";
			cmiTitle.ShortcutKeys = Keys.Control | Keys.T;
			cmiTitle.Size = new Size(164, 22);
			cmiTitle.Text = "Title";
			cmiTitle.Click += new EventHandler(addTitle_Click);
			// 
			// cmiSep
			// 
			cmiSep.Name = "cmiSep";
			cmiSep.ShortcutKeys = Keys.Control | Keys.S;
			cmiSep.Size = new Size(164, 22);
			cmiSep.Text = "Separator";
			cmiSep.Click += new EventHandler(addSep_Click);
			// 
			// cmiCol
			// 
			cmiCol.Name = "cmiCol";
			cmiCol.ShortcutKeys = Keys.Control | Keys.O;
			cmiCol.Size = new Size(164, 22);
			cmiCol.Text = "Column";
			cmiCol.Click += new EventHandler(addCol_Click);
			// 
			// cmiAddSub
			// 
			cmiAddSub.Image = Properties.Resources.add_sub;
			cmiAddSub.Name = "cmiAddSub";
			cmiAddSub.ShortcutKeys = Keys.Control | Keys.M;
			cmiAddSub.Size = new Size(198, 22);
			cmiAddSub.Text = "Add Sub Menu";
			cmiAddSub.Click += new EventHandler(addSubMenu_Click);
			// 
			// cmiEdit
			// 
			cmiEdit.DropDownItems.AddRange(new ToolStripItem[] { cmiUndo, cmiUp, cmiDown, toolStripSeparator2, cmiCut, cmiCopy, cmiPaste, cmiPasteAsSubMenu, cmiDelete });
			cmiEdit.Name = "cmiEdit";
			cmiEdit.Size = new Size(198, 22);
			cmiEdit.Text = "Edit";
			cmiEdit.Click += new EventHandler(edit_Click);
			// 
			// cmiUndo
			// 
			cmiUndo.Enabled = false;
			cmiUndo.Name = "cmiUndo";
			cmiUndo.ShortcutKeys = Keys.Control | Keys.Z;
			cmiUndo.Size = new Size(220, 22);
			cmiUndo.Tag = MI_TAG_UNDO;
			cmiUndo.Text = "Undo";
			cmiUndo.Click += new EventHandler(edit_Click);
			// 
			// cmiUp
			// 
			cmiUp.Name = "cmiUp";
			cmiUp.ShortcutKeys = Keys.Control | Keys.Up;
			cmiUp.Size = new Size(220, 22);
			cmiUp.Tag = MI_TAG_UP;
			cmiUp.Text = "Move Up";
			cmiUp.Click += new EventHandler(edit_Click);
			// 
			// cmiDown
			// 
			cmiDown.Name = "cmiDown";
			cmiDown.ShortcutKeys = Keys.Control | Keys.Down;
			cmiDown.Size = new Size(220, 22);
			cmiDown.Tag = MI_TAG_DOWN;
			cmiDown.Text = "Move Down";
			cmiDown.Click += new EventHandler(edit_Click);
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(217, 6);
			// 
			// cmiCut
			// 
			cmiCut.Name = "cmiCut";
			cmiCut.ShortcutKeys = Keys.Control | Keys.X;
			cmiCut.Size = new Size(220, 22);
			cmiCut.Tag = MI_TAG_CUT;
			cmiCut.Text = "Cut";
			cmiCut.Click += new EventHandler(edit_Click);
			// 
			// cmiCopy
			// 
			cmiCopy.Name = "cmiCopy";
			cmiCopy.ShortcutKeys = Keys.Control | Keys.C;
			cmiCopy.Size = new Size(220, 22);
			cmiCopy.Tag = MI_TAG_COPY;
			cmiCopy.Text = "Copy";
			cmiCopy.Click += new EventHandler(edit_Click);
			// 
			// cmiPaste
			// 
			cmiPaste.Enabled = false;
			cmiPaste.Name = "cmiPaste";
			cmiPaste.ShortcutKeys = Keys.Control | Keys.V;
			cmiPaste.Size = new Size(220, 22);
			cmiPaste.Tag = MI_TAG_PASTE;
			cmiPaste.Text = "Paste At Same Level";
			cmiPaste.Click += new EventHandler(edit_Click);
			// 
			// cmiPasteAsSubMenu
			// 
			cmiPasteAsSubMenu.Enabled = false;
			cmiPasteAsSubMenu.Image = Properties.Resources.add_sub;
			cmiPasteAsSubMenu.Name = "cmiPasteAsSubMenu";
			cmiPasteAsSubMenu.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
			cmiPasteAsSubMenu.Size = new Size(220, 22);
			cmiPasteAsSubMenu.Tag = MI_TAG_PASTE_AS_SUB_MENU;
			cmiPasteAsSubMenu.Text = "Paste As Sub Menu";
			cmiPasteAsSubMenu.Click += new EventHandler(edit_Click);
			// 
			// cmiDelete
			// 
			cmiDelete.Name = "cmiDelete";
			cmiDelete.ShortcutKeys = Keys.Control | Keys.Delete;
			cmiDelete.Size = new Size(220, 22);
			cmiDelete.Tag = MI_TAG_DELETE;
			cmiDelete.Text = "Delete";
			cmiDelete.Click += new EventHandler(edit_Click);
			// 
			// toolStrip1
			// 
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.Items.AddRange(new ToolStripItem[] { tsiInsert, tsiAddSub, tsiEdit });
			toolStrip1.Location = new Point(3, 16);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.Size = new Size(154, 25);
			toolStrip1.TabIndex = 2;
			toolStrip1.Text = "Insert";
			// 
			// tsiInsert
			// 
			tsiInsert.DropDownItems.AddRange(new ToolStripItem[] { tsiItem, tsiTitle, tsiSep, tsiCol });
			tsiInsert.Name = "tsiInsert";
			tsiInsert.Size = new Size(49, 22);
			tsiInsert.Text = "Insert";
			// 
			// tsiItem
			// 
			tsiItem.Name = "tsiItem";
			tsiItem.ShortcutKeys = Keys.Control | Keys.I;
			tsiItem.Size = new Size(164, 22);
			tsiItem.Text = "Item";
			tsiItem.Click += new EventHandler(addItem_Click);
			// 
			// tsiTitle
			// 
			tsiTitle.Name = "tsiTitle";
			tsiTitle.ShortcutKeys = Keys.Control | Keys.T;
			tsiTitle.Size = new Size(164, 22);
			tsiTitle.Text = "Title";
			tsiTitle.Click += new EventHandler(addTitle_Click);
			// 
			// tsiSep
			// 
			tsiSep.Name = "tsiSep";
			tsiSep.ShortcutKeys = Keys.Control | Keys.S;
			tsiSep.Size = new Size(164, 22);
			tsiSep.Text = "Separator";
			tsiSep.Click += new EventHandler(addSep_Click);
			// 
			// tsiCol
			// 
			tsiCol.Name = "tsiCol";
			tsiCol.ShortcutKeys = Keys.Control | Keys.O;
			tsiCol.Size = new Size(164, 22);
			tsiCol.Text = "Column";
			tsiCol.Click += new EventHandler(addCol_Click);
			// 
			// tsiAddSub
			// 
			tsiAddSub.Image = Properties.Resources.add_sub;
			tsiAddSub.Name = "tsiAddSub";
			tsiAddSub.Size = new Size(106, 20);
			tsiAddSub.Text = "Add Sub Menu";
			tsiAddSub.Click += new EventHandler(addSubMenu_Click);
			// 
			// tsiEdit
			// 
			tsiEdit.DropDownItems.AddRange(new ToolStripItem[] { tsiUndo, toolStripSeparator3, tsiUp, tsiDown, toolStripSeparator1, tsiCut, tsiCopy, tsiPaste, tsiPasteAsSubMenu, tsiDelete });
			tsiEdit.Name = "tsiEdit";
			tsiEdit.Size = new Size(40, 19);
			tsiEdit.Tag = "";
			tsiEdit.Text = "Edit";
			tsiEdit.ToolTipText = "Edit Menu Items";
			// 
			// tsiUndo
			// 
			tsiUndo.Enabled = false;
			tsiUndo.Name = "tsiUndo";
			tsiUndo.ShortcutKeys = Keys.Control | Keys.Z;
			tsiUndo.Size = new Size(220, 22);
			tsiUndo.Tag = MI_TAG_UNDO;
			tsiUndo.Text = "Undo";
			tsiUndo.Click += new EventHandler(edit_Click);
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(217, 6);
			// 
			// tsiUp
			// 
			tsiUp.Name = "tsiUp";
			tsiUp.ShortcutKeys = Keys.Control | Keys.Up;
			tsiUp.Size = new Size(220, 22);
			tsiUp.Tag = MI_TAG_UP;
			tsiUp.Text = "Move Up";
			tsiUp.Click += new EventHandler(edit_Click);
			// 
			// tsiDown
			// 
			tsiDown.Name = "tsiDown";
			tsiDown.ShortcutKeys = Keys.Control | Keys.Down;
			tsiDown.Size = new Size(220, 22);
			tsiDown.Tag = MI_TAG_DOWN;
			tsiDown.Text = "Move Down";
			tsiDown.Click += new EventHandler(edit_Click);
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(217, 6);
			// 
			// tsiCut
			// 
			tsiCut.Name = "tsiCut";
			tsiCut.ShortcutKeys = Keys.Control | Keys.X;
			tsiCut.Size = new Size(220, 22);
			tsiCut.Tag = MI_TAG_CUT;
			tsiCut.Text = "Cut";
			tsiCut.Click += new EventHandler(edit_Click);
			// 
			// tsiCopy
			// 
			tsiCopy.Name = "tsiCopy";
			tsiCopy.ShortcutKeys = Keys.Control | Keys.C;
			tsiCopy.Size = new Size(220, 22);
			tsiCopy.Tag = MI_TAG_COPY;
			tsiCopy.Text = "Copy";
			tsiCopy.Click += new EventHandler(edit_Click);
			// 
			// tsiPaste
			// 
			tsiPaste.Enabled = false;
			tsiPaste.Name = "tsiPaste";
			tsiPaste.ShortcutKeys = Keys.Control | Keys.V;
			tsiPaste.Size = new Size(220, 22);
			tsiPaste.Tag = MI_TAG_PASTE;
			tsiPaste.Text = "Paste At Same Level";
			tsiPaste.Click += new EventHandler(edit_Click);
			// 
			// tsiPasteAsSubMenu
			// 
			tsiPasteAsSubMenu.Enabled = false;
			tsiPasteAsSubMenu.Image = Properties.Resources.add_sub;
			tsiPasteAsSubMenu.Name = "tsiPasteAsSubMenu";
			tsiPasteAsSubMenu.ShortcutKeys = Keys.Control | Keys.Shift | Keys.V;
			tsiPasteAsSubMenu.Size = new Size(220, 22);
			tsiPasteAsSubMenu.Tag = MI_TAG_PASTE_AS_SUB_MENU;
			tsiPasteAsSubMenu.Text = "Paste As Sub Menu";
			tsiPasteAsSubMenu.Click += new EventHandler(edit_Click);
			// 
			// tsiDelete
			// 
			tsiDelete.Name = "tsiDelete";
			tsiDelete.ShortcutKeys = Keys.Control | Keys.Delete;
			tsiDelete.Size = new Size(220, 22);
			tsiDelete.Tag = MI_TAG_DELETE;
			tsiDelete.Text = "Delete";
			tsiDelete.Click += new EventHandler(edit_Click);
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(propertyGrid1);
			groupBox2.Dock = DockStyle.Fill;
			groupBox2.Location = new Point(0, 0);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new Size(156, 275);
			groupBox2.TabIndex = 0;
			groupBox2.TabStop = false;
			groupBox2.Text = "Menu Element Properties";
			// 
			// propertyGrid1
			// 
			propertyGrid1.Dock = DockStyle.Fill;
			propertyGrid1.Location = new Point(3, 16);
			propertyGrid1.Name = "propertyGrid1";
			propertyGrid1.PropertySort = PropertySort.Categorized;
			propertyGrid1.Size = new Size(150, 256);
			propertyGrid1.TabIndex = 3;
			propertyGrid1.ToolbarVisible = false;
			// 
			// mainSplit
			// 
			mainSplit.BorderStyle = BorderStyle.Fixed3D;
			mainSplit.Dock = DockStyle.Fill;
			mainSplit.Location = new Point(0, 0);
			mainSplit.Name = "mainSplit";
			mainSplit.Panel1.Controls.Add(splitContainer1);
			mainSplit.Panel2.Controls.Add(previewCont);
			mainSplit.Size = new Size(487, 279);
			mainSplit.SplitterDistance = 330;
			mainSplit.SplitterWidth = 6;
			mainSplit.TabIndex = 1;
			mainSplit.Text = "splitContainer2";
			// 
			// previewCont
			// 
			previewCont.Controls.Add(gbPreview);
			previewCont.Dock = DockStyle.Fill;
			previewCont.Location = new Point(0, 0);
			previewCont.Name = "previewCont";
			previewCont.Size = new Size(147, 275);
			previewCont.TabIndex = 0;
			// 
			// gbPreview
			// 
			gbPreview.Controls.Add(browserCont);
			gbPreview.Controls.Add(btnShowSepWin);
			gbPreview.Dock = DockStyle.Fill;
			gbPreview.Location = new Point(0, 0);
			gbPreview.Name = "gbPreview";
			gbPreview.Size = new Size(147, 275);
			gbPreview.TabIndex = 9;
			gbPreview.TabStop = false;
			// 
			// browserCont
			// 
			browserCont.Dock = DockStyle.Fill;
			browserCont.Location = new Point(3, 39);
			browserCont.Name = "browserCont";
			browserCont.Size = new Size(141, 233);
			browserCont.TabIndex = 4;
			// 
			// btnShowSepWin
			// 
			btnShowSepWin.Dock = DockStyle.Top;
			btnShowSepWin.Location = new Point(3, 16);
			btnShowSepWin.Name = "btnShowSepWin";
			btnShowSepWin.Size = new Size(141, 23);
			btnShowSepWin.TabIndex = 5;
			btnShowSepWin.Text = "Show in separate window";
			btnShowSepWin.Click += new EventHandler(btnShowSepWin_Click);
			// 
			// ContentBody
			// 
			Controls.Add(mainSplit);
			Name = "ContentBody";
			Size = new Size(487, 279);
			splitContainer1.Panel1.ResumeLayout(false);
			splitContainer1.Panel2.ResumeLayout(false);
			splitContainer1.ResumeLayout(false);
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			panel1.ResumeLayout(false);
			contextMenuStrip1.ResumeLayout(false);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			groupBox2.ResumeLayout(false);
			mainSplit.Panel1.ResumeLayout(false);
			mainSplit.Panel2.ResumeLayout(false);
			mainSplit.ResumeLayout(false);
			previewCont.ResumeLayout(false);
			gbPreview.ResumeLayout(false);
			ResumeLayout(false);
		}
		#endregion

		#region Class init
		/// <summary>
		/// The setup that uses FormMain and Browser runs in the Load handler. The tree is filled
		/// before Nodes[0] is selected, which needs at least one top-level element. Setting
		/// SelectedNode fires treeView_AfterSelect, which sets the initial command states.
		/// </summary>
		internal ContentBody() {
			InitializeComponent();
			Load += (sender, e) => {
				// add the preview options control
				FormMain.previewOptionsControl.Init(FormMain, gbPreview);
				previewCont.Controls.Add(FormMain.previewOptionsControl);
				FormMain.SetStepHelp("steps/content.htm");
				FormMain.saveToolStripMenuItem.Enabled = true;
				FormMain.previewBackgroundToolStripMenuItem.Enabled = true;
				// insert the Browser into the browserCont container control
				browserCont.Controls.Add(Browser);
				FormMain.statusStrip.SizingGrip = false;
				browserCont.Controls.Add(FormMain.statusStrip);

				// build the treeView control by navigating
				// the client menu
				treeView.BeginUpdate();
				// The top client node's child range gives the top-level menu elements; ExpandAll
				// runs inside BeginUpdate/EndUpdate so the tree redraws once.
				LoadMenu(ClientUtil.GetNodeByIndex(Browser, DOC_INDEX_TOP), treeView.Nodes);
				treeView.ExpandAll();
				treeView.EndUpdate();
				// select the first menu item
				treeView.SelectedNode = treeView.Nodes[0];

				// add the element properties propertyGrid object
				propertyGrid1.SelectedObject = new ContentData(FormMain, this);

				// content properties: notify FormMain that changes have been 
				// made to the menu
				propertyGrid1.PropertyValueChanged += (pvcSender, pvcEvArgs) => {
					// Any property edit marks the project as changed.
					FormMain.changesMade = true;
				};
			};
		}
		#endregion

		/// <summary>
		/// Undo is always turned off afterwards, whichever source ran, so only one step can be
		/// undone. Property undo uses the lastProperty and lastVal recorded on the grid's Data
		/// object.
		/// </summary>
		internal override void Undo() {
			if(undoSource == UndoSource.Tree) {
				UndoTree();
			} else { // property
				Data cd = (Data)propertyGrid1.SelectedObject;
				UndoProperty(typeof(ContentData), propertyGrid1, cd.lastProperty, cd.lastVal);
			}
			DisableAllUndo();
		}

		#region internal properties

		/// <summary>
		/// Both properties assume a selected node; DomNode is the client node stored in that tree
		/// node's Tag.
		/// </summary>
		internal TreeNode TreeNode {
			get { return treeView.SelectedNode; }
		}

		internal object DomNode {
			get { return TreeNode.Tag; }
		}
		#endregion

		#region internal methods

		internal bool IsImageLabel() {
			return ClientUtil.GetNodeAttribAsBool(Browser, DomNode, ATT_IMG_LABEL);
		}

		/// <summary>
		/// Recomputes only the selected node's text from its client node, through GetLabelText.
		/// </summary>
		internal void RefreshTreeNodeText() {
			treeView.SelectedNode.Text = GetLabelText(DomNode);
		}

		internal void RefreshPropertyGrid() {
			propertyGrid1.Refresh();
		}
		#endregion

		#region helpers

		/// <summary>
		/// Reads the node type attribute, which holds one of the ID_TSM_NODE_* values.
		/// </summary>
		internal int GetTagId() {
			return GetTagId(DomNode);
		}

		private int GetTagId(object clientNode) {
			return ClientUtil.GetNodeAttribAsInt(Browser, clientNode, ATT_TSM_NODE_TYPE);
		}

		private int GetTagId(TreeNode tn) {
			return GetTagId(tn.Tag);
		}

		/// <summary>
		/// Turns on all three undo entries, including FormMain's, and records which source the next
		/// Undo replays.
		/// </summary>
		internal void EnableAllUndo(UndoSource source) {
			cmiUndo.Enabled = tsiUndo.Enabled = true;
			FormMain.undoToolStripMenuItem.Enabled = true;
			undoSource = source;
		}

		/// <summary>
		/// Leaves undoSource unchanged; only the enabled state is reset.
		/// </summary>
		internal void DisableAllUndo() {
			cmiUndo.Enabled = tsiUndo.Enabled = false;
			FormMain.undoToolStripMenuItem.Enabled = false;
		}
		#endregion

		#region Node text
		// content panel: get the image filename if a node has a defined image
		private string GetLabelText(object clientNode) {
			// For a sub menu or item with an image label, this returns the quoted image file name,
			// or "[no image]" if the attribute is null. Otherwise it returns the text label.
			// Titles, separators and columns always use the text label.
			int tagId = GetTagId(clientNode);
			if(tagId == ID_TSM_NODE_SUB_MENU_TYPE || tagId == ID_TSM_NODE_LAST_TYPE) {// sub menu or item?
				bool isImageLabel = ClientUtil.GetNodeAttribAsBool(Browser, clientNode, ATT_IMG_LABEL);
				if(isImageLabel) {// element should be have an assigned image?
					string fileName = ClientUtil.GetNodeAttribAsString(Browser, clientNode, ATT_IMG_POST);
					return fileName == null ? NO_IMAGE_DEFINED : Global.Quote(fileName);
				} else {// element should have a text label
					return ClientUtil.GetNodeAttribAsString(Browser, clientNode, ATT_LABEL);
				}
			} else {// either a title, a separator, or column
				return ClientUtil.GetNodeAttribAsString(Browser, clientNode, ATT_LABEL);
			}
		}
		#endregion

		#region load treeView

		/// <summary>
		/// Recursive walk: reads the parent's child range, then visits each position in it.
		/// srcClientNode is reused as the loop variable once the range is read. Example: start 1
		/// and end 4 visit positions 1, 2 and 3. A sub menu child is added and then filled from its
		/// own range. A type id outside the five known types adds no tree node.
		/// </summary>
		private void LoadMenu(object srcClientNode, TreeNodeCollection dstTreeNodes) {
			int childStartPos = ClientUtil.GetNodeAttribAsInt(Browser, srcClientNode, ATT_TSM_NODE_START_CHILD);
			int childEndPos = ClientUtil.GetNodeAttribAsInt(Browser, srcClientNode, ATT_TSM_NODE_END_CHILD);

			for(int childPos = childStartPos; childPos < childEndPos; childPos++) {
				srcClientNode = ClientUtil.GetNodeByIndex(Browser, childPos);
				int tagId = GetTagId(srcClientNode);
				switch(tagId) {
					case ID_TSM_NODE_SUB_MENU_TYPE:
						TreeNode tn = CreatePointerTreeNode(srcClientNode, GetLabelText(srcClientNode));
						dstTreeNodes.Add(tn);
						LoadMenu(srcClientNode, tn.Nodes);
						break;
					case ID_TSM_NODE_LAST_TYPE:
						dstTreeNodes.Add(CreatePointerTreeNode(srcClientNode, GetLabelText(srcClientNode)));
						break;
					case ID_TSM_NODE_SEPARATOR_TYPE:
						dstTreeNodes.Add(CreatePointerTreeNode(srcClientNode, TSM_SEPARATOR));
						break;
					case ID_TSM_NODE_TITLE_TYPE:
						dstTreeNodes.Add(CreatePointerTreeNode(srcClientNode, TSM_TITLE + GetLabelText(srcClientNode)));
						break;
					case ID_TSM_NODE_COLUMN_TYPE:
						dstTreeNodes.Add(CreatePointerTreeNode(srcClientNode, TSM_COLUMN));
						break;
				}
			}
		}
		#endregion

		#region show browser preview in separate window

		/// <summary>
		/// Moves previewCont out of the right split panel into a preview window; the move happens
		/// only when a new window is created.
		/// </summary>
		private void btnShowSepWin_Click(object sender, EventArgs e) {
			mainSplit.Panel2Collapsed = true;

			// create and configure the browser preview window
			if(browserPreview == null || browserPreview.IsDisposed) {
				browserPreview = new MenuPreviewWindow();
				// A saved location is applied only once the window has been closed at least once
				// in Normal state, because only then is browserPreviewLocation set.
				if(FormMain.browserPreviewLocation != Point.Empty) {
					browserPreview.StartPosition = FormStartPosition.Manual;
					browserPreview.Location = FormMain.browserPreviewLocation;
				}
				ClientUtil.OpenFirstMenu(Browser);
				btnShowSepWin.Visible = false;
				FormMain.statusStrip.SizingGrip = true;
				browserPreview.Controls.Add(previewCont);
			}
			// We want to retain the position of the window, but not the size (when restoring
			// the form). The first time the window is displayed we need to set the size
			// as well, so we do not set it here.
			browserPreview.FormClosed += (browserPreview_sender, browserPreview_e) => {
				// Size and location are stored only when the window is in Normal state, so a
				// maximized or minimized window does not overwrite the saved placement. The
				// preview is always moved back into the split panel.
				if(browserPreview.WindowState == FormWindowState.Normal) {
					Properties.Settings.Default.previewFormSize = browserPreview.Size;
					Properties.Settings.Default.previewFormLocation = browserPreview.Location;
					Properties.Settings.Default.useDefaultPreviewFormPlacement = false;
					FormMain.browserPreviewLocation = browserPreview.Location;
				}
				btnShowSepWin.Visible = true;
				FormMain.statusStrip.SizingGrip = false;
				mainSplit.Panel2Collapsed = false;
				mainSplit.Panel2.Controls.Add(previewCont);
			};
			browserPreview.Show();
		}
		#endregion

		#region do heavy duty work

		/// <summary>
		/// Callers must clear flatTreeView first. CreateFlatTree clones every client node and also
		/// writes each clone into the matching treeView node's Tag, so afterwards the visible tree
		/// and the flat tree share the new clones. The list is built before ReIndexMemoryNodeList,
		/// which needs list positions, and the client rebuild runs last.
		/// </summary>
		private void Rebuild() {
			TreeNode rootTreeNode = new TreeNode();
			// copy the menu to a flat tree
			object clientNode = ClientUtil.GetNodeByIndex(Browser, DOC_INDEX_TOP);
			// clone the top element
			rootTreeNode.Tag = ClientUtil.CloneNode(Browser, clientNode);
			flatTreeView.Nodes.Add(rootTreeNode);

			// flatTreeView.Nodes[0] is the root just added; the whole editable tree is copied
			// beneath it.
			CreateFlatTree(treeView.Nodes, flatTreeView.Nodes[0].Nodes);
			// add the flat tree to the memory node list
			BuildMemoryNodeList(flatTreeView.Nodes);
			ReIndexMemoryNodeList(flatTreeView.Nodes);
			// rebuild the TSM tree - this operation deletes all references to the Ids - make sure
			// you've collected the client nodes from the Ids before invoking this function!
			ClientUtil.RebuildMenuAndClearMemoryNodeList(Browser);
		}

		/// <summary>
		/// Inserts right after the selected node, in the same collection, so a selection is
		/// required. Undo of AddSibling only removes the node, so only targetNode and type are
		/// recorded.
		/// </summary>
		private void InsertTreeNode(TreeNode srcTreeNode, TreeUndoType type) {
			treeUndoInfo = new TreeUndoInfo();
			treeUndoInfo.targetNode = srcTreeNode;
			treeUndoInfo.type = type;

			ClearFlatTreeView();
			GetParentTreeNodeCollection().Insert(treeView.SelectedNode.Index + 1, srcTreeNode);
			Rebuild();
		}

		/// <summary>
		/// Appends the child as the last child of the selected node and marks the selected client
		/// node as a sub menu. Parent is recorded so UndoTree can set the parent back to an item
		/// when this was its only child.
		/// </summary>
		private void AddSubMenu(TreeNode treeNodeChild) {
			// get the DOM node from the treeViewNode
			TreeNode treeNodeSelected = treeView.SelectedNode;
			object parentNode = treeNodeSelected.Tag;
			// set the flag in the client node to '1' - sub menu node
			ClientUtil.SetNodeAttrib(Browser, parentNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_SUB_MENU_TYPE);
			// add 'elemChild' to 'parentNode'
			treeNodeSelected.Nodes.Add(treeNodeChild);

			treeUndoInfo = new TreeUndoInfo();
			treeUndoInfo.targetNode = treeNodeChild;
			treeUndoInfo.parent = treeNodeSelected;
			treeUndoInfo.type = TreeUndoType.AddChild;
			ClearFlatTreeView();
			Rebuild();

			treeNodeSelected.Expand();
			OpenMenu(treeNodeSelected, true);
			EnableAllUndo(UndoSource.Tree);
		}

		/// <summary>
		/// When the removed node is its parent's only child, the parent becomes an item again and
		/// undo appends the node back and restores the sub menu type. Otherwise, including at the
		/// top level where parent is null, undo reinserts the node at its old index.
		/// </summary>
		private void DeleteTreeNode(TreeNode srcTreeNode, TreeUndoType type) {
			TreeNode parentTreeNode = srcTreeNode.Parent;
			treeUndoInfo = new TreeUndoInfo();
			treeUndoInfo.targetNode = srcTreeNode;
			treeUndoInfo.parent = parentTreeNode;
			treeUndoInfo.type = type;
			// if the node is not a top level one and has no siblings, change the parent type to an item element
			if(parentTreeNode != null && parentTreeNode.Nodes.Count == 1) {
				ClientUtil.SetNodeAttrib(Browser, parentTreeNode.Tag, ATT_TSM_NODE_TYPE, ID_TSM_NODE_LAST_TYPE);
				treeUndoInfo.insertBackAsChild = true;
			} else { // just remove it but keep the position
				treeUndoInfo.insertAtindex = srcTreeNode.Index;
			}
			ClearFlatTreeView();
			srcTreeNode.Remove();
			Rebuild();
		}

		private void RebuildOnShiftPos() {
			ClearFlatTreeView();
			Rebuild();
		}

		private void ClearFlatTreeView() {
			if(flatTreeView == null) {
				flatTreeView = new TreeView();
			} else {
				flatTreeView.Nodes.Clear();
			}
		}

		/// <summary>
		/// Refuses, with a message, only when the selected node is the sole top-level element. The
		/// sole child of a sub menu may be removed, because DeleteTreeNode then turns the parent
		/// back into an item.
		/// </summary>
		private bool CanRemove() {
			if(treeView.SelectedNode.Parent == null && treeView.Nodes.Count == 1) {
				Global.OkBox(Properties.Resources.CANT_REMOVE_ONLY_ELEMENT);
				return false;
			} else {
				return true;
			}
		}

		/// <summary>
		/// The collection that holds the selected node and its siblings: the top-level nodes, or
		/// the parent's children.
		/// </summary>
		private TreeNodeCollection GetParentTreeNodeCollection() {
			if(treeView.SelectedNode.Parent == null) {
				return treeView.Nodes;
			} else {
				return treeView.SelectedNode.Parent.Nodes;
			}
		}
		#endregion

		#region edit menu items event handler
		// Although we have separated the Edit menus in the ContentBody object, in this instance they use common functionality
		// so they use a common event handler
		internal void edit_Click(object sender, EventArgs e) {
			// cmiEdit is also wired here. Its Tag is null, so changesMade stays unset and no case
			// matches; tsiEdit is a drop-down button with no Click handler.
			ToolStripMenuItem tsiEditMenuItem = (ToolStripMenuItem)sender;
			// The Edit parent item has no tag and changes nothing.
			if(tsiEditMenuItem.Tag != null) FormMain.changesMade = true;
			TreeNode selectedNode_Prev_Or_Next;
			// Captured before any action, because cut and delete change the selection.
			TreeNode selectedNode_Prev = treeView.SelectedNode;
			string tag = (string)tsiEditMenuItem.Tag;
			switch(tag) {
				case MI_TAG_UNDO:
					Undo();
					break;
				case MI_TAG_UP:
					MoveUp();
					EnableAllUndo(UndoSource.Tree);
					break;
				case MI_TAG_DOWN:
					MoveDown();
					EnableAllUndo(UndoSource.Tree);
					break;
				case MI_TAG_COPY:
					CopyTreeNodeToClipboard(selectedNode_Prev);
					EnableMenuItemsExceptUndo(treeView.SelectedNode);
					break;
				case MI_TAG_CUT:
					if(CanRemove() == false) {
						break;
					}
					// The next selection is the previous sibling, else the next sibling, else the
					// parent. CanRemove has already excluded the one case with no parent, a sole
					// top-level node.
					if(selectedNode_Prev.PrevNode != null) {
						selectedNode_Prev_Or_Next = selectedNode_Prev.PrevNode;
					} else if(selectedNode_Prev.NextNode != null) {
						selectedNode_Prev_Or_Next = selectedNode_Prev.NextNode;
					} else {
						selectedNode_Prev_Or_Next = selectedNode_Prev.Parent;
					}
					// The copy must come first: CopyTreeNodeToClipboard takes the children from
					// treeView.SelectedNode, which is still this node only until DeleteTreeNode
					// removes it.
					CopyTreeNodeToClipboard(selectedNode_Prev);
					DeleteTreeNode(selectedNode_Prev, TreeUndoType.Remove);
					treeView.SelectedNode = selectedNode_Prev_Or_Next;
					ClientUtil.OpenMenu(Browser, selectedNode_Prev_Or_Next, true);
					// A cut fills the clipboard; the paste actions follow the rules for the node
					// now selected.
					EnableMenuItemsExceptUndo(treeView.SelectedNode);
					EnableAllUndo(UndoSource.Tree);
					break;
				case MI_TAG_DELETE:
					if(CanRemove() == false) {
						break;
					}
					if(selectedNode_Prev.PrevNode != null) {
						selectedNode_Prev_Or_Next = selectedNode_Prev.PrevNode;
					} else if(selectedNode_Prev.NextNode != null) {
						selectedNode_Prev_Or_Next = selectedNode_Prev.NextNode;
					} else {
						selectedNode_Prev_Or_Next = selectedNode_Prev.Parent;
					}
					DeleteTreeNode(selectedNode_Prev, TreeUndoType.Remove);
					treeView.SelectedNode = selectedNode_Prev_Or_Next;
					ClientUtil.OpenMenu(Browser, selectedNode_Prev_Or_Next, true);
					EnableAllUndo(UndoSource.Tree);
					break;
				case MI_TAG_PASTE:
					// Pasting does not empty the clipboard, so the same content can be pasted
					// again.
					PasteTreeNode(TreeUndoType.AddSibling);
					EnableMenuItemsExceptUndo(treeView.SelectedNode);
					EnableAllUndo(UndoSource.Tree);
					break;
				case MI_TAG_PASTE_AS_SUB_MENU:
					PasteTreeNode(TreeUndoType.AddChild);
					EnableMenuItemsExceptUndo(treeView.SelectedNode);
					EnableAllUndo(UndoSource.Tree);
					break;
			}
		}
		#endregion

		#region menu tree shift

		// swap elemNext with elem
		private void MoveDown() {
			// Requires a next sibling; the move entries are enabled only when there is one.
			// Example: tn at index 2 and nextTn at 3. After both removals, inserting nextTn at 2
			// and then tn at 3 swaps them. Undo is turned off here; edit_Click turns it on again
			// after the call.
			treeUndoInfo = new TreeUndoInfo();
			treeUndoInfo.type = TreeUndoType.Down;

			TreeNode tn = treeView.SelectedNode;
			treeUndoInfo.targetNode = tn;
			TreeNodeCollection tnc = GetParentTreeNodeCollection();
			int index = tn.Index;
			TreeNode nextTn = tn.NextNode;
			tn.Remove();
			nextTn.Remove();
			tnc.Insert(index, nextTn);
			tnc.Insert(index + 1, tn);
			RebuildOnShiftPos();
			treeView.SelectedNode = tn;

			DisableAllUndo();
		}

		// Swap elem and elemPrev
		private void MoveUp() {
			// Requires a previous sibling. Example: tn at index 2 and prevTn at 1. Removing tn
			// leaves prevTn at 1; after it is removed too, tn is inserted at 1 and prevTn at 2.
			treeUndoInfo = new TreeUndoInfo();
			treeUndoInfo.type = TreeUndoType.Up;

			TreeNode tn = treeView.SelectedNode;
			treeUndoInfo.targetNode = tn;
			TreeNodeCollection tnc = GetParentTreeNodeCollection();
			int index = tn.Index;
			TreeNode prevTn = tn.PrevNode;
			tn.Remove();
			prevTn.Remove();
			tnc.Insert(index - 1, tn);
			tnc.Insert(index, prevTn);
			RebuildOnShiftPos();
			treeView.SelectedNode = tn;

			DisableAllUndo();
		}

		#endregion

		#region undo
		/// <summary>
		/// Up and Down are undone by the opposite move of the moved node, selected again. That move
		/// replaces treeUndoInfo, and Undo then turns undo off, so an undo cannot itself be undone.
		/// </summary>
		private void UndoTree() {
			if(treeUndoInfo.type == TreeUndoType.Up) {
				treeView.SelectedNode = treeUndoInfo.targetNode;
				MoveDown();
				return;
			}
			if(treeUndoInfo.type == TreeUndoType.Down) {
				treeView.SelectedNode = treeUndoInfo.targetNode;
				MoveUp();
				return;
			}

			// Any other type undoes an insert or a removal, then rebuilds the client menu.
			TreeNode elem = treeUndoInfo.targetNode;
			if(treeUndoInfo.type == TreeUndoType.AddSibling) {
				elem.Remove();
			} else {
				TreeNode parentNode = treeUndoInfo.parent;
				if(treeUndoInfo.type == TreeUndoType.AddChild) {
					// reset to "item" node if necessary
					if(parentNode != null && parentNode.Nodes.Count == 1) {
						ClientUtil.SetNodeAttrib(Browser, parentNode.Tag, ATT_TSM_NODE_TYPE, ID_TSM_NODE_LAST_TYPE);
					}
					elem.Remove();
				} else {
					// Remove: a null parent means the node was top level.
					TreeNodeCollection tnc = parentNode == null ? treeView.Nodes : parentNode.Nodes;
					if(treeUndoInfo.insertBackAsChild) {
						// insertBackAsChild means the node was the only child, so appending it
						// restores the old position.
						tnc.Add(elem);
						ClientUtil.SetNodeAttrib(Browser, parentNode.Tag, ATT_TSM_NODE_TYPE, ID_TSM_NODE_SUB_MENU_TYPE);
					} else {
						tnc.Insert(treeUndoInfo.insertAtindex, elem);
					}
				}
			}
			ClearFlatTreeView();
			Rebuild();
			OpenMenu(treeView.SelectedNode, true);
		}
		#endregion

		// there could be IDs attached - delete them - we don't want the 
		// clones to have IDs. 
		private void DeleteIds(TreeNode treeNode) {
			// Clears the ID attribute on the node and its descendants; recursion follows only sub
			// menu children, and other children are cleared directly.
			ClientUtil.SetNodeAttrib(FormMain.browser, treeNode.Tag, ATT_ID, null);
			TreeNodeCollection tncChildren = treeNode.Nodes;
			foreach(TreeNode child in tncChildren) {
				if(GetTagId(child) == ID_TSM_NODE_SUB_MENU_TYPE) { // a sub menu
					DeleteIds(child);
				} else {
					ClientUtil.SetNodeAttrib(FormMain.browser, child.Tag, ATT_ID, null);
				}
			}
		}

		/// <summary>
		/// Requires a clipboard node; both paste entries stay disabled while clipTreeView is null.
		/// Each paste clones the clipboard again, so repeated pastes never share client nodes. IDs
		/// are cleared before the node enters the tree.
		/// </summary>
		private void PasteTreeNode(TreeUndoType treeUndoType) {
			TreeNode srcTreeNode = clipTreeView.Nodes[0];

			// clone and reassign the copied tree node to its source. During serialization
			// as a sub menu the DOM node is serialized, so it must be a different one from
			// the client DOM node when serializing successive sub menus.
			TreeNode dstTreeNode = CreateClonedTreeNode(srcTreeNode, true); // reassign
			CloneTreeNodes(srcTreeNode.Nodes, dstTreeNode.Nodes, true);

			DeleteIds(dstTreeNode);
			if(treeUndoType == TreeUndoType.AddSibling) {
				InsertTreeNode(dstTreeNode, treeUndoType);
			} else { // TreeUndoType.AddChild
				AddSubMenu(dstTreeNode);
			}
			treeView.SelectedNode = dstTreeNode;
		}
		#region cloning

		/// <summary>
		/// Clones with reassign false, so the source tree keeps its own client nodes. Children come
		/// from treeView.SelectedNode, so callers pass the selected node.
		/// </summary>
		private void CopyTreeNodeToClipboard(TreeNode srcTreeNode) {
			if(clipTreeView == null) {
				clipTreeView = new TreeView();
			} else {
				clipTreeView.Nodes.Clear();
			}
			TreeNode dstTreeNode = CreateClonedTreeNode(srcTreeNode, false); // no reassign
			clipTreeView.Nodes.Add(dstTreeNode);
			CloneTreeNodes(treeView.SelectedNode.Nodes, dstTreeNode.Nodes, false);
		}

		/// <summary>
		/// A tooltip is set only for text longer than 20 characters. Example: a 21-character label
		/// gets one; a 20-character label does not.
		/// </summary>
		private TreeNode CreatePointerTreeNode(object clientNode, string text) {
			TreeNode tn = new TreeNode(text);
			tn.Tag = clientNode;
			if(text != null && text.Length > 20) {
				tn.ToolTipText = text;
			}
			return tn;
		}

		/// <summary>
		/// With reassign true, the source tree node's Tag is changed to the clone, so the source
		/// and the returned node point to the same new client node.
		/// </summary>
		private TreeNode CreateClonedTreeNode(TreeNode srcTreeNode, bool reassign) {
			object clientNode = ClientUtil.CloneNode(Browser, srcTreeNode.Tag);
			if(reassign) {
				srcTreeNode.Tag = clientNode;
			}
			return CreatePointerTreeNode(clientNode, srcTreeNode.Text);
		}

		/// <summary>
		/// Only sub menu types are recursed into, so the children of any other node type are not
		/// copied.
		/// </summary>
		private void CloneTreeNodes(TreeNodeCollection tncSrc, TreeNodeCollection tncDst, bool reassign) {
			foreach(TreeNode tn in tncSrc) {
				if(GetTagId(tn) == ID_TSM_NODE_SUB_MENU_TYPE) {
					// get attribs for base node
					tncDst.Add(CreateClonedTreeNode(tn, reassign));
					// do the recursion of all the child nodes
					CloneTreeNodes(tn.Nodes, tncDst[tncDst.Count - 1].Nodes, reassign);
				} else {
					tncDst.Add(CreateClonedTreeNode(tn, reassign));
				}
			}
		}

		// creates a flattened TreeView object - this makes the code to create the memory 
		// node list much simpler.
		private void CreateFlatTree(TreeNodeCollection tncSrc, TreeNodeCollection tncDst) {
			foreach(TreeNode tn in tncSrc) {
				if(GetTagId(tn) == ID_TSM_NODE_SUB_MENU_TYPE) {
					tncDst.Add(CreateClonedTreeNode(tn, true));
					CreateFlatTree(tn.Nodes, tncDst[tncDst.Count - 1].Nodes);
				} else {
					tncDst.Add(CreateClonedTreeNode(tn, true));
				}
			}
		}

		/// <summary>
		/// Adds a whole level before descending. Example: a level [A, B(b1, b2), C] gives A, B, C,
		/// then b1, b2. This keeps every sub menu's children contiguous in the list, as the
		/// start/end child range requires.
		/// </summary>
		private void BuildMemoryNodeList(TreeNodeCollection flatTreeNodes) {
			// Add all item elements to the memory node list
			foreach(TreeNode tn in flatTreeNodes) {
				ClientUtil.AddToMemoryNodeList(Browser, tn.Tag);
			}
			// now for each submenu make the call to rebuild the memory node list below
			foreach(TreeNode tn in flatTreeNodes) {
				if(GetTagId(tn) == ID_TSM_NODE_SUB_MENU_TYPE) {
					BuildMemoryNodeList(tn.Nodes);
				}
			}
		}

		/// <summary>
		/// Example: b1 at list index 3 and b2 at 4 give B a start of 3 and an end of 5. Every sub
		/// menu needs at least one child for FirstNode; removing a last child turns the parent into
		/// an item, which keeps this true.
		/// </summary>
		private void ReIndexMemoryNodeList(TreeNodeCollection flatTreeNodes) {
			foreach(TreeNode tn in flatTreeNodes) {
				if(GetTagId(tn) == ID_TSM_NODE_SUB_MENU_TYPE) {
					// re-index all submenu start and end child pos
					ClientUtil.SetNodeAttrib(Browser, tn.Tag, ATT_TSM_NODE_START_CHILD,
						ClientUtil.GetIndexInMemoryNodeList(Browser, tn.FirstNode.Tag));
					ClientUtil.SetNodeAttrib(Browser, tn.Tag, ATT_TSM_NODE_END_CHILD,
						ClientUtil.GetIndexInMemoryNodeList(Browser, tn.LastNode.Tag) + 1);
					ReIndexMemoryNodeList(tn.Nodes);
				}
			}
		}
		#endregion

		#region events

		#region treeView after select: event handler
		/// <summary>
		/// A pending property undo is dropped when the selection changes, because the grid now
		/// shows another element; a pending tree undo is kept.
		/// </summary>
		private void treeView_AfterSelect(object sender, TreeViewEventArgs e) {
			if(undoSource == UndoSource.Property) {
				DisableAllUndo();
			}
			TreeNode tn = e.Node;
			EnableMenuItemsExceptUndo(tn);
			propertyGrid1.Refresh();
			int tagId = ClientUtil.GetNodeAttribAsInt(Browser, tn.Tag, ATT_TSM_NODE_TYPE);
			if(tagId != ID_TSM_NODE_COLUMN_TYPE) {
				OpenMenu(tn, true);
			} else { // click on column - try the prev node first, then the next node
				// A column is not opened itself. The previous non-column sibling is opened, else
				// the next one; if neither exists, nothing is opened.
				if(tn.PrevNode != null && ClientUtil.GetNodeAttribAsInt(Browser, tn.PrevNode.Tag, ATT_TSM_NODE_TYPE) != ID_TSM_NODE_COLUMN_TYPE) {
					OpenMenu(tn.PrevNode, true);
				} else if(tn.NextNode != null && ClientUtil.GetNodeAttribAsInt(Browser, tn.NextNode.Tag, ATT_TSM_NODE_TYPE) != ID_TSM_NODE_COLUMN_TYPE) {
					OpenMenu(tn.NextNode, true);
				}
			}
		}

		private void OpenMenu(TreeNode tn, bool selectFlag) {
			ClientUtil.OpenMenu(Browser, tn, selectFlag);
		}

		// when changing the type of object (moving tree nodes), rebuilding the tree view or
		// executing moveup or movedown commands, the event handler for the tree view object 
		// kicks in and enables the cmiCut and cmiCopy menu items - so we use this helper method
		// turn the (cmiCut, cmiCopy, cmiPaste) menu item enabled property back to 
		// its original state.
		private void EnableMenuItemsExceptUndo(TreeNode treeNode) {
			// Recomputes every command's enabled state except undo from the node's type, its
			// level, the horizontal-menu flag and the clipboard content. FormMain's move and paste
			// entries are set here as well.
			int tagId = GetTagId(treeNode);
			bool isRootNodeSelected = treeNode.Parent == null;
			bool isHorizontalMenu = ClientUtil.IsHorizontalMenu(Browser);
			bool isSubMenuOrLastItem = tagId == ID_TSM_NODE_SUB_MENU_TYPE || tagId == ID_TSM_NODE_LAST_TYPE;

			// a sub menu can only be added to a submenu or an item
			tsiAddSub.Enabled = cmiAddSub.Enabled = isSubMenuOrLastItem;

			// if the root node is a horizontal menu a title element cannot be added.
			// Separators are always allowed, columns only below the root node
			cmiSep.Enabled = tsiSep.Enabled = true;
			tsiCol.Enabled = cmiCol.Enabled = !isRootNodeSelected;
			tsiTitle.Enabled = cmiTitle.Enabled = !(isRootNodeSelected && isHorizontalMenu);

			// no move/up down operation for the first and only element
			// and swap operation for no next node operation
			FormMain.moveUpToolStripMenuItem.Enabled = tsiUp.Enabled = cmiUp.Enabled = treeNode.PrevNode != null;
			FormMain.moveDownToolStripMenuItem.Enabled = tsiDown.Enabled = cmiDown.Enabled = treeNode.NextNode != null;

			bool tsiPasteEnabled, tsiPasteAsSubMenuEnabled;
			if(clipTreeView == null) {
				tsiPasteEnabled = tsiPasteAsSubMenuEnabled = false;
			} else {
				// Paste rules by clipboard type. Items, sub menus and separators may always be
				// pasted as siblings. Columns only below the top level. Titles everywhere except
				// the top level of a horizontal menu. Example: a column on the clipboard with a
				// top-level node selected disables Paste. Paste As Sub Menu always needs a sub
				// menu or item selected.
				int tagIdCB = GetTagId(clipTreeView.Nodes[0]);
				if(tagIdCB == ID_TSM_NODE_SUB_MENU_TYPE || tagIdCB == ID_TSM_NODE_LAST_TYPE) { // submenu or item HTML list elements
					tsiPasteEnabled = true;
					tsiPasteAsSubMenuEnabled = isSubMenuOrLastItem;
				} else if(tagIdCB == ID_TSM_NODE_SEPARATOR_TYPE) { // separator element
					tsiPasteEnabled = true;
					tsiPasteAsSubMenuEnabled = isSubMenuOrLastItem;
				} else if(tagIdCB == ID_TSM_NODE_COLUMN_TYPE) { // column element, as for inserting one
					tsiPasteEnabled = !isRootNodeSelected;
					tsiPasteAsSubMenuEnabled = isSubMenuOrLastItem;
				} else { // title element
					if(isRootNodeSelected) {
						tsiPasteEnabled = !isHorizontalMenu;
					} else {
						tsiPasteEnabled = true;
					}
					tsiPasteAsSubMenuEnabled = isSubMenuOrLastItem;
				}
			}
			FormMain.pasteToolStripMenuItem.Enabled = tsiPaste.Enabled = cmiPaste.Enabled = tsiPasteEnabled;
			FormMain.pasteAsSubMenuToolStripMenuItem.Enabled = tsiPasteAsSubMenu.Enabled = cmiPasteAsSubMenu.Enabled = tsiPasteAsSubMenuEnabled;
		}
		#endregion

		// on a step change event, close the external preview window
		internal override void PostStepHndlr(Nav.NavType navType) {
			// Closing runs the window's FormClosed handler, which moves the preview back into the
			// split panel.
			if(browserPreview != null && !browserPreview.IsDisposed && browserPreview.Visible) {
				browserPreview.Close();
			}
		}
		#region add menu elements event handler

		#region add new item element
		/// <summary>
		/// The new element is an item inserted after the selection. Its default label is an image
		/// when the matching label type is "image": the base type for a top-level selection, the
		/// sub type otherwise.
		/// </summary>
		private void addItem_Click(object sender, EventArgs e) {
			FormMain.changesMade = true;
			object newNode = ClientUtil.CreateNode(Browser);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_LAST_TYPE);
			TreeNode tn;

			// default menu item for the three types of menu elements
			if((treeView.SelectedNode.Parent == null && FormMain.baseLabelType == "image")
				|| (treeView.SelectedNode.Parent != null && FormMain.subLabelType == "image")) {
				SetDefaultElemImage(FormMain, newNode);
				tn = CreatePointerTreeNode(newNode, Global.Quote(DEFAULT_ELEM_IMAGE));
			} else { // default text
				ClientUtil.SetNodeAttrib(Browser, newNode, ATT_LABEL, DEFAULT_ELEM_TEXT);
				tn = CreatePointerTreeNode(newNode, DEFAULT_ELEM_TEXT);
			}
			InsertTreeNode(tn, TreeUndoType.AddSibling);
			treeView.SelectedNode = tn;
			EnableAllUndo(UndoSource.Tree);
		}
		#endregion

		#region add new title element
		private void addTitle_Click(object sender, EventArgs e) {
			FormMain.changesMade = true;
			object newNode = ClientUtil.CreateNode(Browser);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_TITLE_TYPE);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_LABEL, DEFAULT_TITLE_TEXT);
			// The tree text puts a space after the title prefix; LoadMenu's text for a title has
			// none.
			TreeNode tn = CreatePointerTreeNode(newNode, TSM_TITLE + " " + DEFAULT_TITLE_TEXT);
			InsertTreeNode(tn, TreeUndoType.AddSibling);
			treeView.SelectedNode = tn;
			EnableAllUndo(UndoSource.Tree);
		}
		#endregion

		#region add new separator element
		private void addSep_Click(object sender, EventArgs e) {
			FormMain.changesMade = true;
			object newNode = ClientUtil.CreateNode(Browser);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_SEPARATOR_TYPE);
			TreeNode tn = CreatePointerTreeNode(newNode, TSM_SEPARATOR);
			InsertTreeNode(tn, TreeUndoType.AddSibling);
			treeView.SelectedNode = tn;
			EnableAllUndo(UndoSource.Tree);
		}
		#endregion

		#region add sub menu
		/// <summary>
		/// The new node always becomes a child, so only the sub menu label type is consulted.
		/// AddSubMenu turns the selected node into a sub menu.
		/// </summary>
		private void addSubMenu_Click(object sender, EventArgs e) {
			FormMain.changesMade = true;
			TreeNode tn;
			object newNode = ClientUtil.CreateNode(Browser);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_LAST_TYPE);

			// default menu item for the three types of menu elements
			if(FormMain.subLabelType == "image") {
				SetDefaultElemImage(FormMain, newNode);
				tn = CreatePointerTreeNode(newNode, Global.Quote(DEFAULT_ELEM_IMAGE));
			} else { // default text
				ClientUtil.SetNodeAttrib(Browser, newNode, ATT_LABEL, DEFAULT_ELEM_TEXT);
				tn = CreatePointerTreeNode(newNode, DEFAULT_ELEM_TEXT);
			}
			AddSubMenu(tn);
		}
		#endregion

		// set up a default image
		internal static void SetDefaultElemImage(FormMain formMain, object node) {
			// create the default image file if it isn't there
			string imgFldr = Global.BuildFilePath(formMain.projFldr, FLDR_IMAGES);
			string imgFilePath = Global.BuildFilePath(imgFldr, DEFAULT_ELEM_IMAGE);
			// The placemark resource is written to disk only if the file is missing, but its size
			// is recorded on the node every time. The menu is refreshed after the image label flag
			// is set.
			using(Bitmap placemark = Properties.Resources.placemark) {
				if(!System.IO.File.Exists(imgFilePath)) {
					placemark.Save(imgFilePath);
				}
				ClientUtil.SetNodeAttrib(formMain.browser, node, ATT_IMG_POST, DEFAULT_ELEM_IMAGE);
				ClientUtil.SetNodeAttrib(formMain.browser, node, ATT_IMG_POST_W, placemark.Width);
				ClientUtil.SetNodeAttrib(formMain.browser, node, ATT_IMG_POST_H, placemark.Height);
			}
			ClientUtil.SetNodeAttrib(formMain.browser, node, ATT_IMG_LABEL, true);
			ClientUtil.RefreshMenu(formMain.browser);
		}

		#region add column
		private void addCol_Click(object sender, EventArgs e) {
			FormMain.changesMade = true;
			object newNode = ClientUtil.CreateNode(Browser);
			ClientUtil.SetNodeAttrib(Browser, newNode, ATT_TSM_NODE_TYPE, ID_TSM_NODE_COLUMN_TYPE);
			TreeNode tn = CreatePointerTreeNode(newNode, TSM_COLUMN);
			InsertTreeNode(tn, TreeUndoType.AddSibling);
			treeView.SelectedNode = tn;
			EnableAllUndo(UndoSource.Tree);
		}
		#endregion

		#region test
		private void button1_Click(object sender, EventArgs e) {
			Global.DisplayTestMenu(FormMain);
		}
		#endregion
		#endregion
		#endregion
	}
}
