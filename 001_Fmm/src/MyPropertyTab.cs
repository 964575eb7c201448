/*
 * Base property tab whose two static helpers copy a named descriptor from a source collection into
 * a destination collection, either unchanged or as a read-only copy. Subclasses call them while
 * building their own GetProperties result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
	internal class MyPropertyTab : PropertyTab
	{
		#region " Property Tab overridden methods and functions "

		protected static void AddPropertyDescriptor(PropertyDescriptorCollection src, PropertyDescriptorCollection dst,
			string propertyName)
		{
			dst.Add(src[propertyName]);
		}
		protected static void AddPropertyDescriptor
			(PropertyDescriptorCollection src, PropertyDescriptorCollection dst, string propertyName,
			 bool enabled, Type dataType )
		{
			// When disabled, the original attributes plus ReadOnlyAttribute(true) are used to
			// create a new descriptor for dataType. The row still shows but can't be edited, and
			// the source collection is left as it was.
			if (enabled == true)
				AddPropertyDescriptor(src, dst, propertyName);
			else
			{
				PropertyDescriptor pd = src[propertyName];
				AttributeCollection attribs = pd.Attributes;
				// One slot more than the existing attributes, kept for the appended
				// ReadOnlyAttribute.
				Attribute [] attribArray = new Attribute[attribs.Count + 1];
				int i = 0;
				foreach (Attribute attrib in attribs)
					attribArray[i++] = attrib;
				attribArray[i] = new ReadOnlyAttribute(true);
				PropertyDescriptor npd = TypeDescriptor.CreateProperty(dataType, pd, attribArray);
				dst.Add(npd);
			}
	 	}


		/// <summary>
		/// Returns null here; AppearancePropTabAbstract overrides it with the real row list.
		/// </summary>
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
			// A new blank 16x16 bitmap is created on every read.
			get { return new Bitmap(16, 16); }
		}

		#endregion " Property Tab overridden methods and functions "
	}
}
