/*
 * Wraps an implementation-side event arguments object so that event handlers see a public type;
 * the object is handed to the base class, and Implementation reads it back with its concrete type.
 */
using Infragistics.Controls.Charts;
using Infragistics.Portable.Graphics;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Represents arguments that get passed to event handlers for the <see cref="CategoryMarkerSeries.AssigningCategoryMarkerStyle"/> event.
	/// </summary>
	[JSDontObfuscate]
	public class AssigningCategoryMarkerStyleEventArgs
		: AssigningCategoryStyleEventArgsBase
	{
		/// <summary>
		/// The parameterless constructor creates a fresh implementation object and chains to the
		/// internal constructor, so every instance has a wrapped object.
		/// </summary>
		public AssigningCategoryMarkerStyleEventArgs()
			: this(new Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs())
		{
		}

		internal AssigningCategoryMarkerStyleEventArgs(Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs impl)
            : base(impl)
		{
		}

		internal Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs Implementation
        {
            get
            {
                return (Infragistics.Controls.Charts.Implementation.AssigningCategoryMarkerStyleEventArgs)this._implementation;
            }
        }
	}
}
