/*
 * Wraps an IRenderer so drawing code can issue shape, text, image, transform, clip and font calls
 * without checking whether a renderer is attached. Each drawing and state method does nothing when
 * no renderer is set. In that case the queries return null, and the text measurements return NaN.
 * The renderer is given at construction, where it also receives the data object, and
 * UpdateRenderer can swap it later. ShouldRender lets callers skip work when there is no renderer
 * or it has no data.
 */
using System;
using Infragistics.Portable;
using Infragistics.Portable.Graphics;
using SkiaSharp;


using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Core;
using Infragistics.Portable.Components.UI.UITask;
using Infragistics.Portable.Components.UI.Automation;
using Infragistics.Portable.Controls;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Components.UI.Command;

using Infragistics.Portable.Components.UI.Internal;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	internal class RenderingContext
	{
		/// <summary>
		/// UpdateRenderer replaces this, and every forwarding method below reads it.
		/// </summary>
		private IRenderer _renderer;

        public void UpdateRenderer(IRenderer renderer)
		{
			// Only the reference changes. Unlike the constructor, this does not assign Data, so
			// ShouldRender then depends on data the new renderer already holds.
			_renderer = renderer;
		}

		/// <summary>
		/// Gets or sets an indication of whether this rendering context is displayed on screen or if it is 
		/// being used for something else behind the scenes like hit testing.
		/// </summary>
		public bool Displayed { get; set; }

		/// <summary>
		/// Gets or sets the ComponentContainer that holds this rendering context.
		/// </summary>
		[Weak]
		public ComponentContainer Container {get;set;}

		/// <summary>
		/// Gets or sets some native object which represents the rendering context.
		/// </summary>
		public object Bitmap {get;set;}

		public object GetUnderlyingContext()
		{
			if (_renderer == null)
				return null;
			// Returns the renderer's own native context object unchanged.
			return _renderer.GetUnderlyingContext();
		}
        
        public RenderingContext(IRenderer renderer, object data)
		{
			_renderer = renderer;

            // Data is pushed onto the renderer only when one is given; with a null renderer the
            // data is dropped.
            if (_renderer != null)
            {
                _renderer.Data = data;
            }
		}

		public bool ShouldRender 
		{ 
			get
			{
				// Both conditions are needed: a renderer whose Data is null also reports false.
				return _renderer != null && _renderer.Data != null;
			}
		}

		public void RenderRectangle(Infragistics.Portable.Graphics.Shapes.Rectangle rectangle)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderRectangle(rectangle);
        }

        public void RenderPath(Infragistics.Portable.Graphics.Shapes.Path path)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderPath(path);
        }

        public void RenderGeometry(Geometry geometry)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderGeometry(geometry);
        }

		public void RenderTextBlock(Infragistics.Portable.Components.UI.Controls.TextBlock tb)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderTextBlock(tb);
        }

		public void RenderTextBlockInRect(Infragistics.Portable.Components.UI.Controls.TextBlock tb, Rect rect)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderTextBlockInRect(tb, rect);
        }

		public void RenderPolygon(Infragistics.Portable.Graphics.Shapes.Polygon polygon)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderPolygon(polygon);
        }

		public void RenderPolyline(Infragistics.Portable.Graphics.Shapes.Polyline polyline)
		{
			if (_renderer == null)
			{
                return;
			}
			_renderer.RenderPolyline(polyline);
        }

		public void RenderContentControl(DataTemplateRenderInfo info, Infragistics.Portable.Components.UI.ContentControl marker)
		{
			if (_renderer == null)
			{
                return;
			}
			_renderer.RenderContentControl(info, marker);
        }

		public void ApplyTransform(Transform transform)
		{
			if (_renderer == null)
			{
                return;
			}
			_renderer.ApplyTransform(transform);
        }

		public void RenderLine(Infragistics.Portable.Graphics.Shapes.Line line)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.RenderLine(line);
        }

		public void Save()
		{
            if (_renderer == null)
            {
                return;
            }
            // Forwarded as-is; no save depth is tracked here, so pairing with Restore is left to
            // the callers.
            _renderer.Save();
        }

		public void Restore()
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.Restore();
        }

		public void SetRectangleClip(Rect clipRectangle)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.SetRectangleClip(clipRectangle);
        }

		public void Scale(double x, double y)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.Scale(x, y);
        }

		public void Translate(double x, double y)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.Translate(x, y);
        }

		public void ClearRectangle(double left, double top, double width, double height)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.ClearRectangle(left, top, width, height);
        }

		public void DrawImage(object image, double opacity,
			double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight,
			double left, double top, double width, double height)
		{
            if (_renderer == null)
            {
                return;
            }
            // In this overload the source rectangle of the image is mapped onto the destination
            // rectangle. The shorter overload below passes only the destination.
            _renderer.DrawImage(image, opacity, sourceLeft, sourceTop, sourceWidth, sourceHeight, left, top, width, height);
        }

		public void DrawImage(object image, double opacity, double left, double top, double width, double height)
		{
            if (_renderer == null)
            {
                return;
            }
            _renderer.DrawImage(image, opacity, left, top, width, height);
        }

        public int[] GetPixelAt(int x, int y)
        {
            if (_renderer == null)
                return null;
            // The pixel array comes straight from the renderer, in the renderer's layout.
            return _renderer.GetPixelAt(x, y);
        }

        public string GetFont()
        {
            if (_renderer == null)
                return null;
            return _renderer.GetFont();
        }


		#region FontInfo

		public FontInfo GetFontInfo()
		{
			if (_renderer == null)
				return null;
			// This and GetFont are separate queries. MeasureTextBlockWidth tries this first and
			// falls back to the string form.
			return _renderer.GetFontInfo();
		}

		public void SetFont(String font)
        {
			if (_renderer == null)
                return;
            _renderer.SetFont(font);
        }

		public void SetFontInfo(FontInfo fontInfo)
		{
			if (_renderer == null)
				return;
			_renderer.SetFontInfo(fontInfo);
		}
		#endregion FontInfo


		public double MeasureTextWidth(String text)
        {
			if (_renderer == null)
				return double.NaN;
			// Returns NaN, not 0, without a renderer. Callers should test for NaN, because it
			// spreads through any width arithmetic.
			return _renderer.MeasureTextWidth(text);
		}

		public double MeasureTextBlockWidth(Infragistics.Portable.Components.UI.Controls.TextBlock text)
		{
			if (_renderer == null)
				return double.NaN;
			// Reuse the width measured earlier for the same font to avoid measuring the text again.
			object fontData = _renderer.GetFontInfo();
			// A FontInfo, when present, is the cache key, passed along with its VersionNumber.
			// Otherwise the font string is the key, with version 0.
			int sourceVersion = 0;
			if (fontData == null)
				fontData = _renderer.GetFont();
			else
				sourceVersion = ((FontInfo)fontData).VersionNumber;

			var w = text.GetHistoricalWidth(fontData, sourceVersion);
			// A negative value means no cached width. A cached width of 0 is still returned.
			if ( w >= 0)
				return (double)w;
			
			// Measures the raw Text and stores the width under the same key and version so later
			// calls can reuse it.
			double r = _renderer.MeasureTextWidth(text.Text);
			text.SetHistoricalWidth(fontData, sourceVersion, r);
			return r;
		}

		public void SetOpacity(double p)
		{
            if (_renderer == null)
            {
                return;
            }
            // The value goes to the renderer without clamping.
            _renderer.SetOpacity(p);
        }

        public void ApplyStyle(Infragistics.Portable.Graphics.Shapes.Shape shape, Style style)
        {
            // A null style is also skipped, so the renderer never receives one.
            if (_renderer == null || style == null)
            {
                return;
            }

            _renderer.ApplyStyle(shape, style);
        }

        public void EnableDropShadow(string color, double blur, double offsetX, double offsetY)
        {
            if (_renderer == null)
            {
                return;
            }

            // The color string, blur and offsets are passed through unchanged.
            _renderer.EnableDropShadow(color, blur, offsetX, offsetY);
        }

        public void DisableDropShadow()
        {
            if (_renderer == null)
            {
                return;
            }

            _renderer.DisableDropShadow();
        }
    }
}
