using Infragistics.Controls.Charts;
using System;
using Infragistics.Collections;
using Infragistics.Portable.Runtime; 

namespace Infragistics.Controls.Charts
{
	public partial class TimeXAxis
	{
		#region Events

		/// <summary>
		/// Handlers of this wrapper. The engine event gets a single forwarding subscription on
		/// their behalf.
		/// </summary>
		private EventHandler<EventArgs> _visibleRangeChanged;

		/// <summary>
		/// Occurs when the actual visible range of the axis is changed.
		/// </summary>
		public event EventHandler<EventArgs> VisibleRangeChanged
		{
			add
			{
				EventHandler<EventArgs> oldEvent = _visibleRangeChanged;
				_visibleRangeChanged += value;
				// Hooks the engine event only when going from no handlers to some. Adding more
				// handlers never adds a second forwarder.
				if (_visibleRangeChanged != null && oldEvent == null)
				{
					this.Implementation.VisibleRangeChanged += this.OnVisibleRangeChanged;
				}
				// Runs on every add and remove, including ones that leave the engine subscription
				// unchanged.
				this.Implementation.OnEventChanged("VisibleRangeChanged");
			}
			remove
			{
				EventHandler<EventArgs> oldEvent = _visibleRangeChanged;
				_visibleRangeChanged -= value;
				// Unhooks only when the last handler goes. Removing a handler that was never added
				// changes nothing here.
				if (_visibleRangeChanged == null && oldEvent != null)
				{
					this.Implementation.VisibleRangeChanged -= this.OnVisibleRangeChanged;
				}
				this.Implementation.OnEventChanged("VisibleRangeChanged");
			}
		}

		/// <summary>
		/// Re-raises the engine event with this wrapper as sender, not the inner axis.
		/// </summary>
		private void OnVisibleRangeChanged(object sender, EventArgs e)
		{
			OnVisibleRangeChanged(e);
		}

		/// <summary>
		/// Called when the actual visible range of the axis is changed.
		/// </summary>
		/// <param name="e"><see cref="EventArgs"/> containing data related to this event.</param>
		protected virtual void OnVisibleRangeChanged(EventArgs e)
		{
			var h = _visibleRangeChanged;
				if (h != null)
				{
					h(this, e);
				}
		}
		#endregion
	}
}
