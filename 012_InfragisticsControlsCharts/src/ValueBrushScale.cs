using System;
using System.Linq;
using System.Text;
using Infragistics.Collections;
using Infragistics.Controls.Charts;
using Infragistics.Optimizations;
using Infragistics.Portable.Runtime;
using Infragistics.Core;
using Infragistics.Core.Graphics;
using Infragistics.Core.FastData;

namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Public wrapper over the engine's ValueBrushScale. Its settings forward straight to the inner
	/// scale, and brushes come back converted to the public Brush type.
	/// </summary>
	public class ValueBrushScale : BrushScale
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the ValueBrushScale class.
		/// </summary>
		public ValueBrushScale()
			: this(new Infragistics.Controls.Charts.Implementation.ValueBrushScale())
		{
		}

		/// <summary>
		/// The base stores impl, and Implementation casts it back, so the stored object must be an
		/// inner ValueBrushScale.
		/// </summary>
		internal ValueBrushScale(Infragistics.Controls.Charts.Implementation.ValueBrushScale impl)
			: base(impl)
		{
		}

		#endregion 

		#region Properties

		internal Infragistics.Controls.Charts.Implementation.ValueBrushScale Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ValueBrushScale)_implementation;
			}
		}
		/// <summary>
		/// Specifies whether to apply the brush of logarithmically scaled values.
		/// </summary>
		public bool IsLogarithmic

		{
			get
			{ 
				return this.Implementation.IsLogarithmic; 
			}
			set
			{
				this.Implementation.IsLogarithmic = value; 
			}
		}
		/// <summary>
		/// Specifies the base value used if the brush is applied for logarithmically scaled values.
		/// </summary>
		public int LogarithmBase

		{
			get
			{ 
				return this.Implementation.LogarithmBase; 
			}
			set
			{
				// Stored as given. This wrapper applies no range check.
				this.Implementation.LogarithmBase = value; 
			}
		}
		/// <summary>
		/// Specifies the upper bounds in the value range.
		/// </summary>
		public double MaximumValue

		{
			get
			{ 
				return this.Implementation.MaximumValue; 
			}
			set
			{
				this.Implementation.MaximumValue = value; 
			}
		}
		/// <summary>
		/// Specifies the lower bounds in the value range.
		/// </summary>
		public double MinimumValue

		{
			get
			{ 
				return this.Implementation.MinimumValue; 
			}
			set
			{
				this.Implementation.MinimumValue = value; 
			}
		}

		#endregion 

		#region Methods

		/// <summary>
		/// Obtains a brush for a specified index.
		/// </summary>
		/// <param name="index">The index in the data.</param>
		/// <param name="FillColumn">The data column that represents fill values.</param>
		/// <returns>A Brush.</returns>
		public Brush GetBrushByIndex(int index, IFastItemColumn<double> FillColumn)
		{
			// The engine computes the brush from the index and FillColumn. Only the result is
			// converted to the public Brush type.
			var result = APIConverter.Convert(this.Implementation.GetBrushByIndex(index, FillColumn));
			return result;
		}

		/// <summary>
		/// Obtains a brush for a specified value.
		/// </summary>
		/// <param name="value">The value from the data.</param>
		/// <param name="FillColumn">The data column that represents fill values.</param>
		/// <returns>A Brush.</returns>
		public Brush GetBrushByValue(double value, IFastItemColumn<double> FillColumn)
		{
			// Same as above but looked up by value. The conversion happens only on the returned
			// brush.
			var result = APIConverter.Convert(this.Implementation.GetBrushByValue(value, FillColumn));
			return result;
		}

		/// <summary>
		/// Called when [implementation_ property changed].
		/// </summary>
		/// <param name="propertyName">Name of the property.</param>
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// The base runs first for inherited names, then the four range and scale settings are
			// re-raised under their own names.
			if (propertyName == "IsLogarithmic" || propertyName == "LogarithmBase" || propertyName == "MaximumValue" || propertyName == "MinimumValue" )
			{
				this.OnPropertyChanged(propertyName);
				return;
			}
		}
		#endregion 


	}
}
