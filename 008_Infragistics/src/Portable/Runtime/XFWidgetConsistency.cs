namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// Provides access to the internal object behind an external wrapper.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	internal interface IXFWidgetExternalObject
	{
		/// <summary>
		/// External to internal object.
		/// </summary>
		object XFInternalObject { get; }
	}

	/// <summary>
	/// Provides access to the external wrapper of an internal object.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[SuppressWidgetMember]
	internal interface IXFWidgetInternalObject
	{
		/// <summary>
		/// Internal to external object.
		/// </summary>
		object XFExternalObject { get; }
	}
}
