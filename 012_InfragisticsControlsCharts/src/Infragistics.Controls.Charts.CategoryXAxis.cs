/*
 * Exposes a category X axis by forwarding its interval settings and scrolling requests to an
 * implementation CategoryXAxis. Interval and MinorInterval can be set. ActualInterval and
 * ActualMinorInterval are read-only and only report what the implementation computed.
 * OnImplementation_PropertyChanged re-raises changes to all four, so listeners also hear when the
 * computed values change.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class CategoryXAxis : CategoryAxisBase
	{	
		public  CategoryXAxis ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CategoryXAxis())
		{
			
		}

		internal  CategoryXAxis (Infragistics.Controls.Charts.Implementation.CategoryXAxis impl) : 
				base(impl)
		{
			
		}

		/// <summary>
		/// There is no setter, so this value changes only when the implementation updates it.
		/// </summary>
		public double ActualInterval
		{
			get
			{
				double __ret = this.Implementation.ActualInterval;
				return __ret;
			}
		}

		public double ActualMinorInterval
		{
			get
			{
				double __ret = this.Implementation.ActualMinorInterval;
				return __ret;
			}
		}

		internal new Infragistics.Controls.Charts.Implementation.CategoryXAxis Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategoryXAxis)this._implementation;
			}
		}

		public double Interval
		{
			get
			{
				double __ret = this.Implementation.Interval;
				return __ret;
			}
			set
			{
				this.Implementation.Interval = value;
			}
		}

		public double MinorInterval
		{
			get
			{
				double __ret = this.Implementation.MinorInterval;
				return __ret;
			}
			set
			{
				this.Implementation.MinorInterval = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// The Actual names are included, so recomputed values are announced even though
			// nothing on this class can set them.
			if (propertyName == "ActualInterval" || propertyName == "ActualMinorInterval" || propertyName == "Interval" || propertyName == "MinorInterval")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// The item is passed through unconverted. What happens for an item that is not among the
		/// axis data is decided by the implementation.
		/// </summary>
		public void ScrollIntoView ( object item )
		{
			this.Implementation.ScrollIntoView(item);
		}

		/// <summary>
		/// Both bounds go through unchanged, with no order check here.
		/// </summary>
		public void ScrollRangeIntoView ( double minimum, double maximum )
		{
			this.Implementation.ScrollRangeIntoView(minimum, maximum);
		}

	}
}
