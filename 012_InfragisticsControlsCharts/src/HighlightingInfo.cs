/*
 * Public wrapper for highlighting details. It keeps one implementation object, links it back to
 * itself, and forwards the index range, marker flag, progress and state to it. Series is read-only
 * and is mapped from the implementation's series to its public wrapper. The static constructor
 * runs the chart's external-object registration before the type is first used.
 */
using System;
using Infragistics.Internal;
using Infragistics.Controls.Charts;
using Infragistics.Portable.Component;

namespace Infragistics.Controls.Charts
{
	[Infragistics.Portable.Runtime.JSDontObfuscateAttribute]
	public partial class HighlightingInfo : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Charts.Implementation.HighlightingInfo _implementation;

		static HighlightingInfo()
		{
			DataChartExternalObjectRegistration.Init();
		}

		#region Public Constructors

		public HighlightingInfo()
			: this(new Infragistics.Controls.Charts.Implementation.HighlightingInfo())
		{
		}

		#endregion

		#region Internal Constructors

		internal HighlightingInfo(Infragistics.Controls.Charts.Implementation.HighlightingInfo impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		#endregion

		#region Properties

		/// <summary>
		/// StartIndex and EndIndex are forwarded separately, and nothing here checks that the start
		/// is not past the end.
		/// </summary>
		public int EndIndex
		{
			get
			{
				return this.Implementation.EndIndex;
			}
			set
			{
				this.Implementation.EndIndex = value;
			}
		}
		internal Infragistics.Controls.Charts.Implementation.HighlightingInfo Implementation { get { return this._implementation; } }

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
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}

		public double Progress
		{
			get
			{
				// Forwarded as is, with no clamping to any range.
				return this.Implementation.Progress;
			}
			set
			{
				this.Implementation.Progress = value;
			}
		}
		public Series Series
		{
			get
			{
				// Maps the implementation series to its public wrapper, and the cast requires the
				// mapped object to be a Series.
				return (Infragistics.Controls.Charts.Series)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Series);
			}
		}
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
		public Infragistics.Controls.Charts.HighlightingState State
		{
			get
			{
				// A numeric enum cast in both directions; it relies on matching values between the
				// two HighlightingState enums.
				return (Infragistics.Controls.Charts.HighlightingState)this.Implementation.State;
			}
			set
			{
				this.Implementation.State = (Infragistics.Controls.Charts.Implementation.HighlightingState)value;
			}
		}

        #endregion
	}

} // namespace Infragistics.Controls.Charts
