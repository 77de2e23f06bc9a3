/*
 * Event arguments for a render request on a rendered trend line collection, carrying a single
 * Animate flag that says whether the re-render should animate its changes. The class is also an
 * internal widget object: the native wrapper sits in a plain field and the XF wrapper behind a
 * weak reference. Each explicit interface getter falls back to ExternalObjectFactory when its
 * stored wrapper is null.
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
    /// Provides arguments for the <see cref="IRenderedTrendLineCollection.RenderRequested"/> event.
    /// </summary>
	[XamWidget]
	[HybridJavaWidget]
	[WFWidget]
	[WfWidgetDescription(true)]
	internal class RenderRequestedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region Members
		internal object							ExternalObject;
		/// <summary>
		/// A weak reference, so this object does not by itself keep the XF wrapper alive.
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
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}

		#endregion // Members

		#region IXFWidgetInternalObject members

		object IXFWidgetInternalObject.XFExternalObject
		{
			get
			{
				return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
			}
		}

		#endregion //IXFWidgetInternalObject members

		#region IWidgetInternalObject members

		object IWidgetInternalObject.ExternalObject
		{
			get
			{
				// While the field is null, each read of this property calls NativeFromInternal
				// again.
				return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
			}
		}

		#endregion //IWidgetInternalObject members

		#region Properties

        #region Public Properties

            #region Animate

        /// <summary>
        /// Gets or sets a value within event arguments indicating whether or not to animate the changes associated with the current re-rendering of the <see cref="IRenderedTrendLineCollection.RenderRequested"/>.
        /// </summary>
		public bool Animate { get; set; }

			#endregion // Animate

        #endregion // Public Properties

        #endregion // Properties
	}
}
