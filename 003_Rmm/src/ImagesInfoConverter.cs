using System;
using System.ComponentModel;

namespace Rmm
{
    class ImagesInfoConverter : TypeConverter
    {
        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture,
                object value, Type destinationType)
        {
            // Shows both image names in order normal, over. A missing normal image shows as
            // "(none)". A missing over image is simply omitted, for example "a.gif" or "(none),
            // b.gif".
            ImagesInfo s = (ImagesInfo)value;

            if (s.imageNormal == null && s.imageOver == null)
            {
                return "(none)";
            }
            else if (s.imageNormal != null && s.imageOver == null)
            {
                return s.imageNormal;
            }
            else if (s.imageNormal == null && s.imageOver != null)
            {
                return "(none), " + s.imageOver;
            }
            else
            {
                return s.imageNormal + ", " + s.imageOver;
            }
        }
    }
}
