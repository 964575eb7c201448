/*
 * Exposes the attributes of one menu element as property-grid properties. Each getter reads an
 * attribute of body.DomNode through ClientUtil and the browser. Most setters first save the old
 * value in lastVal and lastProperty and call body.EnableAllUndo. They then write the attribute,
 * usually redraw the menu with RefreshMenu, and reopen it at the element's tree node through
 * OpenMenu. The nested converters check typed ids and JavaScript calls, and the nested editors
 * give drop-down editing for label text and for images. The two image properties take an
 * ImagesInfo value: when its refreshProperties flag is set, the setter clears the image attributes
 * instead of writing them.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Resources;
using System.Windows.Forms.Design;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;


namespace Rmm {

internal class ContentData : Data {

/// <summary>
/// The element that every property reads and writes. Its DomNode holds the attributes, its TreeNode
/// is the tree entry that is renamed and reopened, and it owns the grid and undo calls. It is set
/// once, in the constructor.
/// </summary>
internal ContentBody body;

/// <summary>
/// These two strings are the only values LabelTypeConverter offers and the only values the
/// LabelType getter returns. The setter compares incoming values against IMAGE.
/// </summary>
const string IMAGE = "image";
const string TEXT  = "text";


internal ContentData (FormMain formMain, ContentBody body)
     : base (formMain) {

     this.body = body;
}



/// <summary>
/// Clears the label image attributes, including the label image size, or the icon image
/// attributes. It does not redraw the menu, so callers call RefreshMenu afterwards.
/// </summary>
void ResetImagesAndRefresh (bool labelImages) {
     // remove existing non-conforming image properties: the icon images or the label images
     if (!labelImages) {
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE, null); 
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE_OVER, null); 
     }
     else {
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE, null); 
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_OVER, null); 
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH, null); 
          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT, null); 
     }

     // rewind the properties
     body.RefreshPropertyGrid ();
}



/// <summary>
/// A missing attribute is shown as the placeholder "(none)", so the grid always has a visible
/// value. SetClass maps that placeholder back to null.
/// </summary>
string  GetClass (int idx) {
        string val = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, idx);
        if (val != null) return val;
        return "(none)";
}



/// <summary>
/// Writing "(none)" removes the attribute. This method, unlike the property setters, records no
/// undo state, and it redraws the menu without reopening it.
/// </summary>
void  SetClass (int idx, string value) {
      ClientUtil.SetNodeAttrib (browser, body.DomNode, idx, value == "(none)" ? null : value);
      ClientUtil.RefreshMenu (browser);
}





#region Element Label


/// <summary>
/// Limits the Type property to the two choices IMAGE and TEXT.
/// </summary>
class  LabelTypeConverter : MyStringConverterValues {

override public TypeConverter.StandardValuesCollection GetStandardValues (ITypeDescriptorContext context) {
              return new TypeConverter.StandardValuesCollection (new string [] { IMAGE, TEXT });
}}




[TypeConverter (typeof (LabelTypeConverter))]
[Description   ("Determines whether the label used by the element is text or image based.")]
[DisplayName   ("Type")]
[Category      ("Label")]
public string  LabelType {
get {
              // A false value from the boolean attribute reads as TEXT. Every other value reads as
              // IMAGE.
              bool img = ClientUtil.GetNodeAttribAsBool (browser, body.DomNode, ClientConsts.IDX_ATR_IS_IMAGE_LABEL);
              if (img == false) return TEXT;
              return IMAGE;
}
set {
              // The old value is read through the getter before anything changes, so undo gets the
              // earlier type.
              lastVal      = LabelType;
              lastProperty = "LabelType";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
        
              // Any value other than IMAGE, including null, turns the image label off.
              if (value != IMAGE)
              {
                   ClientUtil.SetNodeAttrib  (browser, body.DomNode, ClientConsts.IDX_ATR_IS_IMAGE_LABEL, false);
                   ClientUtil.RefreshMenu    (browser);
              }
              else
              {
                  // Turning on an image label needs a normal image. If none is set, the node goes
                  // to ContentBody.SetDefaultElemImage instead, and this code does not set the
                  // flag or redraw here.
                  string normalImage = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE);
                  if (normalImage == null) ContentBody.SetDefaultElemImage (formMain, body.DomNode);
                  else
                  {
                          ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_IS_IMAGE_LABEL, true);
                          ClientUtil.RefreshMenu   (browser);
                  }
              }

              // Text is filled in even when switching to an image label. It is set directly, so
              // lastVal and lastProperty keep the label type change.
              if (LabelText == null) {
                   ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_TEXT, ContentBody.DEFAULT_ELEM_TEXT);
                   ClientUtil.RefreshMenu   (browser);
              }
              
              // The label type and possibly the text changed above, so the tree entry and the grid
              // are both re-read before the menu is reopened.
              body.RefreshTreeNodeText ();
              body.RefreshPropertyGrid ();
              OpenMenu (true);

}}



/// <summary>
/// Drop-down editor for label text. It shows a 250x200 multiline text box with a vertical scroll
/// bar in a 10-point font.
/// </summary>
public class LabelEditor : System.Drawing.Design.UITypeEditor {

public override UITypeEditorEditStyle GetEditStyle (ITypeDescriptorContext context) {
       return UITypeEditorEditStyle.DropDown;
}
public override object EditValue (ITypeDescriptorContext context,
                                    IServiceProvider provider, object value) {
       IWindowsFormsEditorService edSvc =
             (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));
       using (TextBox txtbx = new TextBox ())
       using (Font font = new Font ("Monospace", 10, FontStyle.Regular, GraphicsUnit.Point, 0)) {
              txtbx.ScrollBars = ScrollBars.Vertical; 
              txtbx.Text       = (string)value;     
              txtbx.Multiline  = true;
              txtbx.Size       = new Size (250, 200);
              txtbx.Font       = font;

              // DropDownControl returns only when the drop-down closes. The box text is read after
              // that, so the user's edits are in it.
              edSvc.DropDownControl (txtbx);
              // The box text is returned whether or not it changed. The TextBox and Font are
              // disposed when the using blocks end.
              return txtbx.Text;
       }
}}




[DisplayName    ("Text")]
[Description    ("The text displayed by the element's label. The label resides in the center of the element.")]
[Category       ("Label")]
[Editor         (typeof (LabelEditor), typeof (UITypeEditor))]
public string  LabelText {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_TEXT);
}
set {
              lastVal      = LabelText;
              lastProperty = "LabelText";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              // Besides the attribute, the tree entry's text is kept in step with the label text.
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_TEXT, value);
              // This reads IDX_TAG_ID from the tree node's Tag. For a title element, a value of
              // "Home" makes the tree text Global.TITLE + "Home"; any other element shows just
              // "Home".
              if (ClientUtil.GetNodeAttribAsInt (browser,  body.TreeNode.Tag, ClientConsts.IDX_TAG_ID) == ClientConsts.TAG_ID_TITLE)
                  body.TreeNode.Text = Global.TITLE + value;
              else  
                  body.TreeNode.Text = value;
              ClientUtil.RefreshMenu (browser);
              OpenMenu (true);
}}



/// <summary>
/// Points the shared MyImageEditor at the label image attributes of the edited element, with image
/// type Normal. The Data passed in must be a ContentData, or the casts throw.
/// </summary>
class  LabelImagesEditor : MyImageEditor {

override protected string  GetNormalImageAttribValue (Data data) {
                  return ClientUtil.GetNodeAttribAsString (data.browser,   ((ContentData) data).body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE);
}

override protected string  GetOverImageAttribValue (Data data) {
                  return ClientUtil.GetNodeAttribAsString (data.browser,   ((ContentData) data).body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_OVER);
}

override protected ImageType  GetImageType () {
                  return ImageType.Normal;
}}



[TypeConverter (typeof (ImagesInfoConverter))]
[Description   ("The Normal-State and Rollover-State images displayed by the element's label. The label resides in the center of the element.")]
[Category      ("Label")]
[Editor        (typeof (LabelImagesEditor), typeof (UITypeEditor))]
[DisplayName   ("Images")]
public  ImagesInfo  LabelImages {
// Builds a fresh ImagesInfo from four attributes: the normal image, the rollover image, and the
// width and height as unsigned ints.
get {
             ImagesInfo  info = new ImagesInfo ();
             info.imageNormal = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE);
             info.imageOver   = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_OVER);
             info.width       = ClientUtil.GetNodeAttribAsUint   (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH);
             info.height      = ClientUtil.GetNodeAttribAsUint   (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT);
             return info;
}
set { 
             // A null value is ignored completely, with no undo and no redraw.
             if (value == null) return;
             
             // A refresh request clears the label images without recording undo. The tree node
             // text is still refreshed below.
             if (value.refreshProperties) {
                     ResetImagesAndRefresh (true);
                     ClientUtil.RefreshMenu (browser);
                     OpenMenu (true);             
             }
             else {
                     // lastVal keeps the ImagesInfo snapshot taken before the writes below. The
                     // reopen test further down compares against this snapshot.
                     lastVal      = LabelImages;
                     lastProperty = "LabelImages";
                     body.EnableAllUndo (ContentBody.UndoSource.Property);
                     
                     ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE, value.imageNormal);
                     ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_OVER, value.imageOver);
                     ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_WIDTH, value.width);
                     ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_LABEL_IMAGE_HEIGHT, value.height);
                                     
                     ClientUtil.RefreshMenu (browser);
                     // The menu reopens with selection only when the rollover image changed. For
                     // example, if only the width changes, the over images are equal and false is
                     // passed.
                     OpenMenu (((ImagesInfo)lastVal).imageOver != value.imageOver);
             }
             
             body.RefreshTreeNodeText ();
}}


#endregion





#region Link

/// <summary>
/// The URL setter writes the attribute and reopens the menu without calling RefreshMenu.
/// </summary>
[DisplayName   ("URL")]
[Description   ("The URL the browser loads when the element is clicked. Equivalent to the HTML href attribute.")]
[Category      ("Link")]
public string  Url {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_URL);
}
set {
              lastVal      = Url;
              lastProperty = "Url";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_URL, value);
              OpenMenu (true);
}}



/// <summary>
/// Allows the empty string, which clears the handler. Any other text must contain word characters,
/// then "(", and must end with ")". The pattern is not anchored at the start, so "alert('foo')"
/// passes while "alert" fails. On failure it throws with the BAD_FUNCTION_PROPERTY resource text.
/// </summary>
class JSFunctionConverter : StringConverter {

override public object  ConvertFrom (ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {
             string s = (string) value;
             if (s != string.Empty && !Regex.IsMatch (s, @"\w+[(].*[)]$")) throw new ArgumentException (Properties.Resources.BAD_FUNCTION_PROPERTY);
             return base.ConvertFrom (context, culture, value);
}}
     



[Description   ("Optional JavaScript function to call when the element is clicked. Example: alert('foo')")]
[TypeConverter (typeof (JSFunctionConverter))]
[Category      ("Link")]
[DisplayName   ("On Click")]
public string  OnClick {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_ON_CLICK);
}
set {
              // Like Url, this setter records undo and reopens the menu without redrawing it.
              lastVal      = OnClick;
              lastProperty = "OnClick";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ON_CLICK, value);
              OpenMenu (true);
}}



[Description   ("Determines whether the URL link opens in a new window. Equivalent to the HTML target=\"_blank\" attribute.")]
[Category      ("Link")]
[DisplayName   ("New Window")]
public bool  NewWindow {
get {
              return ClientUtil.GetNodeAttribAsBool (browser, body.DomNode, ClientConsts.IDX_ATR_NEW_WIN);
}
// Only the property grid is refreshed here: the menu is neither redrawn nor reopened.
set {
              lastVal      = NewWindow;
              lastProperty = "NewWindow";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_NEW_WIN, value);
              body.RefreshPropertyGrid ();
}}



[Description   ("Target frame or inline frame name to load URL link in. Should correspond to the name attribute of the <frame> or <iframe> HTML tag.")]
[Category      ("Link")]
[DisplayName   ("Target Frame")]
public string  TargetFrame {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_TARGET_FRAME);
}
// Only the attribute is written: no grid refresh, no menu redraw and no reopen.
set {
              lastVal      = TargetFrame;
              lastProperty = "TargetFrame";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_TARGET_FRAME, value);
}}



[Description   ("Determines whether element is disabled.")]
[Category      ("Link")]
[DisplayName   ("Disabled")]
public bool  Disabled {
get {
              return ClientUtil.GetNodeAttribAsBool (browser, body.DomNode, ClientConsts.IDX_ATR_DISABLED);
}
// Disabled is redrawn and then reopened, because it changes how the element is rendered.
set {
              lastVal      = Disabled;
              lastProperty = "Disabled";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_DISABLED, value);
              ClientUtil.RefreshMenu   (browser);
              OpenMenu (true);
}}

#endregion    




#region Feedback


[Description   ("The tool tip text displayed when the mouse pointer hovers over the element.")]
[Category      ("Feedback")]
[DisplayName   ("Tool Tip Text")]
public string  ToolTip {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_TOOL_TIP);
}
// The tooltip is written, then the menu is redrawn and reopened, like the status text below.
set {
              lastVal      = ToolTip;
              lastProperty = "ToolTip";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_TOOL_TIP, value);
              ClientUtil.RefreshMenu (browser);
              OpenMenu (true);
}} 


[Description   ("The status bar text displayed when the mouse pointer hovers over the element.")]
[Category      ("Feedback")]
[DisplayName   ("Status Bar Text")]
public string  Status {
get {
              return ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_STATUS);
}
// Same sequence as ToolTip: the attribute is written, then the menu is redrawn and reopened.
set {
              lastVal      = Status;
              lastProperty = "Status";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_STATUS, value);
              ClientUtil.RefreshMenu (browser);
              OpenMenu (true);
}}


#endregion           




#region Miscellaneous 


class IdConverter : StringConverter {

public override object  ConvertFrom (ITypeDescriptorContext context,  System.Globalization.CultureInfo culture, object value) {
             // context.Instance must be a ContentData. The duplicate scan starts at index 1, after
             // the menu's root node, and skips this element, so its own unchanged id is no
             // duplicate. The comparison is exact and case-sensitive, and it runs before the
             // format check.
             ContentData data = (ContentData) context.Instance;
             // The scan uses the browser held by body, not the inherited browser field.
             WebBrowser wb    = data.body.Browser;
             string     id    = (string) value;
             
             // The node count is read once, so the loop covers the nodes present when the value is
             // typed.
             uint  count = ClientUtil.GetNodeCount (wb);
             for (int i = 1; i < count; ++i) {
                   object domNode = ClientUtil.GetNodeByIndex (wb, i);
                   if (domNode != data.body.DomNode && id == ClientUtil.GetNodeAttribAsString (wb, domNode, ClientConsts.IDX_ATR_ID))
                       throw new ArgumentException (Properties.Resources.DUP_ID);
             }

             // Escaped entities are removed first, so they are allowed. Then a leading digit or a
             // raw quote, ampersand or "<" is rejected. For example, "a&amp;b" passes, while "a&b"
             // and "1abc" fail.
             string idWithoutEntities = Regex.Replace (id, "(&quot;)|(&amp;)|(&lt;)|(&gt;)", string.Empty);
             if (Regex.IsMatch (idWithoutEntities, @"^[\d]") || Regex.IsMatch (idWithoutEntities, "[\"&<]")) 
                    throw new ArgumentException (Properties.Resources.BAD_ID_PROPERTY);
             return base.ConvertFrom (context, culture, value);
}}




[Description   ("The unique ID assigned to this element.")]
[Category      ("Miscellaneous")]
[DisplayName   ("ID")]
[TypeConverter (typeof (IdConverter))]
public string  Id {
get {
              return  ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_ID);
}
// Uniqueness and format are checked by IdConverter when text is typed in the grid. The setter
// itself writes the value as given and redraws nothing.
set {
              lastVal      = Id;
              lastProperty = "Id";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ID, value);
}}


#endregion



#region Menu Width


[Description   ("The minimum width of the menu in pixels.")]
[Category      ("Menu Width")]
[DisplayName   ("Minimum Width")]
[TypeConverter (typeof (MyUIntConverter))]
public uint  MenuWidth {
get { 
              return ClientUtil.GetNodeAttribAsUint (browser, body.DomNode, ClientConsts.IDX_ATR_MENU_WIDTH);
}
set {     
              lastVal      = MenuWidth;
              lastProperty = "MenuWidth";
              body.EnableAllUndo (ContentBody.UndoSource.Property);
          
              ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_MENU_WIDTH, value);
              ClientUtil.RefreshMenu   (browser);
              OpenMenu (true);
}}



#endregion








#region Element Icon



/// <summary>
/// Same as LabelImagesEditor but for the icon attributes, with image type ConformIcon.
/// </summary>
class  IconImagesEditor : MyImageEditor {

override protected string  GetNormalImageAttribValue (Data data) {
                  return ClientUtil.GetNodeAttribAsString (data.browser, ((ContentData) data).body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE);
}

override protected string  GetOverImageAttribValue (Data data) {
                  return ClientUtil.GetNodeAttribAsString (data.browser, ((ContentData) data).body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE_OVER);
}

override protected ImageType  GetImageType () {
                  return ImageType.ConformIcon;
}}


[TypeConverter (typeof (ImagesInfoConverter))]
[Description   ("The Normal-State and Rollover-State images displayed on the left-hand side of the element.")]
[Category      ("Icon")]
[Editor        (typeof (IconImagesEditor), typeof (UITypeEditor))]
[DisplayName   ("Images")]
public  ImagesInfo  IconImages {
// Unlike LabelImages, only the two image names are filled in. The width and height stay at their
// ImagesInfo defaults.
get {
             ImagesInfo  info = new ImagesInfo ();
             info.imageNormal = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE);
             info.imageOver   = ClientUtil.GetNodeAttribAsString (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE_OVER);
             return info;
}
set {
             if (value == null) return;

             // The refresh request clears the icon attributes and returns early. Unlike the label
             // case, no undo is recorded and the tree text is not refreshed.
             if (value.refreshProperties) {
                     ResetImagesAndRefresh (false);
                     ClientUtil.RefreshMenu (browser);
                     OpenMenu (true);
                     return;
             }
             
             
             lastVal      = IconImages;
             lastProperty = "IconImages";
             body.EnableAllUndo (ContentBody.UndoSource.Property);
             
             ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE, value.imageNormal);
             ClientUtil.SetNodeAttrib (browser, body.DomNode, ClientConsts.IDX_ATR_ICON_IMAGE_OVER, value.imageOver);
             ClientUtil.RefreshMenu (browser);
             // As with label images, the menu reopens with selection only if the rollover image
             // differs from the snapshot in lastVal.
             OpenMenu (((ImagesInfo)lastVal).imageOver != value.imageOver);
}}


#endregion



/// <summary>
/// Every reopen targets body.TreeNode. The select flag is passed through to ClientUtil.OpenMenu
/// unchanged.
/// </summary>
void  OpenMenu (bool select) {
    ClientUtil.OpenMenu (browser, body.TreeNode, select);
}


} // class ContentData




} // namespace Rmm
