/*
 * Exposes a brush scale whose selection mode is a bindable property and whose brushes are computed
 * by the wrapped implementation object through GetBrush.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Infragistics.Core;
using Infragistics.Portable.Themes;
using Infragistics.Portable.Presentation;
using Infragistics.Portable.Presentation.ControlTemplates;
using Infragistics.Portable.Utilities;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents a CustomPaletteBrushScale display for a <see cref="BrushSelector" />.
	/// </summary>
	public  class CustomPaletteBrushScale : BrushScale
	{
		/// <summary>
		/// Defaults to BrushSelectionMode.Select with two-way binding. The validation callback
		/// accepts every value and only records, through MarkHasValue, that the property was set.
		/// </summary>
		public static readonly  BindableProperty BrushSelectionModeProperty = BindableProperty.Create("BrushSelectionMode", typeof(BrushSelectionMode), typeof(CustomPaletteBrushScale), BrushSelectionMode.Select, BindingMode.TwoWay, (o,v) => { ((CustomPaletteBrushScale)o).MarkHasValue("BrushSelectionMode"); return true; }   );
		static  CustomPaletteBrushScale( )
		{	
DataChartXfRendererExternalObjectRegistration.Init();
		}

		
		
		/// <summary>
		/// <para>Gets or sets the brush selection mode.</para>
		/// </summary>
		public  BrushSelectionMode BrushSelectionMode
		{
			get
			{
				return (BrushSelectionMode)GetValue(BrushSelectionModeProperty);
			}
			set
			{
				SetValue(BrushSelectionModeProperty, value);
			}
		}


		
		/// <summary>
		/// <para>Get the Implementation object and cast to ICustomPaletteBrushScaleImplementation</para>
		/// </summary>
		internal  ICustomPaletteBrushScaleImplementation Implementation
		{
			get
			{
				return (ICustomPaletteBrushScaleImplementation)base.Implementation;
			}
		}
		
		public  Brush GetBrush(int index, int total)
		{
			// With no implementation attached, no brush is computed and null is returned, whatever
			// index and total are passed.
			if (this.Implementation != null)
			return this.Implementation.GetBrush( index, total );
			return null;
		}
		internal override  void InitializeImplementation(IBrushScaleImplementation newImpl)
		{
				// The cast throws InvalidCastException when newImpl is a non-null implementation
				// of another kind; null passes through it.
				base.InitializeImplementation((ICustomPaletteBrushScaleImplementation)newImpl);
		}
	}
}
