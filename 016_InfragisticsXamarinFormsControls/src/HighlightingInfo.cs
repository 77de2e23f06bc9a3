using Infragistics.XamarinForms.Controls.Charts;
using System;

namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Used to specify a particular point to highlight and related configuration.
	/// </summary>
	[global::Infragistics.Portable.Runtime.JSDontObfuscate]
	public class HighlightingInfo : global::Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		/// <summary>Singleton for the internal object that backs this external object.</summary>
		internal readonly global::Infragistics.Controls.Charts.Implementation.HighlightingInfo _implementation;

		/// <summary>Initializes a new instance of the <see cref="HighlightingInfo" /> class.</summary>
		public HighlightingInfo () : this(new global::Infragistics.Controls.Charts.Implementation.HighlightingInfo())
		{
		}

		/// <summary>Initializes a new instance of the <see cref="HighlightingInfo" /> class.</summary>
		/// <param name="impl">Singleton for the internal object that backs this external object.</param>
		internal HighlightingInfo (global::Infragistics.Controls.Charts.Implementation.HighlightingInfo impl)
		{
			// Fixed for the object's lifetime because the field is readonly.
			this._implementation = impl;
			// Back-link so the internal highlight info maps to this same public object.
			impl.XfExternalObject = this;
		}

		static HighlightingInfo ()
		{
			// Registration must run before any instance exists.
			global::Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}

		/// <summary>
		/// The inclusive end index of the data item range to highlight.
		/// </summary>
		/// <value>The End Index.</value>
		public int EndIndex
		{
			get
			{
				// EndIndex is inclusive; with StartIndex 2 and EndIndex 4, three items are
				// covered.
				return this.Implementation.EndIndex;
			}
			set
			{
				this.Implementation.EndIndex = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		internal global::Infragistics.Controls.Charts.Implementation.HighlightingInfo Implementation
		{
			get { return _implementation; }
		}
		/// <summary>
		/// Whether to highlight using a circle
		/// </summary>
		/// <value>The Is Marker.</value>
		public bool IsMarker
		{
			get
			{
				return this.Implementation.IsMarker;
			}
			set
			{
				this.Implementation.IsMarker = value;
			}
		}
		/// <summary>Gets the implementation instance for the non-forms widget to associate with the forms control.</summary>
		/// <returns>The implementation instance.</returns>
		object global::Infragistics.Portable.Runtime.IXFWidgetExternalObject.XFInternalObject
		{
			get { return Implementation; }
		}
		/// <summary>
		/// Highlighting animation progress between 0 and 1.
		/// </summary>
		/// <value>The Progress.</value>
		public double Progress
		{
			get
			{
				// Intended range is 0 to 1; no clamping happens here.
				return this.Implementation.Progress;
			}
			set
			{
				this.Implementation.Progress = value;
			}
		}
		/// <summary>
		/// The series to highight.
		/// </summary>
		/// <value>The Series.</value>
		public global::Infragistics.XamarinForms.Controls.Charts.Series Series
		{
			get
			{
				// Read-only here; the internal series is mapped to its public wrapper, and the
				// cast assumes the wrapper is a Series.
				return (global::Infragistics.XamarinForms.Controls.Charts.Series)global::Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(this.Implementation.Series);
			}
		}
		/// <summary>
		/// The inclusive start index of the data item range to highlight.
		/// </summary>
		/// <value>The Start Index.</value>
		public int StartIndex
		{
			get
			{
				return this.Implementation.StartIndex;
			}
			set
			{
				this.Implementation.StartIndex = value;
			}
		}
		/// <summary>
		/// Specifies the highlighting type
		/// </summary>
		/// <value>The State.</value>
		public global::Infragistics.XamarinForms.Controls.Charts.HighlightingState State
		{
			get
			{
				return (global::Infragistics.XamarinForms.Controls.Charts.HighlightingState)this.Implementation.State;
			}
			set
			{
				this.Implementation.State = (global::Infragistics.Controls.Charts.Implementation.HighlightingState)value;
			}
		}
	}
}
