namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public wrapper around an internal indicator; Period is the only setting it adds to
	/// StrategyBasedIndicator.
	/// </summary>
	public  class AverageDirectionalIndexIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AverageDirectionalIndexIndicator"/> class.
		/// </summary>
		public AverageDirectionalIndexIndicator()
			: this(new Implementation.AverageDirectionalIndexIndicator())
		{
		}

		internal AverageDirectionalIndexIndicator(Implementation.AverageDirectionalIndexIndicator impl)
			: base(impl)
		{

		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal  new Implementation.AverageDirectionalIndexIndicator  Implementation
		{
			get
			{
				// The cast holds because the constructors only pass an
				// Implementation.AverageDirectionalIndexIndicator to the base.
				return (Implementation.AverageDirectionalIndexIndicator)this._implementation;
			}
		}

		/// <summary>
		/// Gets or sets the number of results used to smooth the averages. 
		/// </summary>
		public  int Period
		{
			get
			{
				return this.Implementation.Period;
			}
			set
			{
				this.Implementation.Period = value;
			}
		}

		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only Period is re-raised here; other property names are left to the base call above.
			if (propertyName == "Period")
			{
				this.OnPropertyChanged(propertyName);
			}
		}
	}
}
