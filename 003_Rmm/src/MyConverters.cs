/*
 * Converts colors to and from the text a property grid shows. A transparent color displays as the
 * TRANSPARENT resource string, and any other color as CSS text through Global. Typed text is
 * checked and given a leading "#" where needed before Global.ConvertCssPropertyToColor parses it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text.RegularExpressions;

namespace Rmm {

#region  MyColorConverter


class MyColorConverter: TypeConverter {

public override object  ConvertTo (ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
	  // The value is cast to Color whatever destinationType is, so only Color values can be
	  // converted.
	  Color color = (Color)value;
	  string retVal;
	  
	  if (Global.IsTransparent (color))
	       retVal = Properties.Resources.TRANSPARENT;
	  else
	       retVal = Global.ConvertColorToCssProperty (color);	  
	  
	  return retVal;
}


public override bool CanConvertFrom (ITypeDescriptorContext context, Type sourceType) {
      	  if (sourceType == typeof (string)) return true;
	  return base.CanConvertFrom (context, sourceType);
}

public override bool CanConvertTo (ITypeDescriptorContext context, Type destinationType) {
      	  if (destinationType == typeof (string)) return true;
	  return base.CanConvertTo (context, destinationType);
}

public override object  ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value) {
	  string val = value.ToString ();
	  
	  // An empty string gives Black instead of an error.
	  if (val == string.Empty) return Color.Black; // black is default for empty string
	  
	  // Text starting with "#" must be hex digits after the "#", or an exception is thrown. Bare
	  // hex such as "ff0000" becomes "#ff0000". Other text, such as a color name, passes
	  // unchanged. The number of digits is not checked here.
	  if (val.StartsWith ("#")) {
	        if (!Regex.IsMatch (val, @"^#[0-9a-fA-F]+$")) 
	            throw new Exception (Properties.Resources.PROP_EXCEPTION_INVALID_COLOR);
	  } else {
	        if (Regex.IsMatch (val, @"^[0-9a-fA-F]+$")) {
	               val = "#" + val;
	        }			
	  }
	  
	  return Global.ConvertCssPropertyToColor (val);
}



} // class MyColorConverter








#endregion



} // namespace
