/*
 * Declares two empty internal classes whose only members are parameterless constructors, with no
 * state or behavior.
 */
using Infragistics.Portable.DataSources;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class SeriesComponentsForView
	{
		public SeriesComponentsForView()
		{	
		}
	}

	internal class SeriesComponentsFromView
	{
		public SeriesComponentsFromView()
		{	   	
		}
	}
}
