/*
 * Colour converter whose parsed results are never transparent: a transparent colour becomes black.
 */
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace Rmm {

class MyColorConverterWithoutTransparent: MyColorConverter {

public override object  ConvertFrom (ITypeDescriptorContext context, CultureInfo culture, object value) {
      	  // Parsing is left to MyColorConverter; only its result is checked here.
      	  Color color  = (Color) base.ConvertFrom (context, culture, value);
	  return Global.IsTransparent (color) ? Color.Black : color; // black is default for Transparent selection
}

} // MyColorConverterWithoutTransparent

} // namespace
