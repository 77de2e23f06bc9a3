namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// Provides access to the internal object behind an external wrapper.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	public interface IWidgetExternalObject
	{
		/// <summary>
		/// External to internal object.
		/// </summary>
		object InternalObject { get; }
	}
}
namespace Infragistics.Portable.Runtime
{
	/// <summary>
	/// Provides access to the external wrapper of an internal object.
	/// </summary>
	[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
	[SuppressWidgetMember]
	public interface IWidgetInternalObject
	{
		/// <summary>
		/// Internal to external object.
		/// </summary>
		object ExternalObject { get; }
	}

}
