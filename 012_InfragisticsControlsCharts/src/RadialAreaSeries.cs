using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;
using System.Dynamic;
using Infragistics.Controls;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a RadialAreaSeries object.
	/// </summary>
	public sealed class RadialAreaSeries : AnchoredRadialSeries
	{
		/// <summary>
		/// Initializes a new instance of the RadialAreaSeries class.
		/// </summary>
		public RadialAreaSeries()
			: this(new Implementation.RadialAreaSeries())
		{
		}

		/// <summary>
		/// Binds this wrapper to its engine object; the public constructor passes a new one.
		/// </summary>
		internal RadialAreaSeries(Implementation.RadialAreaSeries impl)
			: base(impl)
		{
		}

		internal Implementation.RadialAreaSeries Implementation
		{
			get
			{
				// The cast relies on the constructors always passing an
				// Implementation.RadialAreaSeries; any other object would throw.
				return (Implementation.RadialAreaSeries)this._implementation;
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
			// Only this property is raised here; names the base handles are forwarded by the base
			// call, so raising them again would notify twice.
			if (propertyName == "UnknownValuePlotting")
				OnPropertyChanged(propertyName);
		}
	}
}
