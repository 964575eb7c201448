/*
 * Exposes one menu element's settings to a property grid, reading and writing them as attributes
 * of the element's DOM node in the hosted browser. Every getter fetches an attribute through
 * ClientUtil by an index constant, so nothing is cached here and each read shows the live node.
 * Most setters follow one order: capture the old value and property name in the inherited lastVal
 * and lastProperty, call body.EnableAllUndo, write the attribute, then refresh the rendered menu
 * and reopen it through OpenMenu. Nested editors supply a drop-down text box and image pickers,
 * and nested converters reject duplicate or malformed ids and badly formed click handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Globalization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Rmm.Properties;
using System.Text.RegularExpressions;

namespace Rmm{
	//*********************************************************************************
	class ContentData : Data{
		/// <summary>
		/// The two values LabelType returns and LabelTypeConverter offers; the LabelType setter
		/// treats any value other than IMAGE as text.
		/// </summary>
		const string IMAGE = "image";
		const string TEXT = "text";

		/// <summary>
		/// The element being edited; every accessor works on body.DomNode, and the nested editors
		/// and IdConverter reach it by casting their Data or context instance back to ContentData.
		/// </summary>
		internal ContentBody body;
				
		internal ContentData(FormMain formMain, ContentBody body) : base(formMain) {
			this.body = body;
		}

		//-----------------------------------------------------------------------------
		private void ResetImagesAndRefresh(bool labelImages){
			// Setting each image attribute to null clears either the icon images, or the label
			// images and the label size; the other images are kept.
			if (!labelImages){
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_ICON_IMAGE, null);
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_ICON_IMAGE_OVER, null);
			}
			else{
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE, null);
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_OVER, null);
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH, null);
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT, null);
			}
			// The grid is refreshed once, after every attribute has been cleared, so it shows the
			// emptied values; callers still refresh and reopen the menu themselves.
			body.RefreshPropertyGrid();
		}

		//-----------------------------------------------------------------------------
		string GetClass(int idx){
			// A missing class attribute comes back as the literal "(none)", which SetClass maps
			// back to null, so the value round-trips through the grid.
			string className = ClientUtil.GetNodeAttribAsString(browser, body.DomNode, idx);
			if (className != null) return className;
			return "(none)";
		}

		//-----------------------------------------------------------------------------
		void SetClass(int idx, string value){
			// Writing "(none)" stores null, so a class actually named "(none)" cannot be kept; the
			// menu is refreshed after every write.
			ClientUtil.SetNodeAttrib(browser, body.DomNode,
				idx, (value == "(none)") ? null : value);
			ClientUtil.RefreshMenu(browser);
		}

		//												PROPERTIES

		//-----------------------------------------------------------------------------
		[DisplayName("Type"),
		TypeConverter(typeof(LabelTypeConverter)),
		Description("Determines whether the label used by the element" +
		" is text or image based."),
		Category("Label")]
		public string LabelType{
			get{
				// The stored boolean is mapped to IMAGE when true and to TEXT otherwise.
				bool isImageLabel = ClientUtil.GetNodeAttribAsBool(browser,
					body.DomNode, ClientConsts.IDX_ATR_IS_IMAGE_LABEL);
				return (isImageLabel) ? IMAGE : TEXT;
			}
			set{
				// Read through the getter before anything is written, so lastVal holds the label
				// type being replaced.
				lastVal = LabelType;
				lastProperty = "LabelType";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				if (value == IMAGE){
					// Choosing image on an element with no label image yet hands the work to
					// ContentBody.SetDefaultElemImage; an element that already has one only has
					// its image flag set.
					if (ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
						ClientConsts.IDX_ATR_LABEL_IMAGE) == null)
					{
						ContentBody.SetDefaultElemImage(formMain, body.DomNode);
					}
					else{
						ClientUtil.SetNodeAttrib(browser, body.DomNode,
							ClientConsts.IDX_ATR_IS_IMAGE_LABEL, true);
						ClientUtil.RefreshMenu(browser);
					}
				}
				else{
					// Any value other than IMAGE clears the image flag but leaves the stored label
					// images in place, so switching back to image reuses them.
					ClientUtil.SetNodeAttrib(browser, body.DomNode,
						ClientConsts.IDX_ATR_IS_IMAGE_LABEL, false);
					ClientUtil.RefreshMenu(browser);
				}

				// An item left without text after a type switch receives default text, set
				// directly so that undo still restores the label type.
				if (LabelText == null){
					ClientUtil.SetNodeAttrib(browser, body.DomNode,
						ClientConsts.IDX_ATR_LABEL_TEXT, ContentBody.DEFAULT_ELEM_TEXT);
					ClientUtil.RefreshMenu(browser);
				}

				// These run after every write above, so the tree label and the grid read the final
				// type and text.
				body.RefreshTreeNodeText();
				body.RefreshPropertyGrid();

				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Text"),
		Editor(typeof(LabelEditor), typeof(UITypeEditor)),
		Description("The text displayed by the element's label. The label" +
		" resides in the center of the element."),
		Category("Label")]
		public string LabelText{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_TEXT);
			}
			set{
				lastVal = LabelText;
				lastProperty = "LabelText";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_TEXT, value);

				// The tag id is read from the node held in body.TreeNode.Tag; a title element
				// shows Global.TITLE in front of its text in the tree, e.g. text "Home" shows as
				// Global.TITLE + "Home", while other elements show the text alone.
				object domNode = body.TreeNode.Tag;
				int tagId = ClientUtil.GetNodeAttribAsInt(browser, domNode,
					ClientConsts.IDX_TAG_ID);

				if (tagId == ClientConsts.TAG_ID_TITLE){
					body.TreeNode.Text = Global.TITLE + value;
				}
				else{
					body.TreeNode.Text = value;
				}


				ClientUtil.RefreshMenu(browser);
				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Images"),
		TypeConverter(typeof(ImagesInfoConverter)),
		Editor(typeof(LabelImagesEditor), typeof(UITypeEditor)),
		Description("The Normal-State and Rollover-State images displayed by" +
			" the element's label. The label resides in the center of the element."),
		Category("Label")]
		public ImagesInfo LabelImages{
			// A new ImagesInfo is filled from the four label attributes on every read, so changing
			// the returned object changes nothing until it is assigned back through the setter.
			get{
				ImagesInfo info = new ImagesInfo();
				info.imageNormal = ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE);
				info.imageOver = ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_OVER);
				info.width = ClientUtil.GetNodeAttribAsUint(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH);
				info.height = ClientUtil.GetNodeAttribAsUint(browser, body.DomNode,
					ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT);
				return info;
			}
			set{
				// A null assignment is ignored. When refreshProperties is set, the label images
				// and size are cleared through ResetImagesAndRefresh without touching lastVal or
				// calling EnableAllUndo; otherwise the four fields are written as given.
				if (value != null){
					//--------------------------------- REFRESH PROPERTIES ---------------
					if (value.refreshProperties){
						ResetImagesAndRefresh(true);
						ClientUtil.RefreshMenu(browser);
						OpenMenu(true);
					}

					//--------------------------------- SET PROPERTIES -------------------
					else{
						// lastVal holds the previous ImagesInfo, which is cast back below to
						// compare rollover images, so OpenMenu selects only when imageOver
						// changed.
						lastVal = LabelImages;
						lastProperty = "LabelImages";

						body.EnableAllUndo(ContentBody.UndoSource.Property);

						ClientUtil.SetNodeAttrib(browser, body.DomNode,
							ClientConsts.IDX_ATR_LABEL_IMAGE, value.imageNormal);
						ClientUtil.SetNodeAttrib(browser, body.DomNode,
							ClientConsts.IDX_ATR_LABEL_IMAGE_OVER, value.imageOver);
						ClientUtil.SetNodeAttrib(browser, body.DomNode,
							ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH, value.width);
						ClientUtil.SetNodeAttrib(browser, body.DomNode,
							ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT, value.height);

						ClientUtil.RefreshMenu(browser);

						// If image change may have occurred, call function.
						OpenMenu(((ImagesInfo)lastVal).imageOver !=
							value.imageOver);
					}

					// Runs after both branches, so the tree text is refreshed whether the images
					// were set or cleared.
					body.RefreshTreeNodeText();
				}
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("URL"),
		Description("The URL the browser loads when the element is clicked." +
		" Equivalent to the HTML href attribute."),
		Category("Link")]
		public string Url{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_URL);
			}
			set{
				// Unlike ToolTip and Status, no ClientUtil.RefreshMenu call comes before the menu
				// is reopened.
				lastVal = Url;
				lastProperty = "Url";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_URL, value);

				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("On Click"),
		TypeConverter(typeof(JSFunctionConverter)),
		Description("Optional JavaScript function to call when the element is" +
		" clicked. Example: alert('foo')"),
		Category("Link")]
		public string OnClick{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_ON_CLICK);
			}
			set{
				// Text typed in the grid passes JSFunctionConverter before it reaches this setter.
				lastVal = OnClick;
				lastProperty = "OnClick";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_ON_CLICK, value);

				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("New Window"),
		Description("Determines whether the URL link opens in a new window." +
		" Equivalent to the HTML target=\"_blank\" attribute."),
		Category("Link")]
		public bool NewWindow{
			get{
				return ClientUtil.GetNodeAttribAsBool(browser, body.DomNode,
					ClientConsts.IDX_ATR_NEW_WIN);
			}
			set{
				lastVal = NewWindow;
				lastProperty = "NewWindow";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_NEW_WIN, value);
				// This setter refreshes the property grid instead of the menu, and does not reopen
				// the menu.
				body.RefreshPropertyGrid();
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Target Frame"),
		Description("Target frame or inline frame name to load URL link in." +
		" Should correspond to the name attribute of the <frame> or <iframe> HTML" +
		" tag."),
		Category("Link")]
		public string TargetFrame{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_TARGET_FRAME);
			}
			set{
				lastVal = TargetFrame;
				lastProperty = "TargetFrame";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				// Only the attribute is written; the menu is neither refreshed nor reopened after
				// a target frame change.
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_TARGET_FRAME, value);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Tool Tip Text"),
		Description("The tool tip text displayed when the mouse pointer hovers" +
		" over the element."),
		Category("Feedback")]
		public string ToolTip{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_TOOL_TIP);
			}
			set{
				lastVal = ToolTip;
				lastProperty = "ToolTip";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_TOOL_TIP, value);

				ClientUtil.RefreshMenu(browser);
				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Status Bar Text"),
		Description("The status bar text displayed when the mouse pointer hovers" +
		" over the element."),
		Category("Feedback")]
		public string Status{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_STATUS);
			}
			set{
				lastVal = Status;
				lastProperty = "Status";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_STATUS, value);

				ClientUtil.RefreshMenu(browser);
				OpenMenu(true);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("ID"),
		Description("The unique ID assigned to this element."),
		TypeConverter(typeof(IdConverter)),
		Category("Miscellaneous")]
		public string Id{
			get{
				return ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_ID);
			}
			set{
				lastVal = Id;
				lastProperty = "Id";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				// Values typed in the grid have already passed IdConverter's duplicate and format
				// checks; as with TargetFrame, the menu is not refreshed.
				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_ID, value);
			}
		}

		//-----------------------------------------------------------------------------
		[DisplayName("Minimum Width"),
		Description("The minimum width of the menu in pixels."),
		TypeConverter(typeof(MyUIntConverter)),
		Category("Menu Width")]
		public uint MenuWidth{
			get{
				// Width is held as an unsigned pixel count edited through MyUIntConverter, so the
				// uint type rules out negative widths.
				return ClientUtil.GetNodeAttribAsUint(browser, body.DomNode,
					ClientConsts.IDX_ATR_MENU_WIDTH);
			}
			set{
				lastVal = MenuWidth;
				lastProperty = "MenuWidth";

				body.EnableAllUndo(ContentBody.UndoSource.Property);

				ClientUtil.SetNodeAttrib(browser, body.DomNode,
					ClientConsts.IDX_ATR_MENU_WIDTH, value);

				ClientUtil.RefreshMenu(browser);
				OpenMenu(true);
			}
		}
		//-----------------------------------------------------------------------------
		[DisplayName("Images"),
		TypeConverter(typeof(ImagesInfoConverter)),
		Editor(typeof(IconImagesEditor), typeof(UITypeEditor)),
		Description("The Normal-State and Rollover-State images displayed" +
			" on the left-hand side of the element."),
		Category("Icon")]
		public ImagesInfo IconImages{
			// Only the normal and rollover icon paths are read; unlike label images, icons carry
			// no width or height here.
			get{
				ImagesInfo info = new ImagesInfo();
				info.imageNormal = ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_ICON_IMAGE);
				info.imageOver = ClientUtil.GetNodeAttribAsString(browser, body.DomNode,
					ClientConsts.IDX_ATR_ICON_IMAGE_OVER);
				return info;
			}
			set{
				// Null is ignored; a refresh request clears both icon images and returns early,
				// skipping the undo snapshot, and unlike LabelImages this setter never calls
				// RefreshTreeNodeText.
				if (value != null){
					//--------------------------------- REFRESH PROPERTIES ---------------
					if (value.refreshProperties){
						ResetImagesAndRefresh(false);
						ClientUtil.RefreshMenu(browser);
						OpenMenu(true);
						return;
					}

					//--------------------------------- SET PROPERTIES -------------------
					lastVal = IconImages;
					lastProperty = "IconImages";

					body.EnableAllUndo(ContentBody.UndoSource.Property);

					ClientUtil.SetNodeAttrib(browser, body.DomNode,
						ClientConsts.IDX_ATR_ICON_IMAGE, value.imageNormal);
					ClientUtil.SetNodeAttrib(browser, body.DomNode,
						ClientConsts.IDX_ATR_ICON_IMAGE_OVER, value.imageOver);

					ClientUtil.RefreshMenu(browser);

					// If image change may have occurred, call function.
					OpenMenu(((ImagesInfo)lastVal).imageOver !=
						value.imageOver);
				}
			}
		}

		//-----------------------------------------------------------------------------
		private void OpenMenu(bool select){
			// Every reopen goes through here with body.TreeNode; select is true for most edits
			// and, for image edits, only when the rollover image changed.
			ClientUtil.OpenMenu(browser, body.TreeNode, select);
		}

		//												EDITORS

		//-----------------------------------------------------------------------------
		public class LabelEditor : UITypeEditor{
			//-------------------------------------------------------------------------
			public override UITypeEditorEditStyle GetEditStyle(
				ITypeDescriptorContext context)
			{
				// DropDown style makes the grid show an arrow that opens the text box under the
				// row instead of a modal dialog.
				return UITypeEditorEditStyle.DropDown;
			}
			//-------------------------------------------------------------------------
			public override object EditValue(ITypeDescriptorContext context,
				IServiceProvider provider, object value) {
				//----------------------------------- PREP -----------------------------
				IWindowsFormsEditorService service = (IWindowsFormsEditorService)
					provider.GetService(typeof(IWindowsFormsEditorService));

				// DropDownControl blocks until the drop-down closes, so tb.Text read afterwards is
				// the edited text; the text box and font are disposed when the using blocks end.
				using (TextBox tb = new TextBox())
				using (Font font = new Font("Monospace", 10, FontStyle.Regular, GraphicsUnit.Point,
					0)){
					tb.ScrollBars = ScrollBars.Vertical;
					tb.Text = (string)(value);
					tb.Multiline = true;
					// 250 by 200 pixels, multiline with a vertical scroll bar, so long label text
					// can span several lines.
					tb.Size = new Size(250, 200);
					tb.Font = font;

					//-----------------------------------  EDIT ------------------------------
					service.DropDownControl(tb);

					//---------------------------------  RETURN -----------------------------
					return tb.Text;
				}
			}
		}//--------------------------------- END OF NESTED CLASS ----------------------
		//-----------------------------------------------------------------------------
		private class IconImagesEditor : MyImageEditor{
			/// <summary>
			/// Both image editors read the current paths straight from the DOM node through a cast
			/// to ContentData, so they work only on ContentData instances; icons use
			/// ImageType.ConformIcon and labels use ImageType.Normal.
			/// </summary>
			protected override string GetNormalImageAttribValue(Data data){
				return ClientUtil.GetNodeAttribAsString(data.browser,
					((ContentData)data).body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE);
			}
			protected override string GetOverImageAttribValue(Data data){
				return ClientUtil.GetNodeAttribAsString(data.browser,
					((ContentData)data).body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE_OVER);
			}
			protected override ImageType GetImageType(){
				return ImageType.ConformIcon;
			}
		}//----------------------- END OF NESTED CLASS ---------------------------------
		//-----------------------------------------------------------------------------
		private class LabelImagesEditor : MyImageEditor{
			protected override string GetNormalImageAttribValue(Data data){
				return ClientUtil.GetNodeAttribAsString(data.browser,
					((ContentData)data).body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE);
			}
			protected override string GetOverImageAttribValue(Data data){
				return ClientUtil.GetNodeAttribAsString(data.browser,
					((ContentData)data).body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_OVER);
			}
			protected override ImageType GetImageType(){
				return ImageType.Normal;
			}
		}//--------------------------------- END OF NESTED CLASS ---------------------

		//												CONVERTERS

		//-----------------------------------------------------------------------------
		private class LabelTypeConverter : MyStringConverterValues{
			//-------------------------------------------------------------------------
			public override TypeConverter.StandardValuesCollection GetStandardValues(
				ITypeDescriptorContext context)
			{
				// The grid offers exactly these two strings, image before text, matching the
				// constants LabelType compares against.
				return new TypeConverter.StandardValuesCollection(
					new string[]{IMAGE, TEXT});
			}
		}//--------------------------------- END OF NESTED CLASS ---------------------
		//-----------------------------------------------------------------------------
		private class IdConverter : StringConverter{
			//-------------------------------------------------------------------------
			public override object ConvertFrom(ITypeDescriptorContext context,
				CultureInfo culture, object value)
			{
				// The edited object comes from context.Instance and must be a ContentData; its
				// browser gives access to every node in the menu.
				ContentData contentData = (ContentData)context.Instance;
				WebBrowser browser = contentData.body.Browser;
				string id = (string)(value);

				// Find duplicates.
				uint nodeCount = ClientUtil.GetNodeCount(browser);
				// Starts at index 1, after the menu's root node, and skips this element, so its
				// own unchanged id is no duplicate.
				for (int i = 1; i < nodeCount; i++){
					object node = ClientUtil.GetNodeByIndex(browser, i);
					if (node != contentData.body.DomNode &&
						id == ClientUtil.GetNodeAttribAsString(browser, node,
						ClientConsts.IDX_ATR_ID)){
						// Matching is exact, case-sensitive string equality, so "Menu" and "menu"
						// count as different ids.
						throw new ArgumentException(Resources.DUP_ID);
					}
				}

				// Remove HTML escape characters and check X/HTML validity.
				string idWithoutEntities = Regex.Replace(id, @"(&quot;)|(&amp;)|(&lt;)|(&gt;)",
					string.Empty);
				// The duplicate check runs first. After the four entities are stripped, an id is
				// rejected if it begins with a digit or still holds a double quote, ampersand or
				// less-than sign; e.g. "a&amp;b" reduces to "ab" and passes, while "2nd" and "a&b"
				// fail.
				if (Regex.IsMatch(idWithoutEntities, @"^[\d]") ||
					Regex.IsMatch(idWithoutEntities, @"[""&<]")
				){
					throw new ArgumentException(Resources.BAD_ID_PROPERTY);
				}

				// Input that passes is converted by the base StringConverter, which yields the
				// string.
				return base.ConvertFrom(context, culture, value);
			}
		}//--------------------------------- END OF NESTED CLASS ---------------------
		//-----------------------------------------------------------------------------
		private class JSFunctionConverter : StringConverter{
			//-------------------------------------------------------------------------
			public override object ConvertFrom(ITypeDescriptorContext context,
				CultureInfo culture, object value)
			{
				string content = (string)value;
				// An empty string is accepted so the handler can be cleared; anything else needs
				// word characters, an opening parenthesis and a closing parenthesis at the very
				// end, so "alert('foo')" passes and "alert" fails. The pattern is not anchored at
				// the start, so text before the call, as in "x=1;f()", is also accepted.
				if (content != string.Empty &&
					!Regex.IsMatch(content, @"\w+[(].*[)]$"))
				{
					throw new ArgumentException(Resources.BAD_FUNCTION_PROPERTY);
				}
				return base.ConvertFrom(context, culture, value);
			}
		}//--------------------------------- END OF NESTED CLASS ---------------------
	}//--------------------------------- END OF CLASS ----------------------------
}//--------------------------------- END OF NAMESPACE ------------------------------
