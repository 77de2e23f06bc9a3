namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public wrapper around an internal area series; every property reads and writes the
	/// implementation object, so the wrapper holds no state of its own.
	/// </summary>
	public  sealed  class AreaSeries : Infragistics.Controls.Charts.HorizontalAnchoredCategorySeries
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AreaSeries"/> class.
		/// </summary>
		public AreaSeries()
			:  this(new Implementation.AreaSeries())
		{
		}

		internal AreaSeries(Implementation.AreaSeries impl)
			: base(impl)
		{

		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal  new Implementation.AreaSeries  Implementation
		{
			get
			{
				// The cast holds because both constructors only pass an Implementation.AreaSeries
				// to the base.
				return (Implementation.AreaSeries)this._implementation;
			}
		}

		/// <summary>
		/// Gets or sets the area series unknown value plotting.
		/// </summary>
		public  Infragistics.Controls.UnknownValuePlotting UnknownValuePlotting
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



		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only this type's own property is re-raised here; names the base handles are left to
			// the base call above.
			if (propertyName == "UnknownValuePlotting")
			{
				this.OnPropertyChanged(propertyName);
			}
		}
	}
}
