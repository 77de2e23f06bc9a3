namespace Infragistics.XamarinForms.Controls
{
    /// <summary>
    /// Options for how dragging acts on the view, with Auto choosing by tool.
    /// </summary>
    public enum InteractionState
    {
        None,    // Indicates no interaction
        DragZoom,   // Interactions with drag refresh zooming
        DragPan,  // Interactions with drag panning
        Auto,      // Automatically picks interaction based on tool
    }
}
