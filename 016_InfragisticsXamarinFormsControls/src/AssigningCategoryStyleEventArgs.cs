/*
 * Wraps an implementation-side category style arguments object and forwards each property straight
 * to it, so a handler's changes land on the wrapped object rather than on fields of this class. No
 * value is stored here: the parameterless constructor creates the wrapped object, the base class
 * keeps it, and the Implementation property casts it back before every read or write.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents arguments that get passed to event handlers for the <see cref="CategorySeries.AssigningCategoryStyle"/> event.
	/// </summary>
	[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Never)]
    [JSDontObfuscate]
	public class AssigningCategoryStyleEventArgs
		: AssigningCategoryStyleEventArgsBase
	{
		public AssigningCategoryStyleEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs())
		{
		}

		internal AssigningCategoryStyleEventArgs(Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs impl)
            : base(impl)
		{
		}

		internal Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs Implementation
        {
            get
            {
                // The explicit cast throws InvalidCastException if the stored object is of another
                // type.
                return (Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgs)this._implementation;
            }
        }
		public double RadiusX
		{
			get
			{
				return this.Implementation.RadiusX;
			}
			set
			{
				this.Implementation.RadiusX = value;
			}
		}

		public double RadiusY
		{
			get
			{
				return this.Implementation.RadiusY;
			}
			set
			{
				this.Implementation.RadiusY = value;
			}
		}

		/// <summary>
		/// This is internal, so the dash pattern can be reached only from within this assembly.
		/// </summary>
		internal Infragistics.Portable.Graphics.Media.DoubleCollection StrokeDashArray
		{
			get
			{
				return this.Implementation.StrokeDashArray;
			}
			set
			{
				this.Implementation.StrokeDashArray = value;
			}
		}

		public Infragistics.Core.Graphics.PenLineCap StrokeDashCap
		{
			get
			{
				// Casting between the two PenLineCap enums keeps the underlying number, so members
				// map by numeric value, not by name.
				return (Infragistics.Core.Graphics.PenLineCap)this.Implementation.StrokeDashCap;
			}
			set
			{
				this.Implementation.StrokeDashCap = (Infragistics.Portable.Graphics.Media.PenLineCap)value;
			}
		}

		public double StrokeThickness
		{
			get
			{
				return this.Implementation.StrokeThickness;
			}
			set
			{
				this.Implementation.StrokeThickness = value;
			}
		}
	}
}
