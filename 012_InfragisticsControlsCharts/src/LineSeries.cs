using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Graphics;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	public sealed class LineSeries : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
	{
		#region Constructor
		/// <summary>
		/// Each new series gets its own new engine series.
		/// </summary>
		public LineSeries ()
			: this(new Infragistics.Controls.Charts.Implementation.LineSeries())
		{
		}

		internal LineSeries (Infragistics.Controls.Charts.Implementation.LineSeries impl)
			: base(impl)
		{
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.LineSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.LineSeries)this._implementation;
			}
		}
		#endregion //Implementation

		#region UnknownValuePlotting

		/// <summary>
		/// Gets or sets how unknown values within the data source will be plotted. If set to 'LeaveGaps', unknown values will not be plotted. If set to 'PlotAsZero', unknown values will be plotted as zero.
		/// </summary>
		public Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting
		{
			get
			{
				return (Infragistics.Controls.UnknownValuePlotting)this.Implementation.UnknownValuePlotting;
			}
			set
			{
				// Passed straight to the engine; the enum needs no conversion between the two
				// layers.
				this.Implementation.UnknownValuePlotting = (Infragistics.Controls.Charts.Implementation.UnknownValuePlotting)value;
			}
		}
		#endregion //UnknownValuePlotting
		

		#endregion // Properties
		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// Only UnknownValuePlotting is added here; axis and other names come from the base
			// classes.
			if (propertyName == "UnknownValuePlotting")
			{
				this.OnPropertyChanged (propertyName);
			}
		}
	}
}
