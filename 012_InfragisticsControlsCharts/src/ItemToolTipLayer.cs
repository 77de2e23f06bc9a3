using Infragistics.Controls.Charts.Implementation;
using Infragistics.Portable.DataSources;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Layouts;
using Infragistics.Core;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// An annotation layer that renders tooltips for row based items based on an associated <see cref="TargetSeries"/>.
	/// </summary>
	public class ItemToolTipLayer : Infragistics.Controls.Charts.AnnotationLayer
	{
		#region Constructor

		/// <summary>
		/// Each layer made this way gets its own new engine layer.
		/// </summary>
		public ItemToolTipLayer ()
			: this(new Infragistics.Controls.Charts.Implementation.ItemToolTipLayer())
		{
		}

		internal ItemToolTipLayer (Infragistics.Controls.Charts.Implementation.ItemToolTipLayer impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties

		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.ItemToolTipLayer Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ItemToolTipLayer)this._implementation;
			}
		}
		#endregion //Implementation

		#region SkipUnknownValues

		/// <summary>
		/// Controls whether the labels will skip rows with unknown values.
		/// </summary>
		public bool SkipUnknownValues
		{
			get
			{
				// Read and written straight through to the engine; this wrapper keeps no copy.
				return this.Implementation.SkipUnknownValues;
			}
			set
			{
				this.Implementation.SkipUnknownValues = value;
			}
		}
		#endregion //SkipUnknownValues
		


		#region TargetSeries

		/// <summary>
		/// Gets or sets the <see cref="Series"/> to use for row items based on category and scatter.
		/// </summary>
		/// <remarks>
		/// If the series is a single-value series (rather than category or scatter series), the layer will simply annotate the first row in your data source.
		/// </remarks>
		[JsonAPITreatAsRef]
		public Infragistics.Controls.Charts.Series TargetSeries
		{
			get
			{
				// Maps the engine series back to its wrapper; a series without a wrapper of type
				// Series breaks the cast.
				return (Infragistics.Controls.Charts.Series)WidgetUtilities.ToExternalObject(this.Implementation.TargetSeries);
			}
			set
			{
				// The layer keeps the engine object of the target series, so the two share one
				// engine instance.
				this.Implementation.TargetSeries = (Infragistics.Controls.Charts.Implementation.Series)WidgetUtilities.FromExternalObject(value);
			}
		}
		#endregion //TargetSeries
		


		#region UseInterpolation

		/// <summary>
		/// Gets or sets whether the annotation layer will use inteprolation to position row labels that are located between categories in a category series.
		/// </summary>
		/// <remarks>
		/// If true, and the corresponding index on either x-axis or y-axis is not null, then it will be allowed to be a decimal number.
		/// If false, then the corresponding index will always use the nearest index.
		/// </remarks>
		/// <value>The default value is false.</value>
		public bool UseInterpolation
		{
			get
			{
				return this.Implementation.UseInterpolation;
			}
			set
			{
				this.Implementation.UseInterpolation = value;
			}
		}
		#endregion //UseInterpolation
		

		#endregion // Properties

		internal override void OnImplementation_PropertyChanged( string propertyName )
		{
			base.OnImplementation_PropertyChanged( propertyName );

			// Only these three names are raised from this class; the base handles the rest.
			if ( propertyName == "SkipUnknownValues" ||
				propertyName == "TargetSeries" ||
				propertyName == "UseInterpolation" )
			{
				this.OnPropertyChanged( propertyName );
			}
		}

	}
}
