using Infragistics.Portable.Components.Data;
using Infragistics.Portable.Components.UI.Controls;
using Infragistics.Portable.Input;
using Infragistics.Portable.Graphics.Shapes;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Components.UI;
using Infragistics.Portable.Runtime;

namespace Infragistics.Portable
{
	/// <summary>
	/// Interace for Renderer
	/// </summary>
	[ObfuscationPrefix( "h$" )]
	internal interface IRenderer
    {
		/// <summary>
		/// Renders the rectangle.
		/// </summary>
		/// <param name="rectangle">The rectangle.</param>
		void RenderRectangle(Rectangle rectangle);

		/// <summary>
		/// Renders the path.
		/// </summary>
		/// <param name="path">The path.</param>
		void RenderPath(Path path);

		/// <summary>
		/// Renders the geometry.
		/// </summary>
		/// <param name="geometry">The geometry.</param>
		void RenderGeometry(Geometry geometry);

		/// <summary>
		/// Renders the text block.
		/// </summary>
		/// <param name="tb">The text block.</param>
		void RenderTextBlock(TextBlock tb);

		/// <summary>
		/// Renders the polygon.
		/// </summary>
		/// <param name="polygon">The polygon.</param>
		void RenderPolygon(Polygon polygon);

		/// <summary>
		/// Renders the polyline.
		/// </summary>
		/// <param name="polyline">The polyline.</param>
		void RenderPolyline(Polyline polyline);

		/// <summary>
		/// Renders the content control.
		/// </summary>
		/// <param name="info">The render information.</param>
		/// <param name="marker">The marker.</param>
		void RenderContentControl(DataTemplateRenderInfo info, ContentControl marker);

		/// <summary>
		/// Applies the transform.
		/// </summary>
		/// <param name="transform">The transform.</param>
		void ApplyTransform(Transform transform);

		/// <summary>
		/// Renders the line.
		/// </summary>
		/// <param name="line">The line.</param>
		void RenderLine(Line line);

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>The data.</value>
        object Data { get; set; }

		/// <summary>
		/// Saves this instance.
		/// </summary>
		void Save();

		/// <summary>
		/// Scales the specified x.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
        void Scale(double x, double y);

		/// <summary>
		/// Translates the specified x.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
        void Translate(double x, double y);

		/// <summary>
		/// Draws the image.
		/// </summary>
		/// <param name="image">The image.</param>
		/// <param name="opacity">The opacity.</param>
		/// <param name="left">The left.</param>
		/// <param name="top">The top.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		void DrawImage( object image, double opacity, double left, double top, double width, double height);

		/// <summary>
		/// Draws the image.
		/// </summary>
		/// <param name="image">The image.</param>
		/// <param name="opacity">The opacity.</param>
		/// <param name="sourceLeft">The source left.</param>
		/// <param name="sourceTop">The source top.</param>
		/// <param name="sourceWidth">Width of the source.</param>
		/// <param name="sourceHeight">Height of the source.</param>
		/// <param name="left">The left.</param>
		/// <param name="top">The top.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		void DrawImage( object image, double opacity, double sourceLeft, double sourceTop, double sourceWidth, double sourceHeight, double left, double top, double width, double height);

		/// <summary>
		/// Sets the rectangle clip.
		/// </summary>
		/// <param name="clipRectangle">The clip rectangle.</param>
		void SetRectangleClip( Rect clipRectangle );

		/// <summary>
		/// Restores this instance.
		/// </summary>
		void Restore();

		/// <summary>
		/// Clears the rectangle.
		/// </summary>
		/// <param name="left">The left.</param>
		/// <param name="top">The top.</param>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
        void ClearRectangle(double left, double top, double width, double height);

		/// <summary>
		/// Gets the pixel at.
		/// </summary>
		/// <param name="x">The x.</param>
		/// <param name="y">The y.</param>
		/// <returns></returns>
        int[] GetPixelAt(int x, int y);

		/// <summary>
		/// Sets the font.
		/// </summary>
		/// <param name="font">The font.</param>
		void SetFont(string font);

		/// <summary>
		/// Sets the font from structured font information rather than a font string.
		/// </summary>
		void SetFontInfo(FontInfo fontInfo);

		/// <summary>
		/// Gets the font.
		/// </summary>
		/// <returns></returns>
		string GetFont();

		/// <summary>
		/// Gets the current font as structured font information.
		/// </summary>
		FontInfo GetFontInfo();

		/// <summary>
		/// Measures the width of the text.
		/// </summary>
		/// <param name="text">The text.</param>
		/// <returns></returns>
		double MeasureTextWidth(string text);

		/// <summary>
		/// Sets the opacity.
		/// </summary>
		/// <param name="p">The p.</param>
		void SetOpacity(double p);

		/// <summary>
		/// Gets the under lying context.
		/// </summary>
		/// <returns></returns>
		object GetUnderlyingContext();
		/// <summary>
		/// Applies the given style to the shape before it is drawn.
		/// </summary>
		void ApplyStyle( Shape shape, Style style);
        /// <summary>
        /// Turns on a drop shadow with the given color, blur and offset for later drawing until it
        /// is disabled.
        /// </summary>
        void EnableDropShadow(string color, double blur, double offsetX, double offsetY);
	    /// <summary>
	    /// Turns off the drop shadow started by EnableDropShadow.
	    /// </summary>
	    void DisableDropShadow();
        /// <summary>
        /// Renders the text block laid out within the given rectangle.
        /// </summary>
        void RenderTextBlockInRect(TextBlock tb, Rect rect);
    }
}
