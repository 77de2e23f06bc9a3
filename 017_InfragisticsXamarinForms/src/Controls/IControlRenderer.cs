namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Interface to declare control renderers.
    /// </summary>
    public interface IControlRenderer
    {
        /// <summary>
        /// Typed as object, so callers must cast it to the platform's own control type.
        /// </summary>
        object Control { get; }
    }
}
