/*
 * Exposes a sealed column series whose consolidated-column position and corner radii are held on
 * an implementation ColumnSeries. The public enum is cast across to the implementation enum by
 * numeric value. Changes reported for these three properties are re-raised on this series.
 */
namespace Infragistics.Controls.Charts
{
	
	
	public sealed class ColumnSeries : HorizontalAnchoredCategorySeries
	{	
		public  ColumnSeries ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.ColumnSeries())
		{
			
		}

		internal  ColumnSeries (Infragistics.Controls.Charts.Implementation.ColumnSeries impl) : 
				base(impl)
		{
			
		}

		public ConsolidatedItemsPosition ConsolidatedColumnVerticalPosition
		{
			get
			{
				// The enum cast is unchecked, so the public and implementation
				// ConsolidatedItemsPosition must keep matching numbers for each member.
				ConsolidatedItemsPosition __ret = (Infragistics.Controls.Charts.ConsolidatedItemsPosition)this.Implementation.ConsolidatedColumnVerticalPosition;
				return __ret;
			}
			set
			{
				this.Implementation.ConsolidatedColumnVerticalPosition = (Infragistics.Controls.Charts.Implementation.ConsolidatedItemsPosition)value;
			}
		}

		internal new Infragistics.Controls.Charts.Implementation.ColumnSeries Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ColumnSeries)this._implementation;
			}
		}

		public double RadiusX
		{
			get
			{
				double __ret = this.Implementation.RadiusX;
				return __ret;
			}
			set
			{
				// The radius goes through unchanged; this code does no validation.
				this.Implementation.RadiusX = value;
			}
		}

		public double RadiusY
		{
			get
			{
				double __ret = this.Implementation.RadiusY;
				return __ret;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}

		internal override void OnImplementation_PropertyChanged ( string propertyName )
		{
			base.OnImplementation_PropertyChanged(propertyName);

			// Each property added here needs its name in this list to notify listeners.
			if (propertyName == "ConsolidatedColumnVerticalPosition" || propertyName == "RadiusX" || propertyName == "RadiusY")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
