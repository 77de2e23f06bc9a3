using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Dynamic;
using Infragistics.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RadialLineSeries object.
	/// </summary>
	public sealed class RadialLineSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// Initializes a new instance of the RadialLineSeries class.
		/// </summary>
		public RadialLineSeries()
			: this(new Implementation.RadialLineSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RadialLineSeries(Implementation.RadialLineSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RadialLineSeries Implementation
		{
			get
			{
				// Holds only because the constructors always pass an
				// Implementation.RadialLineSeries.
				return (Implementation.RadialLineSeries)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets how an unknown value in the series’ items is to be plotted.
		/// </summary>
		public Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting 
		{ 
			get
			{
				return (Infragistics.Controls.UnknownValuePlotting)this.Implementation.UnknownValuePlotting;
			}
			set
			{
				this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only this property is raised here; base properties are forwarded by the base call.
			if (propertyName == "UnknownValuePlotting")
				OnPropertyChanged(propertyName);
		}
	}
}
