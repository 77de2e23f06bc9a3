using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Charts.Util;
using Infragistics.Controls.Charts;
using Infragistics.Controls.Charts.Implementation;
using PieSliceDataContext_Class = Infragistics.Controls.Charts.Implementation.PieSliceDataContext;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides a data context for business objects used as slice data in a pie chart.
	/// </summary>
	public class PieSliceDataContext : Infragistics.XamarinForms.Controls.DataContext
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public PieSliceDataContext() : this(new PieSliceDataContext_Class())
		{
		}

		/// <summary>
		/// The base receives impl, and Implementation below casts it back. impl must therefore be a
		/// PieSliceDataContext_Class, as both constructors here supply.
		/// </summary>
		internal PieSliceDataContext(PieSliceDataContext_Class impl) : base(impl)
		{
		}

		/// <summary>
		/// Hides the base member to return the typed implementation. The cast throws
		/// InvalidCastException if the stored object is of another type.
		/// </summary>
		internal new PieSliceDataContext_Class Implementation
		{
			get
			{
				return (PieSliceDataContext_Class)this._implementation;
			}
		}

		/// <summary>
		/// Gets or sets whether the slice has been grouped into a "others" slice.
		/// </summary>
		public bool IsOthersSlice
		{
			get
			{
				return Implementation.IsOthersSlice;
			}
			set
			{
				Implementation.IsOthersSlice = value;
			}
		}
		/// <summary>
		/// Gets or sets the percent value of the slice.
		/// </summary>
		public double PercentValue
		{
			get
			{
				return Implementation.PercentValue;
			}
			set
			{
				// No range check is made here; the value is forwarded as given.
				Implementation.PercentValue = value;
			}
		}
	}
}
