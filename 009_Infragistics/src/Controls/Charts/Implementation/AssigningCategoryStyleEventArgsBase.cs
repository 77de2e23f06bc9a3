using Infragistics.Portable.Graphics;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Shared;
using Infragistics.Portable.Shared.Collections;
using System;
using System.Diagnostics.Contracts;
using System.Windows.Markup;
using Brush = Infragistics.Portable.Graphics.Media.Brush;



namespace Infragistics.Controls.Charts.Implementation
{
	/// <summary>
	/// Provides the base class for <see cref="IAssigningCategoryStyleEventArgs"/> or <see cref="IAssigningThumbnailStyleEventArgs"/>
	/// </summary>
	[XamWidget]
	[WFWidget]
	[JSDontObfuscate]
	internal abstract class AssigningCategoryStyleEventArgsBase : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region Fields

		/// <summary>
		/// Returns the cached cross-platform wrapper when one is still alive, otherwise asks the
		/// factory for one, so callers always get a non-null object only as far as the factory
		/// guarantees it.
		/// </summary>
		object IXFWidgetInternalObject.XFExternalObject { get { return this.XfExternalObject != null ? this.XfExternalObject : ExternalObjectFactory.XfFromInternal(this); } }
		/// <summary>
		/// Same fallback as the cross-platform wrapper, but the cached value here is a plain strong
		/// field.
		/// </summary>
		object IWidgetInternalObject.ExternalObject { get { return this.ExternalObject != null ? this.ExternalObject : ExternalObjectFactory.NativeFromInternal(this); } }

		/// <summary>
		/// Held weakly so this event data does not keep its wrapper alive; once the wrapper is
		/// collected the getter yields null and the next request builds a fresh one.
		/// </summary>
		private System.WeakReference _xfExternalObject;

        internal object XfExternalObject
        {
            get
            {
                // Target turns null after collection even though the reference object itself
                // remains.
                return _xfExternalObject == null ? null : _xfExternalObject.Target;
            }
            set
            {
                // Assigning null drops the reference entirely instead of wrapping null, keeping
                // the null check in the getter meaningful.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        /// <summary>
        /// Unlike the cross-platform wrapper, this native wrapper is held strongly and lives as
        /// long as this object.
        /// </summary>
        internal object ExternalObject;

        #endregion // Fields

        #region Public Properties
        /// <summary>
        /// Gets the start index of the session range and the index of the first item returned by GetItems delegate.
        /// </summary>
        public int StartIndex { get; internal set; }
		/// <summary>
		/// Gets the end index of the session range and the index of the last item returned by GetItems delegate.
		/// </summary>
		public int EndIndex { get; internal set; }
		/// <summary>
		/// Gets the start DateTime of the time range and the DateTime of the first item returned by GetItems delegate.
		/// </summary>
		public DateTime StartDate { get; internal set; }
		/// <summary>
		/// Gets the end DateTime of the time range and the DateTime of the last item returned by GetItems delegate.
		/// </summary>
		public DateTime EndDate { get; internal set; }
        /// <summary>
        /// Gets the delegate used to access the data for the styling.
        /// </summary>
        public GetCategoryItemsHandler GetItems { get; internal set; }
        /// <summary>
        /// Gets or sets the Brush for the Fill of the item.
        /// </summary>
        public Brush Fill { get; set; }
        /// <summary>
        /// Gets or sets the Brush for the Stroke of the item.
        /// </summary>
        public Brush Stroke { get; set; }
        /// <summary>
        /// Gets or sets the opacity of the item.
        /// </summary>
        public double Opacity { get; set; }
        /// <summary>
        /// Gets or sets the highlighting information for the item.
        /// </summary>
        public HighlightingInfo HighlightingInfo { get; set; }
        /// <summary>
        /// Max progress across all of the HighlightingInfo objects.
        /// </summary>
        public double MaxAllSeriesHighlightingProgress { get; internal set; }
        /// <summary>
        /// Summed progress across all of the HighlightingInfo objects.
        /// </summary>
        public double SumAllSeriesHighlightingProgress { get; internal set; }
        /// <summary>
        /// Gets or sets a boolean value indicating that highlighting was handled by this event.
        /// </summary>
        public bool HighlightingHandled { get; set; }
        /// <summary>
        /// Gets a boolean value indicating that the items being handled represent a range of date values.
        /// </summary>
        public bool HasDateRange { get; internal set; }
        /// <summary>
        /// Gets a boolean value indicating that negative shape is rendered.
        /// </summary>
        public bool IsNegativeShape { get; internal set; }
        /// <summary>
        /// Gets a boolean value indicating whether the styling is being applied for the thumbnail.
        /// </summary>
        [XamSuppressWidgetMember]
        public bool IsThumbnail { get; internal set; }
        #endregion // Public Properties 
       
    }
}
