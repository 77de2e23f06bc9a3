namespace Infragistics.Controls.Charts.Implementation
{
	using System;
	using System.Collections;
	using System.Collections.Generic;

	using Infragistics;
	using Infragistics.Collections;
	using Infragistics.Serialization;
	using Infragistics.Controls.Interactions;
	using Infragistics.Drawing;
	using Infragistics.Shared;
	using Infragistics.Behaviors;
	using Infragistics.Portable.Runtime;
	using Infragistics.Portable.Drawing;

    /// <summary>
    /// Provides information about the collection of items included in the 'Others' category for a <see cref="Infragistics.Controls.Charts.PieChart"/>.
    /// </summary>
	[XamWidget]
	[WFWidget]
	internal class PieSliceOthersContext : IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region Members
		/// <summary>
		/// Kept by a strong reference, unlike the cross-platform wrapper below, so the native
		/// wrapper lives as long as this context.
		/// </summary>
		internal object							ExternalObject;
		/// <summary>
		/// Weak so the context never extends the lifetime of the cross-platform wrapper it points
		/// back to.
		/// </summary>
		WeakReference							_xfExternalObject;
		internal object							XfExternalObject
		{
			get
			{
				return _xfExternalObject == null ? null : _xfExternalObject.Target;
			}
			set
			{
				// Assigning null clears the reference outright rather than wrapping null, so the
				// getter's null check covers both cases.
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}

		#endregion // Members

		#region IXFWidgetInternalObject members

		object IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				// Falls back to the factory whenever the weak target is missing or has been
				// collected; the result is not stored back into the weak reference by this getter.
				return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}

		#endregion //IXFWidgetInternalObject members

		#region IWidgetInternalObject members

		object IWidgetInternalObject.ExternalObject
		{
			get
			{
				// Returns the stored native wrapper if present, otherwise defers to the factory
				// without caching its result.
				return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
			}
		}

		#endregion //IWidgetInternalObject members

		#region Properties

        #region Public Properties

            #region Data
        /// <summary>
		/// Returns the list of all of the data items contained in the 'Others' category for the <see cref="Infragistics.Controls.Charts.PieChart"/>.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// When the value of <see cref="PieChart.OthersCategoryType"/> property is set to 'Percentage' or 'Number', a separate slice is rendered representing combined values for data items assigned to 'Others' category.  
		/// The associated <see cref="PieChart.OthersCategoryFormatLabel"/> event occurs during rendering of the 'Others' slice, allowing for dynamic creation of contextual labels and/or tooltips.  You can use the 
		/// <see cref="PieSliceOthersContext.Data"/> property of this <see cref="PieSliceOthersContext"/> instance to access individual items in 'Others' category.  
		/// This enables further processing or analysis of items that contribute to the 'Others' slice.
        /// </para>
		/// </remarks>
		[DontObfuscate]
		[JsonAPISuppressWidgetMember]
		public IList Data { get; set; }

            #endregion // Data

        #endregion // Public Properties

        #region Internal Properties

            #region Slice

        /// <summary>
        /// Gets the <see cref="Slice"/> associated with this <see cref="PieSliceOthersContext"/>.
        /// </summary>
		/// <value>
        /// The <see cref="Slice"/> associated with 'Others'.
        /// </value>
		[DontObfuscate]
		internal Slice Slice { get; set; }

            #endregion // Slice

        #endregion // Internal Properties

        #endregion // Properties

	}
}
