/*
 * Gives the Android proxy SkiaSharp drawing. Each rendering context gets a layer whose SKSurface
 * writes straight into an Android bitmap's locked pixels, and a SkiaSharpCanvasRenderer draws onto
 * that surface. Resizing, reattaching and EnsureRenderContextExist rebuild the bitmaps through
 * InitLayer. The existing RenderingContext objects are kept and given the new renderer, so callers
 * holding them stay valid.
 */
using System;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Graphics;
using Infragistics.Portable;
using Java.Lang;

namespace Infragistics.Controls
{
	using SkiaSharp;

	internal class SkiaSharpAndroidComponentProxy : AndroidComponentProxy
	{
		public SkiaSharpAndroidComponentProxy(Portable.Controls.EventProxy eventProxy, View control, Portable.IComponentSettings settings):base(eventProxy, control, settings)
		{
		}

		public double CachedScalingRatio
		{
			get;
			private set;
		}

		/// <summary>
		/// Each call adds a new layer; a zero or negative size is clamped to 1x1 first so bitmap
		/// creation receives positive dimensions.
		/// </summary>
		public override RenderingContext GetRenderingContext(bool isHitContext)
		{
			if (this.Width <= 0 || this.Height <= 0)
			{
				this.Width = this.Height = 1;
			}

			SkiaSharpAndroidRenderLayer layer = new SkiaSharpAndroidRenderLayer();
			this.InitLayer(layer);

			this.Layers.Add(layer);

			return layer.Context;
		}

		override public void OnResize(int width, int height)
		{
			// The ratio never goes below 1; for example, 300x200 at ratio 2.5 gives a scaled size
			// of 750x500.
			double ratio = System.Math.Max(1, this.PixelScalingRatio);

			if (width <= 0 || height <= 0)
			{
				width = height = 1;
			}

			int scaledWidth = (int)(width * ratio);
			int scaledHeight = (int)(height * ratio);

			if (scaledWidth == CachedScaledWidth && scaledHeight == CachedScaledHeight)
			{
				// This evaluates to true when a control is resized to a size smaller than the avaialble area.
				// After that when it goes back to its orginal size the OnResize method is invoked.
				// Since the size is the same we can ignote the event but we need yo set the size of the control and raise 
				// the SizeChanged event because ActualHeight and Actual width are now zero.
				if(this.CachedScalingRatio != this.PixelScalingRatio)
				{
					this.CachedScalingRatio = this.PixelScalingRatio;			
					this.Width = width;
					this.Height = height;
					this.RaiseSizeChanged(this.Width, this.Height);
				}
				return;
			}

			this.CachedScalingRatio = this.PixelScalingRatio;
			CachedScaledWidth = scaledWidth;
			CachedScaledHeight = scaledHeight;

			this.Width = width;
			this.Height = height;

			if (CachedScaledWidth == 0 || CachedScaledHeight == 0) return;

			// Renderers are cleared because InitLayer adds one renderer per rebuilt layer; Width
			// and Height are already updated, so new bitmaps take the new size.
			Renderers.Clear();

			foreach (SkiaSharpAndroidRenderLayer layer in this.Layers)
			{
				layer.Dispose();
				this.InitLayer(layer);
			}

			this.RaiseSizeChanged(this.Width, this.Height);
		}

		public override void OnAttached()
		{
			// Only after a detach that freed bitmaps are the layers rebuilt and a resize forced.
			if (IsDetached && !this.SkipDetachCleanup)
			{
				foreach (SkiaSharpAndroidRenderLayer layer in this.Layers)
				{
					this.InitLayer(layer);
				}

				this.ForceHandleResize();
			}

			base.OnAttached();
		}

		public override void EnsureRenderContextExist()
		{
			// Only missing bitmaps or contexts are rebuilt, then the detached flag is cleared
			// unconditionally.
			if (IsDetached)
			{
				foreach (SkiaSharpAndroidRenderLayer layer in this.Layers)
				{
					if (layer.Bitmap == null || layer.Context == null)
						this.InitLayer(layer);
				}
			}

			IsDetached = false;

			base.EnsureRenderContextExist();
		}

		void InitLayer(SkiaSharpAndroidRenderLayer layer)
		{
			if (layer.Bitmap == null)
			{
				var bitmap = this.GetBitmap();
				// The surface wraps the bitmap's locked pixel buffer, with rows of Width times 4
				// bytes for 4-byte RGBA pixels.
				var surface = SKSurface.Create((int)this.Width, (int)this.Height, SKColorType.Rgba8888, SKAlphaType.Premul, bitmap.LockPixels(), (int)this.Width * 4);

				layer.Bitmap = bitmap;
				layer.Target = surface;

				var renderer = new Infragistics.Portable.Controls.SkiaSharpCanvasRenderer()
				{
					Bitmap = layer.Bitmap,
					Data = layer.Target
				};

				Renderers.Add(renderer);

				// An existing context is given the new bitmap and renderer in place; otherwise a
				// new context is created and marked displayed.
				if (layer.Context != null)
				{
					layer.Context.Bitmap = layer.Bitmap;
					layer.Context.UpdateRenderer(renderer);
				}
				else
				{
					layer.Context = new Portable.RenderingContext(renderer, layer.Target);
					layer.Context.Container = this;
					layer.Context.Bitmap = layer.Bitmap;
					layer.Context.Displayed = true;
				}
			}
		}
	}
}
