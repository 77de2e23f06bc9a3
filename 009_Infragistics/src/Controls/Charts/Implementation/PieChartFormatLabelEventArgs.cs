/*
 * Event arguments that carry a pie slice's data context and a writable label string, and that also
 * act as an internal widget object. Each of its two external-object properties returns a stored
 * wrapper when one is set, and otherwise asks ExternalObjectFactory for one. The native wrapper is
 * held in a plain field and the XF wrapper behind a weak reference.
 */
namespace Infragistics.Controls.Charts.Implementation
{
	using System;

	using Infragistics;
	using Infragistics.Collections;
	using Infragistics.Serialization;
	using Infragistics.Controls;
	using Infragistics.Controls.Interactions;
	using Infragistics.Drawing;
	using Infragistics.Shared;
	using Infragistics.Behaviors;
	using Infragistics.Portable.Runtime;
	using MS_ICommand = System.Windows.Input.ICommand;
	using Infragistics.Portable.Drawing;
	using Infragistics.Controls.Charts;

    /// <summary>
    /// Provides arguments for the <see cref="PieChart.FormatLabel"/> event.
    /// </summary>
	[XamWidget]
	[WFWidget("FormatLabelEventArgs")]
	internal class PieChartFormatLabelEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region Members
		internal object							ExternalObject;
		WeakReference							_xfExternalObject;
		internal object							XfExternalObject
		{
			get
			{
				// Yields null both when no wrapper was ever assigned and when the weakly held
				// wrapper has since been collected.
				return _xfExternalObject == null ? null : _xfExternalObject.Target;
			}
			set
			{
				// Assigning null drops the reference outright instead of wrapping a null target.
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}

		#endregion // Members

		#region IXFWidgetInternalObject members

		object IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				// Falls back to the factory whenever the weak target is gone, not only when no
				// wrapper was ever set.
				return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}

		#endregion //IXFWidgetInternalObject members

		#region IWidgetInternalObject members

		object IWidgetInternalObject.ExternalObject
		{
			get
			{
				return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
			}
		}

		#endregion //IWidgetInternalObject members

		#region Properties

        #region Public Properties

            #region Item

        /// <summary>
        /// Returns the data context of the slice whose label is being formatted.
        /// </summary>
		[WFSuppressWidgetMember]
		public PieSliceDataContext Item { get; internal set; }

		#endregion // Item

			#region Label

        /// <summary>
        /// Gets or sets the formatted label text.
        /// </summary>
		public string Label { get; set; }

			#endregion // Label

        #endregion // Public Properties

        #endregion // Properties

	}
}
