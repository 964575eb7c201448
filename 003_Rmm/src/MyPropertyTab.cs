/*
 * A property tab base whose helpers copy named descriptors from one collection to another, either
 * as they are or as read-only copies. Its own GetProperties returns null, so subclasses must
 * supply the properties.
 */
using System;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Drawing;

namespace Rmm
{

class MyPropertyTab : PropertyTab
{
  protected static void AddPropertyDescriptor(PropertyDescriptorCollection src, PropertyDescriptorCollection dst, string propertyName)
  {
    dst.Add(src[propertyName]);
  }

  /// <summary>
  /// When enabled is false, the descriptor is rebuilt for dataType with every existing attribute
  /// plus ReadOnlyAttribute(true).
  /// </summary>
  protected static void AddPropertyDescriptor(PropertyDescriptorCollection src, PropertyDescriptorCollection dst, string propertyName, bool enabled, Type dataType)
  {
    if (enabled)
    {
      AddPropertyDescriptor(src, dst, propertyName);
    }
    else
    {
      PropertyDescriptor pd = src[propertyName];

      AttributeCollection attribs = pd.Attributes;

      // The array is one slot longer than the attribute count; with 3 attributes, slots 0 to 2
      // hold them and slot 3 gets the read-only flag.
      Attribute[] attrArray = new Attribute[attribs.Count + 1];

      int j = 0;
      foreach (Attribute a in attribs)
      {
        attrArray[j++] = a;
      }

      attrArray[j] = new ReadOnlyAttribute(true);

      {
        PropertyDescriptor npd = TypeDescriptor.CreateProperty(dataType, pd, attrArray);

        dst.Add(npd);
      }
    }
  }

  public override PropertyDescriptorCollection GetProperties(object component, Attribute[] attributes)
  {
    return null;
  }

  public override string TabName
  {
    get { return "Properties by Type"; }
  }

  public override Bitmap Bitmap
  {
    get
    {
      // A new blank 16x16 bitmap is returned on every get.
      return new Bitmap(16, 16);
    }
  }
}
}
