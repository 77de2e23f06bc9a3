/*
 * Declares two internal classes, SeriesViewerComponentsForView and SeriesViewerComponentsFromView.
 * Each has only an empty parameterless constructor and holds no fields or state.
 */
using Infragistics.Computations;
using Infragistics.Core;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts.Resources.Product;
using Infragistics.Controls.Charts;
using Infragistics.Core.Controls.Charts;
using Infragistics.Core.Collections;
using Infragistics.Portable.Shapes;
using System.Windows;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class SeriesViewerComponentsForView
	{
		public SeriesViewerComponentsForView()
		{

		}
	}

	internal class SeriesViewerComponentsFromView
	{
		public SeriesViewerComponentsFromView()
		{

		}
	}
}
