using Infragistics.Controls.Charts.Util;
using System;
using System.ComponentModel;
using Infragistics.Controls.Charts;
using Xamarin.Forms;
using Infragistics.Portable.Runtime;
using Infragistics.Collections;
using Infragistics.Collections;
namespace Infragistics.XamarinForms.Controls.Charts
{
	/// <summary>
	/// Provides data for the AssigningCategoryStyle events on the DataChart control.
	/// </summary>
	[Infragistics.Portable.Runtime.JSDontObfuscateAttribute]
	public abstract  class AssigningCategoryStyleEventArgsBase : EventArgs, Infragistics.Portable.Runtime.IXFWidgetExternalObject
	{
		#region Internal
		/// <summary>
		/// Every property reads or writes straight through to this inner object, and the wrapper
		/// holds no style state of its own. A value set here is exactly what the chart sees.
		/// </summary>
		internal readonly Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgsBase _implementation;
		
		internal AssigningCategoryStyleEventArgsBase(Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgsBase impl)
		{
			this._implementation = impl;
			// The back-reference lets code that holds only the inner object reach this same
			// wrapper again.
			this._implementation.XfExternalObject = this;
		}
		#endregion //Internal
		
		static AssigningCategoryStyleEventArgsBase()
		{
			// Runs once, before the type is first used, and registers the wrapper mappings for the
			// chart. Conversions between inner and wrapper objects rely on this having run.
			Infragistics.XamarinForms.Controls.Charts.DataChartXFExternalObjectRegistration.Init();
		}
		
		/// <summary>
		/// Gets the last value of the range that the style will be applied to.
		/// </summary>
		[Browsable(false)]
		public System.DateTime EndDate
		{
			get 
			{
				return this.Implementation.EndDate;
			}
		}
		/// <summary>
		/// Gets the last index that the style will be applied to.
		/// </summary>
		[Browsable(false)]
		public int EndIndex
		{
			get 
			{
				return this.Implementation.EndIndex;
			}
		}
		/// <summary>
		/// Gets or sets the Brush used to fill the rendered items that the style will be applied to.
		/// </summary>
		public Brush Fill
		{
			get 
			{
				// The brush is converted on every get and set, not cached in this class. Each read
				// converts the current inner brush again.
				return XFAPIConverter.ConvertInternal(this.Implementation.Fill);
			}
			set 
			{
				this.Implementation.Fill = XFAPIConverter.ConvertInternal(value);
			}
		}
		/// <summary>
		/// Gets the GetCategoryItemsHandler to use based on the range that the style will be applied to.
		/// </summary>
		public GetCategoryItemsHandler GetItems
		{
			get 
			{
				// The cached adapter field is passed by ref so that Get can create it or reuse it.
				// Repeated reads then share one adapter.
				return GetCategoryItemsHandlerDelegateAdapter.Get(ref this._getItemsAdapter, this.Implementation.GetItems);
			}
		}
		private GetCategoryItemsHandlerDelegateAdapter _getItemsAdapter;
		/// <summary>
		/// Returns whether the data should be loaded from the underlying DataSource using a DateTime range.
		/// </summary>
		[Browsable(false)]
		public bool HasDateRange
		{
			get 
			{
				return this.Implementation.HasDateRange;
			}
		}
		/// <summary>
		/// Gets or sets whether the highlighting rendering is handled. If true, the DataChart will not render the highlighting.
		/// </summary>
		public bool HighlightingHandled
		{
			get 
			{
				return this.Implementation.HighlightingHandled;
			}
			set 
			{
				// Setting this to true tells the chart to skip its own highlighting for this
				// range. The handler is then responsible for drawing it.
				this.Implementation.HighlightingHandled = value;
			}
		}
		/// <summary>
		/// Gets or sets information about the item’s highlighting when using the Series.ItemHighlightingTriggers.
		/// </summary>
		public Infragistics.XamarinForms.Controls.Charts.HighlightingInfo HighlightingInfo
		{
			get 
			{
				return (Infragistics.XamarinForms.Controls.Charts.HighlightingInfo)Infragistics.Portable.Runtime.WidgetUtilities.ToXFExternalObject(this.Implementation.HighlightingInfo);
			}
			set 
			{
				// A null or a plain object is unwrapped by the runtime helper before it reaches
				// the inner object.
				this.Implementation.HighlightingInfo = (Infragistics.Controls.Charts.Implementation.HighlightingInfo)Infragistics.Portable.Runtime.WidgetUtilities.FromXFExternalObject(value);
			}
		}
		internal Infragistics.Controls.Charts.Implementation.AssigningCategoryStyleEventArgsBase Implementation
		{
			get 
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// Gets whether the style will be applied to a negative shape (for bar/column series).
		/// </summary>
		[Browsable(false)]
		public bool IsNegativeShape
		{
			get 
			{
				return this.Implementation.IsNegativeShape;
			}
		}
		/// <summary>
		/// The explicit implementation keeps the inner object off the public surface. The runtime
		/// can still use it to unwrap this instance.
		/// </summary>
		object IXFWidgetExternalObject.XFInternalObject
		{
			get 
			{
				return this.Implementation;
			}
		}
		/// <summary>
		/// Maximum highlighting progress in all of the series (shares ItemHighlightingTriggers).
		/// </summary>
		[Browsable(false)]
		public double MaxAllSeriesHighlightingProgress
		{
			get 
			{
				return this.Implementation.MaxAllSeriesHighlightingProgress;
			}
		}
		/// <summary>
		/// Gets or sets the opacity that the Brush will be applied with.
		/// </summary>
		public double Opacity
		{
			get 
			{
				return this.Implementation.Opacity;
			}
			set 
			{
				// The value is passed through without any range check in this class.
				this.Implementation.Opacity = value;
			}
		}
		/// <summary>
		/// Gets the first value of the range that the style will be applied to.
		/// </summary>
		[Browsable(false)]
		public System.DateTime StartDate
		{
			get 
			{
				return this.Implementation.StartDate;
			}
		}
		/// <summary>
		/// Gets the first index that the style will be applied to.
		/// </summary>
		[Browsable(false)]
		public int StartIndex
		{
			get 
			{
				return this.Implementation.StartIndex;
			}
		}
		/// <summary>
		/// Gets or sets the Brush used to stroke the rendered items that the style will be applied to.
		/// </summary>
		public Brush Stroke
		{
			get 
			{
				return XFAPIConverter.ConvertInternal(this.Implementation.Stroke);
			}
			set 
			{
				this.Implementation.Stroke = XFAPIConverter.ConvertInternal(value);
			}
		}
		/// <summary>
		/// Sum of original opacity and current highlighting progress in all of the series (shares ItemHighlightingTriggers).
		/// </summary>
		[Browsable(false)]
		public double SumAllSeriesHighlightingProgress
		{
			get 
			{
				return this.Implementation.SumAllSeriesHighlightingProgress;
			}
		}
	}
}
