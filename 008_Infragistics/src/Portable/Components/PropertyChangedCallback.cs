namespace Infragistics.Portable.Components
{
	/// <summary>
	/// The callback function that is called when the value of a dependency property is re-evaluated and may be coerced.
	/// </summary>
	/// <param name="d">The component for which the value of the dependency property is being re-evaluated.</param>
	/// <param name="baseValue">The value before any coercion.</param>
	/// <returns>The coerced value.</returns>
	internal delegate object CoerceValueCallback(DependencyObject d, object baseValue);

	/// <summary> 
	/// The callback function that is called when the value of the dependency property changes.
	/// </summary>
	/// <param name="d">The component for which the value of the dependency property is being re-evaluated; typically it is a <see cref="DependencyObject" />.</param>
	/// <param name="e">The event parameter.</param>
	/// <remarks>
	/// <para>
	/// Per the conditions of the documented platform behavior, <paramref name="d"/> may be a different object than is typed in the declaration of the property on which the callback is registered - for more details see <see cref="Infragistics.Documentation.FrameworkPlatformConsistency" />.
	/// </para>
	/// </remarks>
	internal delegate void PropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e);
}
