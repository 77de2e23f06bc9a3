using Infragistics.Controls.Charts;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Represents a type of series in which points are described an independent (x) category and a range of values, defined by a high value minimum and a low value indicating its boundaries for each item in the series.
	/// </summary>
	public abstract class RangeCategorySeries : CategorySeries
	{
		/// <summary>
		/// Internal only; derived series supply the engine object so the cast below holds.
		/// </summary>
		internal RangeCategorySeries(Implementation.RangeCategorySeries impl)
			: base(impl)
		{
		}

		/// <summary>
		/// Retrieves or sets the property path to the property in the object that returns the maximum value of a range for the series.
		/// </summary>
		public string HighMemberPath 
		{ 
			get
			{
				return this.Implementation.HighMemberPath;
			}
			set
			{
				// The path is passed to the engine as given, with no check here; the engine reads
				// each range maximum through it.
				this.Implementation.HighMemberPath = value;
			}
		}

		internal Implementation.RangeCategorySeries Implementation
		{
			get
			{
				return (Implementation.RangeCategorySeries)this._implementation;
			}
		}

		/// <summary>
		/// Retrieves or sets the property path to the property in the object that returns the minimum value of a range for the series.
		/// </summary>
		public string LowMemberPath 
		{ 
			get
			{
				return this.Implementation.LowMemberPath;
			}
			set
			{
				// Paired with HighMemberPath; each item needs both paths to give a range.
				this.Implementation.LowMemberPath = value;
			}
		}

		/// <summary>
		/// Implementation_PropertyChanged
		/// </summary>
		/// <param name="propertyName">propertyName</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Both path names are raised so bindings see either boundary change.
			if (propertyName == "HighMemberPath" || propertyName == "LowMemberPath")
				OnPropertyChanged(propertyName);
		}
	}
}
