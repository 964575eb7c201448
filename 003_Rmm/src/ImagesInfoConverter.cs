/*
 * Turns an ImagesInfo into the text shown for an image property, joining the normal and rollover
 * sources with a comma.
 */
using System;
using System.ComponentModel;

namespace Rmm
{
    class ImagesInfoConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                object value, Type destinationType)
        {
            ImagesInfo imagesInfo = (ImagesInfo)value;

            if (imagesInfo.imageNormal == null && imagesInfo.imageOver == null)
            {
                return "(none)";
            }
            else if (imagesInfo.imageNormal != null && imagesInfo.imageOver == null)
            {
                // With no rollover image, the normal source stands alone, e.g. "a.gif", with no
                // trailing comma.
                return imagesInfo.imageNormal;
            }
            else if (imagesInfo.imageNormal == null && imagesInfo.imageOver != null)
            {
                // A missing normal image still prints "(none)" first, so imageOver "b.gif" shows
                // as "(none), b.gif".
                return "(none), " + imagesInfo.imageOver;
            }
            else
            {
                return imagesInfo.imageNormal + ", " + imagesInfo.imageOver;
            }
        }
    }
}
