/*
 * Exposes a category Y axis through the same forwarding pattern as the X axis: settable Interval
 * and MinorInterval, read-only ActualInterval and ActualMinorInterval, and two scroll requests,
 * all handled by an implementation CategoryYAxis. Changes reported by the implementation for any
 * of the four interval names are re-raised on this axis.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public class CategoryYAxis : CategoryAxisBase
	{	
		public  CategoryYAxis ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.CategoryYAxis())
		{
			
		}

		internal  CategoryYAxis (Infragistics.Controls.Charts.Implementation.CategoryYAxis impl) : 
				base(impl)
		{
			
		}

		/// <summary>
		/// This value is read-only here. It reflects whatever the implementation last computed and
		/// changes only through it.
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

		internal new Infragistics.Controls.Charts.Implementation.CategoryYAxis Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.CategoryYAxis)this._implementation;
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

			// All four names are listed, so changes to computed values reach listeners as well as
			// changes to set ones.
			if (propertyName == "ActualInterval" || propertyName == "ActualMinorInterval" || propertyName == "Interval" || propertyName == "MinorInterval")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

		/// <summary>
		/// The item is handed on without conversion.
		/// </summary>
		public void ScrollIntoView ( object item )
		{
			this.Implementation.ScrollIntoView(item);
		}

		/// <summary>
		/// The minimum and maximum are passed as given; nothing here checks that minimum is below
		/// maximum.
		/// </summary>
		public void ScrollRangeIntoView ( double minimum, double maximum )
		{
			this.Implementation.ScrollRangeIntoView(minimum, maximum);
		}

	}
}
