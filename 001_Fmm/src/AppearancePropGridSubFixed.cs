/*
 * Property grid that ignores the requested tab type and creates an AppearancePropTabSubFixed
 * whenever the grid asks for a tab.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Rmm
{
	internal class AppearancePropGridSubFixed : MyPropertyGrid
	{

			/// <summary>
			/// Creates an AppearancePropTabSubFixed.
			/// </summary>
			protected override PropertyTab CreatePropertyTab(Type tabType)
			{
				return new AppearancePropTabSubFixed();
			}
	}
}
