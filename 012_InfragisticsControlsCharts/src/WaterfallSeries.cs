using System;
using System.Text;
using Infragistics.Calculations;
using Infragistics.Calculations.Engine;
using Infragistics.Collections;
using Infragistics.Controls.Charts.Util;

using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;
using ActualWaterfallSeries = Infragistics.Controls.Charts.Implementation.WaterfallSeries; 
using Infragistics.Core;
using Infragistics.Core.DataVisualization;
using Infragistics.Core.Graphics;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Sealed wrapper over the engine's waterfall series. The brushes cross through APIConverter in
	/// both directions, and the radii pass through unchanged.
	/// </summary>
	public sealed class WaterfallSeries : HorizontalAnchoredCategorySeries
	{
		/// <summary>
		/// Gets or sets the brush used to fill the negative result portions.
		/// </summary>
		public Brush NegativeBrush
		{
			// Converted on each read, so the returned Brush is the converter's result, not the
			// value last assigned.
			get { return APIConverter.Convert(this.Implementation.NegativeBrush); }
			// Converted to the engine brush type before storing.
			set { this.Implementation.NegativeBrush = APIConverter.Convert(value); }
		}

		/// <summary>
		/// Gets or sets the brush used to outline the negative portions.
		/// </summary>
		public Brush NegativeOutline
		{
			get { return APIConverter.Convert(this.Implementation.NegativeOutline); }
			set { this.Implementation.NegativeOutline = APIConverter.Convert(value); }
		}

		/// <summary>
		/// Gets or sets the radius of the corners in the X direction
		/// </summary>
		public double RadiusX
		{
			get { return this.Implementation.RadiusX; }
			set { this.Implementation.RadiusX = value; }
		}

		/// <summary>
		/// Gets or sets the radius of the corners in the Y direction
		/// </summary>
		public double RadiusY
		{
			get { return this.Implementation.RadiusY; }
			set { this.Implementation.RadiusY = value; }
		}

		/// <summary>
		/// Called when an implementation property has changed.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// The base handles inherited names first. These four are the only names this class
			// adds.
			if (propertyName == "NegativeBrush" ||
				propertyName == "NegativeOutline" ||
				propertyName == "RadiusX" ||
				propertyName == "RadiusY")
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}

		#region Constructor

		/// <summary>
		/// Initializes a new instance of the WaterfallSeries class.
		/// </summary>
		public WaterfallSeries()
			: this(new Infragistics.Controls.Charts.Implementation.WaterfallSeries())
		{
		}

		/// <summary>
		/// The base stores impl, and Implementation casts it back to the inner WaterfallSeries.
		/// </summary>
		internal WaterfallSeries(Infragistics.Controls.Charts.Implementation.WaterfallSeries impl)
			: base(impl)
		{
		}

		#endregion

		#region Properties
		
		internal Infragistics.Controls.Charts.Implementation.WaterfallSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.WaterfallSeries)_implementation;
			}
		}
	
		#endregion
	}
}
