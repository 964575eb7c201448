using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;

namespace Rmm {

#region  MyUIntConverter


/// <summary>
/// uint from the grid text. Text that is not a uint, e.g. "-5" or "abc", is refused with the
/// resource text MUST_BE_UINT.
/// </summary>
class MyUIntConverter: TypeConverter {

public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType) {
	  if (sourceType == typeof (string)) return true;
	  return base.CanConvertFrom (context, sourceType);
}

public override object  ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value) {
	  uint retVal;
	  
	  if (!uint.TryParse (value.ToString (), out retVal))
	        throw new Exception (Properties.Resources.MUST_BE_UINT);
	  
	  return retVal;
}

} // class MyUIntConverter




/// <summary>
/// int from the grid text. Text that is not an int, e.g. "1.5" or "abc", is refused with the
/// resource text MUST_BE_INT.
/// </summary>
class MyIntConverter: TypeConverter {

public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType) {
	  if (sourceType == typeof (string)) return true;
	  return base.CanConvertFrom (context, sourceType);
}

public override object  ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value) {
	  int retVal;
	  
	  if (!int.TryParse (value.ToString (), out retVal))
	        throw new Exception (Properties.Resources.MUST_BE_INT);
	  
	  return retVal;
}

} // class MyIntConverter


#endregion



#region  MyConverterValues


/// <summary>
/// Base of the string drop-downs: subclasses list the values in GetStandardValues. Only the listed
/// values can be chosen.
/// </summary>
class MyStringConverterValues: StringConverter {

public override bool GetStandardValuesSupported (ITypeDescriptorContext context) {
	  return true;
}

public override bool GetStandardValuesExclusive (ITypeDescriptorContext context) {
	  return true;
}

} // class MyStringConverterValues




/// <summary>
/// Base of the uint drop-downs: subclasses list the values in GetStandardValues. Other values can
/// still be typed and are parsed as by MyUIntConverter.
/// </summary>
class MyUIntConverterValues: MyUIntConverter {

public override bool GetStandardValuesSupported (ITypeDescriptorContext context) {
	  return true;
}

} // class MyUIntConverterValues


#endregion



#region  MyColorEditor


/// <summary>
/// Opens MyColorDialog on the current colour, with its transparent choice, and returns the colour
/// it gives back. After Cancel that is the colour passed in.
/// </summary>
class MyColorEditor: UITypeEditor {

public override UITypeEditorEditStyle GetEditStyle (ITypeDescriptorContext context) {
	  return UITypeEditorEditStyle.Modal;
}

public override object  EditValue (ITypeDescriptorContext context, IServiceProvider provider, object value) {
	  MyColorDialog colorDialog = new MyColorDialog ((Color)value, IsTransparentEnabled ());
	  
	  colorDialog.ShowDialog ();
	  
	  return colorDialog.GetColor ();
}

protected virtual bool IsTransparentEnabled () {
	  return true;
}

} // class MyColorEditor




class MyColorEditorWithOutTransparent: MyColorEditor {

protected override bool IsTransparentEnabled () {
	  return false; // the dialog opens without its transparent tab
}

} // MyColorEditorWithOutTransparent


#endregion



} // namespace
