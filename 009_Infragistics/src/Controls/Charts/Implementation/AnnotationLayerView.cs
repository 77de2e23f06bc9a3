/*
 * Keeps the view state for an annotation layer and a pending request to clear its current
 * position. DeferPositionClear sets the flag and runs Tick at once, so the position is reset to
 * (NaN, NaN) and the series is re-rendered synchronously. ResetDeferredClear drops a pending
 * request and resets the timer id.
 */
using Infragistics.Controls.Charts.Util;
using Infragistics.Portable;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;
using System;
using Infragistics.Core.Controls;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Charts.Implementation
{
	internal class AnnotationLayerView : SeriesView
	{
		public AnnotationLayerView(AnnotationLayer model)
			: base(model)
		{
			AnnotationModel = model;
		}
		[Weak]
		protected AnnotationLayer AnnotationModel
		{
			get;
			set;
		}
		void Tick()
		{
			// The flag is cleared before the reset, so another Tick does nothing until the next
			// DeferPositionClear.
			if (this._clearDeferred)
			{
				this._clearDeferred = false;
				this._timerId = -1;
				AnnotationModel.CurrentPosition = new Infragistics.Portable.Point(Double.NaN, Double.NaN);
				AnnotationModel.RenderSeries(true);
			}
		}
		public void DeferPositionClear()
		{
			this._clearDeferred = true;
			this.Tick();
		}
		bool _clearDeferred;
		internal void ResetDeferredClear()
		{
			if (this._clearDeferred)
			{
				this._clearDeferred = false;
				if (this._timerId != -1)
				{
					this._timerId = -1;
				}
			}
		}
		int _timerId = -1;
		/// <summary>
		/// Called when frame is rendered.
		/// </summary>
		public void OnRenderingFrame()
		{
			this.MakeDirty();
		}
	}
}
