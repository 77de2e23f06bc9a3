/*
 * Exposes a column fragment whose RadiusX and RadiusY are kept on an implementation
 * ColumnFragment. Both constructors are internal, so only code in this assembly can create one.
 * Changes the implementation reports for either radius are re-raised here.
 */
namespace Infragistics.Controls.Charts
{
	using System.ComponentModel;

	[System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
	public class ColumnFragment : FragmentBase
	{
		/// <summary>
		/// This constructor creates a fresh implementation and hands it to the other constructor.
		/// </summary>
		internal  ColumnFragment ( ) : 
				this(new Infragistics.Controls.Charts.Implementation.ColumnFragment())
		{
			
		}

		internal  ColumnFragment ( Infragistics.Controls.Charts.Implementation.ColumnFragment impl ) : 
				base(impl)
		{
			
		}

		internal new Infragistics.Controls.Charts.Implementation.ColumnFragment Implementation
		{
			get
			{
				return (Infragistics.Controls.Charts.Implementation.ColumnFragment)this._implementation;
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
				// The value is passed unchecked; this code sets no range.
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

			// The base call handles inherited names first; only the two radius names are re-raised
			// here.
			if (propertyName == "RadiusX" || propertyName == "RadiusY")
			{
				this.OnPropertyChanged(propertyName);
			}
		}

	}
}
