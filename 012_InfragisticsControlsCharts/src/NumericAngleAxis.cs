using Infragistics.Controls.Charts.Implementation;



using Infragistics.Core;


namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// A specialized <see cref="IAngleAxis"/> that displays numeric values in angles.
	/// </summary>
	public class NumericAngleAxis : Infragistics.Controls.Charts.NumericAxisBase
	{
		#region Constructor

		/// <summary>
		/// Each axis made this way gets its own new engine axis.
		/// </summary>
		public NumericAngleAxis ()
			: this(new Infragistics.Controls.Charts.Implementation.NumericAngleAxis())
		{
		}

		internal NumericAngleAxis (Infragistics.Controls.Charts.Implementation.NumericAngleAxis impl)
			: base(impl)
		{		
		}
		#endregion //Constructor

		#region Properties


		#region Implementation

		internal new Infragistics.Controls.Charts.Implementation.NumericAngleAxis Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.NumericAngleAxis)this._implementation;
			}
		}
		#endregion //Implementation

		#region StartAngleOffset

		/// <summary>
		/// Returns or sets the angle offset of this axis from the starting point of the axis.
		/// </summary>
		public double StartAngleOffset
		{
			get
			{
				return this.Implementation.StartAngleOffset;
			}
			set
			{
				// Passed to the engine unchecked; any range or unit rule is the engine's.
				this.Implementation.StartAngleOffset = value;
			}
		}
		#endregion //StartAngleOffset
		
		#endregion // Properties

		#region Methods


		#region GetScaledAngle
		
		
		/// <summary>
		/// Gets the scaled angle for the specified value.
		/// </summary>
		/// <param name="unscaledValue">The value to get angle for</param>
		/// <returns>The angle for the specified value</returns>
		public double GetScaledAngle(double unscaledValue)
		{
			// Computed by the engine with the axis's current settings, so the result changes when
			// they change.
			return this.Implementation.GetScaledAngle(unscaledValue);
		}
		#endregion //GetScaledAngle
		


		#region GetUnscaledAngle
		
		
		/// <summary>
		/// Gets the unscaled value for the specified angle.
		/// </summary>
		/// <param name="scaledValue">The angle to get value for</param>
		/// <returns>The unscaled value for the specified angle</returns>
		public double GetUnscaledAngle(double scaledValue)
		{
			// Maps an angle back to an axis value with the same engine settings as GetScaledAngle.
			return this.Implementation.GetUnscaledAngle(scaledValue);
		}
		#endregion //GetUnscaledAngle
		

		#endregion //Methods

		internal override void OnImplementation_PropertyChanged(string propertyName)
		 {
			base.OnImplementation_PropertyChanged(propertyName);
			// StartAngleOffset is the only name added here; range and scale names come from
			// NumericAxisBase.
			if (propertyName == "StartAngleOffset")
			{
				this.OnPropertyChanged(propertyName);
			}
		}
	}
}
