using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Charts
{
	public partial class TimeXAxis : TimeAxisBase
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the TimeXAxis class.
		/// </summary>
		public TimeXAxis()
			: this(new Infragistics.Controls.Charts.Implementation.TimeXAxis())
		{
		}

		/// <summary>
		/// The base stores impl in _implementation, and Implementation casts it back. The stored
		/// object must therefore be an inner TimeXAxis.
		/// </summary>
		internal TimeXAxis(Infragistics.Controls.Charts.Implementation.TimeXAxis impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.TimeXAxis Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.TimeXAxis)_implementation;
			}
		}
		#endregion 

		#region Methods

	/// <summary>
	/// Called when [implementation_ property changed].
	/// </summary>
	/// <param name="propertyName">Name of the property.</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			// This axis adds no properties to re-raise, so inherited names are handled by the base
			// only.
			base.OnImplementation_PropertyChanged(propertyName);
		}
		#endregion 
	}
}
