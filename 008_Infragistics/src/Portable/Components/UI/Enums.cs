using System;

namespace Infragistics.Portable.Components.UI
{
    #region Public Enums

	/// <summary>
	/// Specifies where a UIElement is positioned within a container's inner space.
	/// </summary>
	[Infragistics.Portable.Runtime.TSWidget]
	[Infragistics.Portable.Runtime.Widget]
	[Infragistics.Portable.Runtime.WidgetNamespace("Infragistics.Core")]
	internal enum HorizontalAlignment
	{
		/// <summary>
		/// Min alignment
		/// </summary>
		Left,
		/// <summary>
		/// Center around the middle point of the alignment space
		/// </summary>
		Center,
		/// <summary>
		/// Max alignment
		/// </summary>
		Right,
		/// <summary>
		/// Span the whole allied space
		/// </summary>
		Stretch,
	}

	/// <summary>
	/// Specifies where a UIElement is positioned within a container's inner space.
	/// </summary>
	[Infragistics.Portable.Runtime.TSWidget]
	[Infragistics.Portable.Runtime.Widget]
	[Infragistics.Portable.Runtime.WidgetNamespace("Infragistics.Core")]
	internal enum VerticalAlignment
	{
		/// <summary>
		/// Min alignment
		/// </summary>
		Top,
		/// <summary>
		/// Center around the middle point of the alignment space
		/// </summary>
		Center,
		/// <summary>
		/// Max alignment
		/// </summary>
		Bottom,
		/// <summary>
		/// Span the whole allied space
		/// </summary>
		Stretch,
	}

	/// <summary>
	/// Specifies the explicit visibility of an object.
	/// </summary>
	[Infragistics.Portable.Runtime.TSWidget]
	[Infragistics.Portable.Runtime.Widget]
	[Infragistics.Portable.Runtime.WidgetNamespace("Infragistics.Core")]
	internal enum Visibility
	{
		/// <summary>
		/// Explicitly makes object visible.
		/// </summary>
		Visible,
		/// <summary>
		/// Explicitly sets object to be not visible.
		/// </summary>
		Collapsed,
	}
    #endregion //Public Enums	
}
