namespace Infragistics.Controls.Charts
{
	/// <summary>
	/// Base for the category styling event arguments; each instance is tied one-to-one to an
	/// implementation object that points back to it.
	/// </summary>
	[Infragistics.Portable.Runtime.JSDontObfuscate]
	public  abstract class AssigningCategoryStyleEventArgsBase : System.EventArgs
		, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		/// <summary>
		/// Readonly, so a wrapper stays bound to one implementation for its whole life; subclasses
		/// cast this field to their own implementation type.
		/// </summary>
		internal readonly Implementation.AssigningCategoryStyleEventArgsBase _implementation;

		private Infragistics.Controls.Charts.GetCategoryItemsHandlerDelegateAdapter _getItemsAdapter;

		internal AssigningCategoryStyleEventArgsBase(Implementation.AssigningCategoryStyleEventArgsBase impl)
		{
			this._implementation = impl;
			// The back-reference lets the implementation side hand out this same wrapper instead
			// of creating a new one; it must be set in the constructor before the object is used.
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Initializes static members of the <see cref="AssigningCategoryStyleEventArgsBase"/> class.
		/// </summary>
		static AssigningCategoryStyleEventArgsBase()
		{
			// Runs once before the first use of this type, so that external object registration is
			// done before any wrapper is created or looked up.
			Infragistics.Controls.Charts.DataChartExternalObjectRegistration.Init();
		}

		/// <summary>
		/// Gets the implementation of this API object
		/// </summary>
		internal Implementation.AssigningCategoryStyleEventArgsBase  Implementation
		{
			get
			{
				return this._implementation;
			}
		}

		#region IWidgetExternalObject Members
		/// <summary>
		/// Explicit interface member, so the implementation object is reachable only through
		/// IWidgetExternalObject and not through the public API.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion
		/// <summary>
		/// Gets the end date for the date range being rendered.
		/// </summary>
		public  System.DateTime EndDate
		{
			get
			{
				return this.Implementation.EndDate;
			}
		}
		/// <summary>
		/// Gets the index of the last item rendered on this series.
		/// </summary>
		public  int EndIndex
		{
			get
			{
				return this.Implementation.EndIndex;
			}
		}
		/// <summary>
		/// Gets or sets the fill color.
		/// </summary>
		public  Infragistics.Core.Graphics.Brush  Fill
		{
			get
			{
				// Brushes are converted at every get and set, so the value read back may be a
				// different instance from the one assigned.
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Fill);
			}
			set
			{
				this.Implementation.Fill = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// Gets or sets a handler for <see cref="GetCategoryItemsHandler" />, used to lazy-load the actual items of this visual.
		/// </summary>
		public  Infragistics.Controls.Charts.GetCategoryItemsHandler  GetItems
		{
			get
			{
				// The adapter is cached in _getItemsAdapter through ref, so repeated reads can
				// reuse it instead of wrapping the delegate again.
				return Infragistics.Controls.Charts.GetCategoryItemsHandlerDelegateAdapter.Get(ref this._getItemsAdapter, this.Implementation.GetItems);
			}
		}
		/// <summary>
		/// Gets whether or not this visual being rendered is for a specific date range.
		/// </summary>
		public  bool HasDateRange
		{
			get
			{
				// StartDate and EndDate are meaningful only when this is true.
				return this.Implementation.HasDateRange;
			}
		}
		/// <summary>
		/// Gets or sets whether this item is used for highlighting and shouldn't be user visible.
		/// </summary>
		public  bool HighlightingHandled
		{
			get
			{
				return this.Implementation.HighlightingHandled;
			}
			set
			{
				this.Implementation.HighlightingHandled = value;
			}
		}
		/// <summary>
		/// Gets or sets information about the current highlighting state. This may be null.
		/// </summary>
		public  Infragistics.Controls.Charts.HighlightingInfo  HighlightingInfo
		{
			get
			{
				// The implementation value is mapped to its external wrapper; the documentation
				// allows null here, so callers must check before use.
				return (Infragistics.Controls.Charts.HighlightingInfo)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.HighlightingInfo);
			}
			set
			{
				// The reverse mapping hands the implementation its own object, not the public
				// wrapper.
				this.Implementation.HighlightingInfo = (Infragistics.Controls.Charts.Implementation.HighlightingInfo)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
			}
		}

		/// <summary>
		/// Gets whether this item for a negative value.
		/// </summary>
		public  bool IsNegativeShape
		{
			get
			{
				return this.Implementation.IsNegativeShape;
			}
		}
		/// <summary>
		/// Gets the maximum percent of all series highlighting.
		/// </summary>
		/// <remarks>
		/// The percentage relates to any highlighting in progress and is set after the highlighting info is created.
		/// The max of all series highlighting will be the highest highlighting percentage of all series rendered in
		/// the current highlighting pass.
		/// </remarks>
		public  double MaxAllSeriesHighlightingProgress
		{
			get
			{
				return this.Implementation.MaxAllSeriesHighlightingProgress;
			}
		}
		/// <summary>
		/// Gets or sets the opacity value of this object
		/// </summary>
		public  double Opacity
		{
			get
			{
				return this.Implementation.Opacity;
			}
			set
			{
				this.Implementation.Opacity = value;
			}
		}
		/// <summary>
		/// Gets the start date for the date range being rendered.
		/// </summary>
		public  System.DateTime StartDate
		{
			get
			{
				return this.Implementation.StartDate;
			}
		}
		/// <summary>
		/// Gets the index of the first item rendered on this series.
		/// </summary>
		public  int StartIndex
		{
			get
			{
				return this.Implementation.StartIndex;
			}
		}
		/// <summary>
		/// Gets or sets the stroke color.
		/// </summary>
		public  Infragistics.Core.Graphics.Brush  Stroke
		{
			get
			{
				return Infragistics.Core.APIConverter.Convert(this.Implementation.Stroke);
			}
			set
			{
				this.Implementation.Stroke = Infragistics.Core.APIConverter.Convert(value);
			}
		}
		/// <summary>
		/// Gets the sum of all series highlighting progress.
		/// </summary>
		/// <remarks>
		/// The percentage relates to any highlighting in progress and is set after the highlighting info is created.
		/// The sum of all series highlighting will be the sum of percentages of all series rendered in the current
		/// highlighting pass.
		/// </remarks>
		public  double SumAllSeriesHighlightingProgress
		{
			get
			{
				return this.Implementation.SumAllSeriesHighlightingProgress;
			}
		}
	}
}
