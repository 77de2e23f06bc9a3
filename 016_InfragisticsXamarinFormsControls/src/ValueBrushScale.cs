using System;
using Xamarin.Forms;


namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a scale brushes based on the given values.
	/// </summary>
	public partial class ValueBrushScale : BrushScale
	{
		/// <summary>
		/// Runs the renderer registration before this scale is first used.
		/// </summary>
		static ValueBrushScale( )
		{DataChartXfRendererExternalObjectRegistration.Init();
		}

		/// <summary>
		/// The cast assumes the base class only ever holds an IValueBrushScaleImplementation for
		/// this scale.
		/// </summary>
		internal IValueBrushScaleImplementation	Implementation
		{
				get
				{
					return (IValueBrushScaleImplementation)base.Implementation;
				}
		}
		/// <summary>
		/// Identifies the IsLogarithmic dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="ValueBrushScale.IsLogarithmic" /> property.</value>
		public static readonly BindableProperty IsLogarithmicProperty = BindableProperty.Create(
			"IsLogarithmic",
			typeof(bool),
			typeof(ValueBrushScale),
			(bool)false,
			BindingMode.OneWay,
			(o, v) =>
			{
				((ValueBrushScale)o).MarkHasValue("IsLogarithmic");
				
				// Defaults to false; the callback marks the value as set and accepts any bool.
				return true;
			});


		/// <summary>
		/// If true, treats the values as being in logarithmic space based on the <see cref="LogarithmBase"/>.
		/// </summary>
		public bool IsLogarithmic
		{
				get
				{
					return (bool)GetValue(IsLogarithmicProperty);
				}
				set
				{
					SetValue(IsLogarithmicProperty, (bool)value);
				}
		}
		/// <summary>
		/// Identifies the LogarithmBase dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="ValueBrushScale.LogarithmBase" /> property.</value>
		public static readonly BindableProperty LogarithmBaseProperty = BindableProperty.Create(
			"LogarithmBase",
			typeof(int),
			typeof(ValueBrushScale),
			(int)10,
			BindingMode.OneWay,
			(o, v) =>
			{
				((ValueBrushScale)o).MarkHasValue("LogarithmBase");
				
				// Defaults to 10 and accepts any int, including 0, 1 or negatives; only the
				// implementation sees the value.
				return true;
			});


		/// <summary>
		/// Gets or sets a value to indicate the value to use for the base of the logarithmic space to which values will be converted.
		/// </summary>
		public int LogarithmBase
		{
				get
				{
					return (int)GetValue(LogarithmBaseProperty);
				}
				set
				{
					SetValue(LogarithmBaseProperty, (int)value);
				}
		}
		/// <summary>
		/// Identifies the MaximumValue dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="ValueBrushScale.MaximumValue" /> property.</value>
		public static readonly BindableProperty MaximumValueProperty = BindableProperty.Create(
			"MaximumValue",
			typeof(double),
			typeof(ValueBrushScale),
			(double)Double.NaN,
			BindingMode.OneWay,
			(o, v) =>
			{
				((ValueBrushScale)o).MarkHasValue("MaximumValue");
				
				// NaN is the default and means unset, so the implementation computes the maximum
				// from the values available. Assigning NaN later returns it to that mode, and NaN
				// must be tested with double.IsNaN, not ==.
				return true;
			});


		/// <summary>
		/// Gets or sets a value which indicates the value to use for the maximum end result color. 
		/// If this value is not set the implementation will attempt to calculate this value when mapping the scale based on the values (if any) that are available.
		/// </summary>
		public double MaximumValue
		{
				get
				{
					return (double)GetValue(MaximumValueProperty);
				}
				set
				{
					SetValue(MaximumValueProperty, (double)value);
				}
		}
		/// <summary>
		/// Identifies the MinimumValue dependency property.
		/// </summary>
		/// <value>The identifier for the <see cref="ValueBrushScale.MinimumValue" /> property.</value>
		public static readonly BindableProperty MinimumValueProperty = BindableProperty.Create(
			"MinimumValue",
			typeof(double),
			typeof(ValueBrushScale),
			(double)Double.NaN,
			BindingMode.OneWay,
			(o, v) =>
			{
				((ValueBrushScale)o).MarkHasValue("MinimumValue");
				
				// NaN is the default and means unset, so the implementation computes the minimum
				// from the values available. The callback does not check that it is below
				// MaximumValue.
				return true;
			});


		/// <summary>
		/// Gets or sets a value which indicates the value to use for the minimum end result color. 
		/// If this value is not set the implementation will attempt to calculate this value when mapping the scale based on the values (if any) that are available.
		/// </summary>
		public double MinimumValue
		{
				get
				{
					return (double)GetValue(MinimumValueProperty);
				}
				set
				{
					SetValue(MinimumValueProperty, (double)value);
				}
		}

		/// <summary>
		/// Returns the color associated with the given index in the collection.
		/// </summary>
		public Infragistics.XamarinForms.Brush GetBrushByIndex(int index, Infragistics.Core.FastData.IFastItemColumn<double> FillColumn)
		{
			// Without an implementation, this returns null rather than throwing.
			if (Implementation != null)
			{
				return Implementation.GetBrushByIndex(index,FillColumn);
			}
			return default(Infragistics.XamarinForms.Brush);
		}
		/// <summary>
		/// Returns the color that represents a given value.
		/// </summary>
		public Infragistics.XamarinForms.Brush GetBrushByValue(double value, Infragistics.Core.FastData.IFastItemColumn<double> FillColumn)
		{
			// Without an implementation, this returns null rather than throwing.
			if (Implementation != null)
			{
				return Implementation.GetBrushByValue(value,FillColumn);
			}
			return default(Infragistics.XamarinForms.Brush);
		}


		/// <summary>
		/// The cast throws InvalidCastException if newImpl is not an
		/// IValueBrushScaleImplementation; a null newImpl passes through.
		/// </summary>
		internal override void InitializeImplementation(IBrushScaleImplementation newImpl)
		{;

			base.InitializeImplementation((IValueBrushScaleImplementation)newImpl);
		}

	}
}
