/*
 * Adapts a portable chart component to an Android View. It owns the render layers (each a
 * rendering context plus a bitmap), the renderers that draw into them, queued continuation actions
 * and per-id timeouts. OnRender first runs the actions queued by MakePending and raises
 * Invalidated for each renderer. It then copies every displayed layer's bitmap onto the canvas,
 * scaling it when the pixel ratio is not 1. The view's attach and detach events drive OnAttached
 * and OnDetached, and detaching frees the layer bitmaps for a subclass to rebuild.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using System.Linq;
using Android.Graphics;
using Infragistics.Portable;
using Java.Lang;

namespace Infragistics.Controls
{
	internal abstract class AndroidComponentProxy : ComponentContainer, IDisposable
	{
		private Portable.Controls.EventProxy _eventProxy;

		private List<AndroidRenderLayer> _layers = new List<AndroidRenderLayer>();

		/// <summary>
		/// Continuations queued by MakePending, which run at the start of the next render rather
		/// than immediately.
		/// </summary>
		private List<Action> _toContinue = new List<Action>();

		private Android.Views.IWindowManager _wm;

		/// <summary>
		/// The scaled pixel size that layers were last built for, which subclasses compare in
		/// OnResize so they can skip an unchanged size.
		/// </summary>
		protected int CachedScaledWidth;

		protected int CachedScaledHeight;

		private List<IRenderer> _renderers = new List<IRenderer>();

		/// <summary>
		/// Each timeout id maps to its own Handler, so ClearTimeout drops only that timeout's
		/// callbacks; ids start at 1 and only grow.
		/// </summary>
		private Dictionary<int, Android.OS.Handler> _timers = new Dictionary<int, global::Android.OS.Handler>();
		private int _nextTimerID = 1;

		protected bool IsDetached;

		protected internal View Control { get; set; }

		public abstract void OnResize(int width, int height);

		public AndroidComponentProxy(Portable.Controls.EventProxy eventProxy, View control, Portable.IComponentSettings settings):base(settings)
		{
			this.Control = control;
			_eventProxy = eventProxy;

			// Only the first proxy constructed installs the shared animation tick provider; later
			// proxies keep whichever provider is already set.
			if (Infragistics.Core.DoubleAnimator.TickProvider == null)
				Infragistics.Core.DoubleAnimator.TickProvider = new AndroidTickProvider();

			this.Control.ViewAttachedToWindow += (e, args) =>
			{
				this.OnAttached();
			};

			this.Control.ViewDetachedFromWindow += (e, args) =>
			{
				this.OnDetached();
			};
		}

		protected List<AndroidRenderLayer> Layers {  get{ return _layers;} }

		public override Size GetValidAreaSize()
		{
			if (_disposed) return base.GetValidAreaSize();
			if (_wm == null)
			{
				_wm = (IWindowManager)Control.Context.GetSystemService("window").JavaCast<IWindowManager>();
			}

			Android.Graphics.Point p = new Android.Graphics.Point();

			// API level 13 and later fill the point through Display.GetSize, while older levels
			// read Width and Height directly.
			if((int)Android.OS.Build.VERSION.SdkInt >= 13)
			{
				_wm.DefaultDisplay.GetSize(p);
			}
			else
			{
				p.X = _wm.DefaultDisplay.Width;
				p.Y = _wm.DefaultDisplay.Height;
			}

			return new Size((double)p.X, (double)p.Y);
		}

		protected Android.Graphics.Bitmap GetBitmap()
		{
			var w = this.Width;
			var h = this.Height;
			return Android.Graphics.Bitmap.CreateBitmap((int)w, (int)h, Android.Graphics.Bitmap.Config.Argb8888);
		}

		public override void ForceInvalidate()
		{
			base.ForceInvalidate();
			this.InvalidateControl();

			// Unlike Invalidate, this also raises Invalidated for every renderer at once.
			foreach (var renderer in _renderers)
			{
				this.RaiseInvalidated(renderer);
			}
		}

		public override void Invalidate()
		{
			base.Invalidate();
			this.InvalidateControl();
		}

		public override Infragistics.Portable.Point GetOffsets()
		{
			if (_disposed) return new Portable.Point(0, 0);
			var r = new Android.Graphics.Rect();
			int top = 0;


			// In an Activity, the top of the window's visible frame is subtracted so the result is
			// relative to that frame; for example, screen position (40, 300) with frame top 75
			// gives (40, 225). Other contexts leave top at 0.
			if (this.Control.Context is Android.App.Activity)
			{
				((Android.App.Activity)this.Control.Context).Window.DecorView.GetWindowVisibleDisplayFrame(r);
				top = r.Top;
			}

			var location = new int[2];

			Control.GetLocationOnScreen(location);

			return new Portable.Point(location[0], location[1] - top);
		}

		public override Infragistics.Portable.Controls.EventProxy GetEventProxy()
		{
			return _eventProxy;
		}

		protected List<IRenderer> Renderers {  get{ return _renderers;}}

		private void InvalidateControl()
		{
			if (_disposed) return;
			Control.Invalidate();
        }

		public override void MakePending(Action continueAction, bool distinct)
		{
			base.MakePending(continueAction, distinct);
			// With distinct set, an action equal to one already queued is not added again;
			// otherwise duplicates are queued and each copy runs.
			if (!distinct || !_toContinue.Contains(continueAction))
				_toContinue.Add(continueAction);

			this.InvalidateControl();
		}

		public void OnRender(global::Android.Graphics.Canvas dc)
		{
			this.RenderToContext(dc);
		}

		void RenderToContext(global::Android.Graphics.Canvas dc)
		{
			DoActions();

			for (int i = 0; i < _renderers.Count; i++)
				this.RaiseInvalidated(_renderers[i]);

			// The layer rectangle multiplied by the ratio is used as the source and drawn into the
			// unscaled rectangle; for example, Width 100, Height 50 at ratio 2 maps a 200x100
			// source onto 100x50.
			var useScale = this.PixelScalingRatio != 1.0;

			var layerRect = new global::Android.Graphics.Rect(0, 0, (int)this.Width, (int)this.Height);

			foreach (var layer in this.Layers)
			{
				if (layer.Context.Displayed && layer.Bitmap != null)
				{
					var bitmap = layer.Bitmap;
					// Pixels are unlocked only around the draw and locked again afterwards,
					// matching the LockPixels the Skia subclass does when it builds the surface.
					bitmap.UnlockPixels();
					
					if (dc != null)
					{
						if (useScale)
						{
							var srcRect = new global::Android.Graphics.Rect(0, 0, (int)(layerRect.Width() * (float)this.PixelScalingRatio), (int)(layerRect.Height() * (float)this.PixelScalingRatio));
							dc.DrawBitmap(layer.Bitmap, srcRect, layerRect, null);
						}
						else
						{
							dc.DrawBitmap(layer.Bitmap, 0, 0, null);
						}
					}
					bitmap.LockPixels();
				}
			}
		}

		void DoActions()
		{
			// The queue is copied and cleared before running, so an action that calls MakePending
			// again queues for the following render instead of altering the list being iterated.
			List<Action> toContinue = new List<Action>(_toContinue);
			_toContinue.Clear();
			foreach (var act in toContinue)
			{
				act();
			}
		}

		public virtual void OnDetached()
		{
			this.IsDetached = true;

			// Layers stay in the list with their bitmaps freed and renderers detached, so a
			// subclass can rebuild them on reattach; with SkipDetachCleanup set, nothing is
			// released.
			if (!this.SkipDetachCleanup)
			{
				this.Renderers.Clear();

				foreach (var layer in this.Layers)
				{
					layer.Context.UpdateRenderer(null);
					layer.Dispose();
				}
			}
		}

		public virtual void OnAttached()
		{
			this.IsDetached = false;
		}

		public virtual void EnsureRenderContextExist()
		{
		}


		public override double GetCurrentFontHeight()
		{
			return 14d;
		}

		public override Portable.FontInfo GetCurrentFont()
		{
			return base.GetCurrentFont();
		}

        internal void SetDefaultFont()
		{
			// Semicolon-separated name/value pairs; only renderers present now receive this font,
			// not ones created later.
			var font = "FontFamily;Verdana;FontSize;10;FontStyle;Regular";
			foreach (var renderer in this.Renderers)
				renderer.SetFont(font);
		}

		private bool _disposed;

		public virtual void Dispose()
		{
			this.Dispose(true);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (_disposed) return;

			// From the finalizer (disposing false), the layers and the event proxy are left alone
			// and only the flag is set.
			if (disposing)
			{
				if (_layers != null)
				{
					foreach (var layer in _layers)
					{
						if (layer != null) layer.Dispose();
					}
				}

				if (_eventProxy != null)
				{
					_eventProxy.Destroy();
				}
			}

			_disposed = true;
		}

		~AndroidComponentProxy()
		{
			this.Dispose(false);
		}

        public override void ClearTimeout(int id)
		{
			Android.OS.Handler timer;

			// An unknown or already fired id is ignored.
			if (this._timers.TryGetValue(id, out timer))
			{
				timer.RemoveCallbacksAndMessages(null);
				this._timers.Remove(id);
			}
		}

		public override int SetTimeout(Action action, int delay)
		{
			// A Handler created without a looper binds to the calling thread's looper, so the
			// action runs on that thread after delay milliseconds.
			var timer = new Android.OS.Handler();

			int id = _nextTimerID;
			_timers.Add(id, timer);
			_nextTimerID++;

			timer.PostDelayed(() =>
			{
				action();
                //remove after invoking the action so we don't clean it(and all the pending ones) if cleanup happens during the action
				timer.RemoveCallbacksAndMessages(null);
				if (_timers.ContainsKey(id))
				{
					_timers.Remove(id);
				}
			}, delay);

			return id;
		}
		
		protected override void OnPixelScalingRatioChanged()
		{
            //This will force a recreate of the underlying render surface
			if (_disposed) return;
			this.OnResize(this.Control.Width, this.Control.Height);
		}

		public override Portable.Controls.EventProxy CreateNewInstanceOfEventProxy()
		{
			if (_eventProxy != null)
				return _eventProxy.Clone();
			return null;
		}

		public override void ReleaseRenderingContext(RenderingContext renderingContext)
		{
			if (renderingContext == null)
				return;

			// Matches are copied to a list first, because removing from Layers while enumerating a
			// query over it would throw.
			var l = this.Layers.Where(lay => lay.Context == renderingContext).ToList();
			foreach (var layer in l)
			{
				this.Layers.Remove(layer);
				layer.Dispose();
			}
		}
	}
}
