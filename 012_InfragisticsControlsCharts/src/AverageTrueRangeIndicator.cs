namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Sealed wrapper around an internal indicator; its only added setting is Period, the smoothing
	/// window.
	/// </summary>
	public  sealed  class AverageTrueRangeIndicator : Infragistics.Controls.Charts.StrategyBasedIndicator
	{
		/// <summary>
		/// Initializes a new instance of the <see cref="AverageTrueRangeIndicator"/> class.
		/// </summary>
		public AverageTrueRangeIndicator()
			: this(new Implementation.AverageTrueRangeIndicator())
		{
		}

		internal AverageTrueRangeIndicator(Implementation.AverageTrueRangeIndicator impl)
			: base(impl)
		{

		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal  new Implementation.AverageTrueRangeIndicator  Implementation
		{
			get
			{
				// The cast holds because the constructors only pass an
				// Implementation.AverageTrueRangeIndicator to the base.
				return (Implementation.AverageTrueRangeIndicator)this._implementation;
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
			// The name must match the property exactly, because the change notification is
			// filtered by a string comparison.
			if (propertyName == "Period")
			{
				this.OnPropertyChanged(propertyName);
			}
		}
	}
}
