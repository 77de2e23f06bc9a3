/*
 * Defines the platform-neutral surface that components draw into. Subclasses supply rendering
 * contexts, timers and invalidation, while this base keeps the size, the pixel scaling ratio and
 * the settings. Size updates flow through RaiseSizeChanged, which stores the new width and height
 * before notifying SizeChanged listeners. ForceHandleResize reuses RaiseSizeChanged with the
 * stored size. Many virtual members are no-ops or fixed defaults for subclasses to override.
 */
using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Graphics;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;

namespace Infragistics.Portable
{
    using Infragistics.Core;
    using Infragistics.Portable.Controls;
    using System;

	/// <summary>
	/// ComponentContainer - a common interface between Silverlight Canvas, Android View, iOS UIView etc.
	/// </summary>
	internal abstract class ComponentContainer
	{
		public abstract RenderingContext GetRenderingContext(bool isHitContext);

		/// <summary>
		/// The main (not hit-test) rendering context.
		/// </summary>
		public RenderingContext GetRenderingContext()
		{
			// Passing false selects the main context rather than the hit-test one.
			return this.GetRenderingContext(false);
		}

		public abstract int SetTimeout(Action action, int delay);

		public abstract void ClearTimeout(int id);

		protected ComponentContainer()
        {
            // Without an explicit settings object, a NoTrialComponentSettings instance is used.
            this.Settings = new NoTrialComponentSettings();
		}

		protected ComponentContainer(IComponentSettings settings)
        {
            // The settings are stored as given; null is not rejected here.
            this.Settings = settings;
		}

		protected IComponentSettings Settings { get; private set; }

		public event ContainerSizeChangedEventHandler SizeChanged;
		public event ContainerInvalidatedEventHandler Invalidated;
		public event ContainerInvalidatedEventHandler AfterInvalidated;

		public double Width { get; set; }
		public double Height { get; set; }

		public bool ForceHandleRectChanged { get; set; }

		public bool SkipDetachCleanup { get; set; }

		public virtual void RaiseSizeChanged(double width, double height)
		{
			// Width and Height are stored before the event is raised, so handlers that read them
			// see the new size.
			this.Width = width;
			this.Height = height;
			if (this.SizeChanged != null)
			{
				this.SizeChanged(width, height);
			}
		}
		public virtual void RaiseInvalidated(IRenderer renderContext)
		{
			if (this.Invalidated != null)
			{
				this.Invalidated(renderContext);
			}
		}
		public virtual void RaiseAfterInvalidated(IRenderer renderContext)
		{
			if (this.AfterInvalidated != null)
			{
				this.AfterInvalidated(renderContext);
			}
		}

		public virtual void Invalidate()
		{
		}

		public virtual void ForceInvalidate()
		{ 
		}

		protected virtual void ForceHandleResize()
		{
			// The flag is set before raising, so handlers can tell a forced resize from a real
			// one. Nothing here resets it afterwards.
			this.ForceHandleRectChanged = true;
			this.RaiseSizeChanged(this.Width, this.Height);
		}

        /// <summary>
        /// Retrieves the currently used font height.
        /// </summary>
		public virtual double GetCurrentFontHeight()
		{
			// A fixed default of 12, used until a subclass overrides it.
			return 12;
		}

		public void MakePending(Action continueAction)
		{
			// Takes the non-distinct path. The base overload is empty, so continueAction does not
			// run unless a subclass overrides it.
			this.MakePending(continueAction, false);
		}

		public virtual void MakePending(Action continueAction, bool distinct)
		{
		}

		public virtual EventProxy GetEventProxy()
		{
			return null;
		}

		/// <summary>
		/// Retrieves the currently used font.
		/// </summary>
		public virtual FontInfo GetCurrentFont()
		{
			// Builds a semicolon-separated Verdana spec whose size is 12 converted to device pixel
			// units, then parses it with FontUtil.ToFontInfo.
			return FontUtil.ToFontInfo("Verdana;" + DeviceUtils.ToFontPixelUnits(12));
		}

		public virtual RenderingContext GetBitmapContext(double width, double height)
		{
			return null;
		}


		public virtual Point GetOffsets()
		{
			return new Point(0, 0);
		}

		public virtual Size GetValidAreaSize()
		{
			// Infinite width and height mean no limit on the valid area by default.
			return new Size(double.PositiveInfinity, double.PositiveInfinity);
		}

		public virtual EventProxy CreateNewInstanceOfEventProxy()
		{
			return null;
		}

		#region PixelScalingRation

		private double _pixelScalingRatio = 1;

		/// <summary>
		/// Returns the ratio of pixels / point for the UI
		/// </summary>
		public double PixelScalingRatio
		{
			get
			{	
				return _pixelScalingRatio;
			}
			set
			{
				// The hook runs on every set, even when the value is unchanged.
				_pixelScalingRatio = value;
				this.OnPixelScalingRatioChanged();
			}
		}

		protected virtual void OnPixelScalingRatioChanged()
		{
		}

		#endregion PixelScalingRation

		public virtual void ReleaseRenderingContext(RenderingContext renderingContext)
		{
		}

		/// <summary>
		/// Disable the anti aliasing if possible, to boost the graphics performance 
		/// on some devices.
		/// </summary>
		public virtual void DisableAntiAliasingIfPossible()
		{
		}

		public virtual void EnableAntiAliasingIfPossible()
		{
		}
	}
}
